namespace GalleRex.Forms.Wizard
{
    /// <summary>
    /// Direction of a page change, carried by WizardPageEventArgs.
    /// </summary>
    public enum WizardStepType
    {
        Next,
        Previous,
        BackTo
    }
}
