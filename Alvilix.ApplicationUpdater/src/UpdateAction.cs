namespace Alvilix.ApplicationUpdater
{
    /// <summary>
    /// Akce, kterou ma updater provest
    /// </summary>
    public enum UpdateAction
    {
        /// <summary>
        /// Values are explicit. None is 255, apart from the real actions 0 to 3.
        /// </summary>
        Install = 0,
        Reinstall = 1,
        Uninstall = 2,
        Repair = 3,
        None = 255
    }
}
