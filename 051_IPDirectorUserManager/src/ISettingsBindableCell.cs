namespace IP_Director_User_Manager
{
    /// <summary>
    /// A grid cell that is bound to a setting.
    /// </summary>
    internal interface ISettingsBindableCell
    {
        /// <summary>
        /// Copies the value of the given setting into the cell's bound setting and displays it.
        /// </summary>
        void setSettingValue(Settings.Setting _setting);
        Settings.Setting getSettingValue();
    }
}
