using System;

namespace GalleRex.Browsers.Forms
{	        
	/// <summary>
	/// Stati in cui si puo' trovare la finestra Siren485Form
	/// </summary>
	public enum Siren485FormPanelStatus
	{
		/// <summary>
		/// NormalMode is 0, the value a new field starts with.
		/// </summary>
		NormalMode				= 0,
		InstallingMode			= 1
	} // End Enum 
} // End Namespace
