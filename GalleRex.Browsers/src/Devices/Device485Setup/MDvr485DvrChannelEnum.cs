/*
 * Lists six channel layouts in declaration order, from Dvr4 at 0 through Nvr16 at 5.
 */
using System;
using System.Data.OleDb;

namespace GalleRex.Browsers.Devices.Device485Setup
{
	public enum MDvr485DvrChannelEnum
    {
        Dvr4 = 0,
        Dvr8,
        Dvr16,
        Nvr4,
        Nvr8,
        Nvr16,
    } // End Enum 
} // End Namespace
