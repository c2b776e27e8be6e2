/*
 * Central factory for this module's logic objects. Each Create method passes a concrete type and
 * its constructor arguments to the inherited CreateInstance, then returns the result as the
 * interface that callers use. SettingListStatic uses GetInstanceStatic instead. Callers normally
 * reach the factory through the static Instance.
 */
using System.Runtime.Serialization;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.DataAccess.DAUserManager;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    internal class FactoryPrivate : FactoryPrivateBase
    {
        /// <summary>
        /// The static initializer creates this object, so Instance returns the same factory every
        /// time. The public constructor can still make separate factories.
        /// </summary>
        private static FactoryPrivate s_Instance = new FactoryPrivate();

        /// <summary>
        /// GetInstance Static
        /// </summary>
        public static FactoryPrivate Instance
        {
            get { return s_Instance; }
        }

        public ILogicSettingListStatic SettingListStatic
        {
            // Goes through GetInstanceStatic with no constructor arguments, unlike the Create
            // methods below.
            get { return base.GetInstanceStatic<ILogicSettingListStatic>(typeof(SettingListStatic)); }
        }

        public FactoryPrivate()
            : base("LogicUserManager")
        {
        }

        public ILogicUserManagerPrivate CreateUserManager()
        {
            return base.CreateInstance<ILogicUserManagerPrivate>(typeof(UserManager));
        }

        public ILogicUserShortCut CreateILogicUserShortCut(int _UserID)
        {
            return base.CreateInstance<ILogicUserShortCut>(typeof(UserShortCut), _UserID);
        }

        public ILogicUserSetting CreateILogicUserSetting()
        {
            return base.CreateInstance<ILogicUserSetting>(typeof(UserSetting));
        }

        public ILogicUserSetting CreateILogicUserSetting(int _UserID)
        {
            return base.CreateInstance<ILogicUserSetting>(typeof(UserSetting), _UserID);
        }

        public ILogicShortcutCommand CreateILogicShortcutCommand(string _CommandName, string _CommandText, string _CommandDescrition)
        {
            return base.CreateInstance<ILogicShortcutCommand>(typeof(ShortcutCommand), _CommandName, _CommandText, _CommandDescrition);
        }

        public ILogicSettingBasePrivate CreateILogicSettingBase(LogicSettings _settingID, string _key, string _description, object _defaultValue, object _value, bool _isGlobal)
        {
            // CreateInstance yields an ILogicSettingBase. The as cast returns null, rather than
            // throwing, when that object does not also implement ILogicSettingBasePrivate, so
            // callers should expect null.
            return base.CreateInstance<ILogicSettingBase>(typeof(SettingBase), _settingID, _key, _description, _defaultValue, _value, _isGlobal) as ILogicSettingBasePrivate;
        }

        public ILogicSettingBasePrivate CreateILogicSettingBase(LogicSettings _settingID, string _key, ISerializable _value, bool _isGlobal)
        {
            // Takes a serializable value with no description or default; a failed cast again gives
            // null.
            return base.CreateInstance<ILogicSettingBase>(typeof(SettingBase), _settingID, _key, _value, _isGlobal) as ILogicSettingBasePrivate;
        }

        public ILogicSettingBasePrivate CreateILogicSettingBase(IDASettingDBBase _settingDBBase)
        {
            // Builds the setting from a data-access record rather than separate values, with the
            // same null-on-failed-cast result.
            return base.CreateInstance<ILogicSettingBase>(typeof(SettingBase), _settingDBBase) as ILogicSettingBasePrivate;
        }
    }
}
