/*
 * Gives each permission a fixed number from 1 to 51. The values form blocks that start at 1, 9,
 * 17, 25, 33 and 41, with gaps such as 3 and 5 to 8. They are not combinable masks:
 * EBP_VISPROGINPUT | EBP_MODPROGINPUT gives 3, which has no member.
 */
using System.Windows.Forms;

namespace GalleRex.Browsers.PlantManagement.Users
{
    public enum ExternalBrowserPermissions
    {
        EBP_VISPROGINPUT = 1,
        EBP_MODPROGINPUT = 2,
        EBP_MODPROGOUTPUT = 4,
        EBP_VISPROGALLARMI = 9,
        EBP_MODPROGALARM = 10,
        EBP_VISPROGORARI = 17,
        EBP_MODPROGORARI = 18,
        EBP_VISPROGUTENTI = 25,
        EBP_MODPROGUTENTI = 26,
        EBP_VISCODUSERS = 27,
        EBP_VISPROGCOMBI = 33,
        EBP_MODPROGCOMBI = 34,
        /// <summary>
        /// From this member on, the values run 41 to 51 with no gaps.
        /// </summary>
        EBP_VISPROGSAVE = 41,
        EBP_SENDCONFIG = 42,
        EBP_GETCONFIG = 43,
        EBP_VISPROGCONTROL = 44,
        EBP_USECOMMS = 45,
        EBP_SENDCOMMAND = 46,
        EBP_SENDCAMBIORA = 47,
        EBP_STAMPA = 48,
        EBP_AGGIORNA = 49,
        EBP_RICARICA = 50,
        EBP_USETELEASS = 51,
    } // End Enum 
} // End Namespace
