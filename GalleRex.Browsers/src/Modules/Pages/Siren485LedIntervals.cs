/*
 * Lists seven LED patterns numbered 0 to 6 by declaration order. With no access modifier, the enum
 * is internal to its assembly.
 */
using System;
using System.Windows.Forms;
using GalleRex.Browsers.Devices;

namespace GalleRex.Browsers.Modules.Pages
{
    enum Siren485LedIntervals
    {
        OFF,
        ON,
        ON200msOFF200ms,
        ON80msOFF3s,
        ON2sOFF2s,
        ON600msOFF600ms,
        ON40msOFF40ms
    } // End Enum 
} // End Namespace
