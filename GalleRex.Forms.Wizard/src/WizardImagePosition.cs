namespace GalleRex.Forms.Wizard
{
    /// <summary>
    /// Where GradientPanel draws its image. Top, Bottom and Middle are drawn as Right, Center and
    /// Left.
    /// </summary>
    public enum WizardImagePosition
    {
        Left,
        Center,
        Right,
        Top,
        Bottom,
        Middle
    }
}
