using System;
using GalleRex.Browsers.Devices.ByteArraySections;
using System.Collections.Generic;
namespace GalleRex.Browsers.Devices.Device485Setup
{
    /// <summary>
    /// River variante Fast.
    /// Codifica impostazioni River che si distinguono per il setup veloce.
    /// Unica struttura, con dimensione scelta da valore virtuale.
    /// </summary>
    public abstract class RiverFastSetup : ByteArray
    {
        private List<RiverFastInput> _items = new List<RiverFastInput>();


        /// <summary>
        /// GetInputsCount is virtual and is called here before the derived constructor body runs,
        /// so an override must not depend on fields the subclass sets in its constructor. The block
        /// holds 2 bytes per input, all first bytes before all second bytes. With 4 inputs, input 1
        /// uses bytes 1 and 5.
        /// </summary>
        public RiverFastSetup(byte[] data)
            : base(data)
        {
            if (data.Length != SetupSize)
            {
                throw new Exception("Setup size is not valid: expected " + SetupSize + " bytes, found " + data.Length + " bytes.");
            }

            ByteElement[] Cos1 = new ByteElement[InputCount];
            ByteElement[] Cos2 = new ByteElement[InputCount];

            for (int i = 0; i < InputCount; ++i)
            {
                Cos1[i] = new ByteElement(this);
            }

            for (int i = 0; i < InputCount; ++i)
            {
                Cos2[i] = new ByteElement(this);
            }
			
            for (int i = 0; i < InputCount; ++i)
            {
                Items.Add(new RiverFastInput(
					Cos1[i], 
					Cos2[i]));
            }
        }

        /// <summary>
        /// Restituisce l'ingresso specificato
        /// </summary>
        public virtual RiverFastInput this[int index]
        {
            // Indexes outside 0..InputCount − 1 throw ArgumentOutOfRangeException from the list.
            get { return _items[index]; }
        }

        /// <summary>
        /// Numero di ingressi
        /// </summary>
        public int InputCount
        {
            // Read anew on each access, while the items were built for the count at construction,
            // so the override's result must stay constant.
            get { return (int)GetInputsCount(); }
        }

        protected int SetupSize
        {
            get { return InputCount * 2; }
        }

		protected abstract uint GetInputsCount();

		#region Private Properties
        /// <summary>
        /// Insieme dei valori degli ingressi
        /// </summary>
        private List<RiverFastInput> Items
        {
            get { return _items; }
        }

	#endregion
	}
}
