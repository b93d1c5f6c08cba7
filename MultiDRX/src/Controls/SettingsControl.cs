/*
 * Base class for settings panels that takes its localized strings from the shared MultiDRX
 * localization instance and raises SettingsChanged when a derived class asks. It can also pin the
 * control to a fixed size. Derived classes put their loading in the LoadSettings hook, which
 * RefreshSettings calls. Setting FixedSize applies the size at once, and the Resize handler
 * applies it again after every resize.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using GalleRex.Localization;

namespace MultiDRX.Controls
{
    public class SettingsControl : UserControl, IStringManaged
    {
        public StringManager StringManager
        {
            get
            {
                return MultiDRXLocalization.getInstance().StringManager;
            }
        }
        public event EventHandler SettingsChanged;
        private Size _fixedSize = Size.Empty;
        public SettingsControl()
        {
            InitializeComponent();
        }
        protected virtual void InitControl() { }
        protected virtual void LoadSettings() { }
        /// <summary>
        /// Size.Empty, the default, means no fixed size; the setter applies any other value
        /// immediately.
        /// </summary>
        protected virtual Size FixedSize
        {
            get
            {
                return _fixedSize;
            }
            set
            {
                _fixedSize = value;
                SetFixedSize();
            }
        }
        /// <summary>
        /// Setting Width or Height raises Resize, which reenters this method; each nested call only
        /// changes a side that still differs, so the recursion ends once both sides match.
        /// </summary>
        private void SetFixedSize()
        {
            Size s = FixedSize;
            if (s.Equals(Size.Empty))
            {
                return;
            }
            if (Width != FixedSize.Width)
            {
                Width = FixedSize.Width;
            }
            if (Height != FixedSize.Height)
            {
                Height = FixedSize.Height;
            }
        }
        protected void OnSettingsChanged()
        {
            if (SettingsChanged != null)
            {
                SettingsChanged(this, new EventArgs());
            }
        }
        public virtual void RefreshSettings()
        {
            LoadSettings();
        }
        private void SettingsControl_Resize(object sender, EventArgs e)
        {
            SetFixedSize();
        }
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // SettingsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "SettingsControl";
            this.Size = new System.Drawing.Size(458, 292);
            this.Resize += new System.EventHandler(this.SettingsControl_Resize);
            this.ResumeLayout(false);
        }
    }
}
