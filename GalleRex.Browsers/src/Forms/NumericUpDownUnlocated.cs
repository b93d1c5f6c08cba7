/*
 * A NumericUpDown that accepts either '.' or ',' as the decimal separator, replacing the typed key
 * with the first character of the current culture's separator before base handling.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;

namespace GalleRex.Browsers.Forms
{
  public class NumericUpDownUnlocated : NumericUpDown
  {
    private System.ComponentModel.IContainer components = null;

    public NumericUpDownUnlocated()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Adding the control to the container makes the container dispose it together with itself.
    /// </summary>
    public NumericUpDownUnlocated(IContainer container)
    {
      ///
      /// Required for Windows.Forms Class Composition Designer support
      ///
      container.Add(this);

      InitializeComponent();
    }

    protected override void OnKeyPress(KeyPressEventArgs e)
    {
      Char ch = e.KeyChar;
      if (ch.Equals('.') || e.KeyChar.Equals(','))
      {
        e.KeyChar = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.ToCharArray()[0];
      }
      base.OnKeyPress(e);
    }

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
      // 
      // NumericUpDownUnlocated
      // 
      this.components = new System.ComponentModel.Container();
    }
  }
}
