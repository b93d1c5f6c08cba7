namespace MultiDRX.Groups
{
    /// <summary>
    /// Request ids of the transfers that the control runs by itself, as its progress events carry
    /// them. Load, the configuration load, shares its value with the Configuration group, under
    /// which the session reports its progress; CommandHistory progress is reported as Load.
    /// </summary>
    public enum CommandTypesEnum
    {
        Load = (int)CommandsGroupEnum.Configuration,
        CommandHistory = 10
    }
}
