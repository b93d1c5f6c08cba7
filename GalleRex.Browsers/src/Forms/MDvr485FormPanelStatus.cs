using System;

namespace GalleRex.Browsers.Forms
{	        
	/// <summary>
	/// Stati in cui si pu
	/// </summary>
	public enum MDvr485FormPanelStatus
	{
		/// <summary>
		/// NormalMode is 0, so an unset status starts in normal mode.
		/// </summary>
		NormalMode				= 0,
		InstallingMode			= 1,
		StandAlone				= 2
	} // End Enum 
} // End Namespace
