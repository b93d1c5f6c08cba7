namespace GalleRex.Forms.Wizard
{
    /// <summary>
    /// Handler of ProgressOperation.Progress.
    /// </summary>
    public delegate void ProgressHandler(object sender, ProgressArgs e);
}
