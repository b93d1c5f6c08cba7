using System;
using System.Windows.Forms;

namespace GalleRex.Forms
{
	/// <summary>
	/// Tipo di controlli selezionabili nella list box
	/// </summary>
	public enum CheckableType
	{
		/// <summary>
		/// CheckBox is zero, so it is what an unset CheckableType holds.
		/// </summary>
		CheckBox,
		RadioButton
	}

	/// <summary>
	/// Delegate degli eventi cambio valore
	/// </summary>
	/// <param name="sender">Componente che ha generato l'evento</param>
	/// <param name="args">Parametri dell'evento</param>
	public delegate void CheckBoxListControlValueChangedHandler(object sender, EventArgs args);
}
