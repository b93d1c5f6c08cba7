namespace GalleRex.Forms.Wizard
{
    /// <summary>
    /// Kind of a wizard page. On a Finish, Complete or Completed page the Next button becomes
    /// Finish and closes the wizard with DialogResult.OK.
    /// </summary>
    public enum WizardPageType
    {
        Exterior,
        Intermediate,
        Finish,
        Complete,
        Completed = Complete
    }
}
