/*
 * Numbers the permissions in two runs. None through DatabaseServer take 0 to 8, and ViewZonesPage
 * onward counts up by one from 16.
 */
namespace GalleRex.Browsers.PlantManagement.Users
{
    /// <summary>
    /// Levels of permission allowed to the logged user.
    /// </summary>
    public enum Permission
    {
        /// <summary>
        /// None is 0, the default value of any enum, so an unset Permission field reads as None.
        /// </summary>
        None = 0,
        EditOperator,
        CreatePlant,
        EditPlant,
        DeletePlant,
        OpenBrowser,
        WinassistImport,
        DatabaseSync,
        DatabaseServer,
        /// <summary>
        /// The explicit 16 leaves 9 to 15 without members. Every later member counts up from it, so
        /// inserting a member shifts the value of every member after it, including Maximum.
        /// </summary>
        ViewZonesPage = 16,
        EnableZonesPage,
        ViewAlarmsPage,
        EnableAlarmsPage,
        ViewTimerPage,
        EnableTimerPage,
        ViewUsersPage,
        EnableUsersPage,
        ViewUserCode,
        ViewDialerPage,
        EnableDialerPage,
        SaveSetup,
        WriteDeviceSetup,
        ReadDeviceSetup,
        ViewRemoteControl,
        EnableDeviceConnection,
        ViewPrintPreview,
        EnableDataStoring,
        EnableDataAcquiring,
        EnableCommunicatorConnection,
        ViewHistory,
        Account,
        AccountEdit,
        ViewCalendar,
        ModifyCalendar,
        ViewControlDevices,
        EditControlDevices,
        GallerexHerculaOutputView,
        GallerexHerculaOutputEdit,
        /// <summary>
        /// Maximum is 45, one past GallerexHerculaOutputEdit at 44; add new permissions before it.
        /// </summary>
        Maximum
    }
}
