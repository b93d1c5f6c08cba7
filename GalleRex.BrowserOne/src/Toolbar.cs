/*
 * Module edit source that blinks a toolbar button instead of showing a highlight panel.
 * ShowHighlightPanel resets a counter and starts a WinForms timer. Each tick swaps the button's
 * back color between its original color and the page's highlight color, until Max swaps have been
 * made; the timer then stops and the original color is restored. With the defaults of 300 ms and
 * Max 10, the button makes ten swaps and ends on its original color after about three seconds.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GalleRex.Browsers;
using GalleRex.Browsers.Modules;
using GalleRex.Localization.Controls;

namespace GalleRex.BrowserOne {
    internal class 
        ToolbarEditSource : 
        ModuleEditSource  {

        private ToolStripButton _button;
        private int _total = 0;
        private System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer();
        private Color _originalColor = SystemColors.Control;
        private Color _highlightColor = SystemColors.Highlight;
        private int _max = 10;

        
        public ToolbarEditSource(ModulePage page, ToolStripButton button) : 
            base (page, button.Owner) {
            _button = button;
            _timer.Interval = 300;
            _timer.Tick += new System.EventHandler(_timer_Tick);
            // The restore color is captured once, here, so any later change to the button's color
            // is overwritten when a blink ends.
            _originalColor = _button.BackColor;
        }

        public override ModulePage Page {
            get { return base.Page; }
            set {
                base.Page = value;
                if (Page != null) {
                    // The highlight color follows the page. A null page leaves the previous value,
                    // which starts as SystemColors.Highlight.
                    _highlightColor = Page.HighlightColor;
                }
            }
        }

        public int Interval {
            get { return _timer.Interval; }
            set { _timer.Interval = value; }
        }

        public int Max {
            get { return _max; }
            set { _max = value; }
        }

        protected override void ShowHighlightPanel(HighlightPanel panel) {
            // Takes the same lock as the tick handler, so the counter reset and timer start never
            // interleave with a tick.
            lock (_button) {
                // Resetting the counter while a blink is running restarts a full cycle rather than
                // adding to it.
                _total = 0;
                _timer.Enabled = true;
            }
        }

        void _timer_Tick(object sender, System.EventArgs e) {
            lock (_button) {
                // An odd Max would end on the highlight color, which this restore corrects. For
                // example, with Max 3 the color goes highlight, original, highlight, then is reset
                // here.
                if (_total >= Max) {
                    _timer.Enabled = false;
                    if (!_button.BackColor.Equals(_originalColor)) {
                        _button.BackColor = _originalColor;
                    }
                    return;
                }
                // The comparison is against the original color, so any other color counts as
                // highlighted and is switched back.
                if (_button.BackColor.Equals(_originalColor)) {
                    _button.BackColor = _highlightColor;
                }
                else {
                    _button.BackColor = _originalColor;
                }
                _total++;
            }
        }
    }

}
