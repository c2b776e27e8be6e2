/*
 * Describes one stored setting: its name, default and current string values, integer type, global
 * flag, identifier and a read-only initialization flag.
 */
namespace TORBETOR.IPDirector.DataAccess.DAUserManager
{
    internal interface IDASettingDBBase
    {
        string Name { get; set; }
        string DefaultValue { get; set; }
        string Value { get; set; }
        int Type { get; set; }
        bool IsGlobal { get; set; }
        bool IsInitialized { get; }
        DASettings SettingID { get; set; }

    }
}
