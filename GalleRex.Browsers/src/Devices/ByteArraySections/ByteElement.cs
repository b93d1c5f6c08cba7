using System;

namespace GalleRex.Browsers.Devices.ByteArraySections {
	/// <summary>
	/// Classe che rappresenta un solo byte all'interno di un array di bytes
	/// </summary>
	public class ByteElement : ElementSection<byte> {
		/// <summary>
		/// Costruisce una istanza relativa ad un solo byte
		/// </summary>
		/// <param name="array">array che contiene il solo byte rappresentato</param>
		public ByteElement(ISectionContainer array)
			: base(array, 1) {
		}

		/// <summary>
		/// Costruisce una istanza relativa ad un solo byte
		/// </summary>
		/// <param name="array">array che contiene il solo byte rappresentato</param>
		/// <param name="name">nome dell'elemento</param>
		public ByteElement(ISectionContainer array, String name)
			: base(array, 1, name) {
		}

		/// <summary>
		/// Restituisce il valore del byte rappresentato (valor restituito dall array restituito dal metodo 'SourceArray')
		/// </summary>
		/// <returns>valore</returns>
		protected override byte GetValue() {
			// The element is one byte long (length 1 passed to the base), so position 0 is its
			// only position.
			return this.GetByte(0);
		}

		/// <summary>
		/// Imposta un valore al byte rappresentato (valore all'interno dell'array restituito dal metodo 'SourceArray')
		/// </summary>
		/// <param name="value">valore</param>
		protected override void SetValue(byte value) {
			// Uses the same single position 0 as GetValue.
			this.SetByte(0, value);
		}
	}
}
