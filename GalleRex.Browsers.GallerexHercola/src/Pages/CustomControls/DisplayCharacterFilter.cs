/*
 * Blocks typed characters in a DataGridView editing control unless TextConvert.IsValidDisplayChar
 * accepts them, while control keys such as backspace always pass.
 */
using System;
using System.Windows.Forms;
using GalleRex.Utilities;

namespace GalleRex.Browsers.GallerexHercola.Pages.CustomControls {
    public class DisplayCharacterFilter {
        public static void AddKeyFilterToControl (Object sender, DataGridViewEditingControlShowingEventArgs e) {
            e.Control.KeyPress += Control_KeyPress;
        }

        private static void Control_KeyPress (Object sender, KeyPressEventArgs e) {
            if (!Char.IsControl (e.KeyChar) && !TextConvert.IsValidDisplayChar(e.KeyChar)) {
                e.Handled = true;
            }
        }
    }
}
