using System;

namespace GalleRex.Browsers.Forms
{	        
	/// <summary>
	/// Stati in cui si pu
	/// </summary>
	public enum Power485FormPanelStatus
	{
		/// <summary>
		/// Unlike MDvr485FormPanelStatus, this has no StandAlone state; only 0 and 1.
		/// </summary>
		NormalMode				= 0,
		InstallingMode			= 1
	} // End Enum 
} // End Namespace
