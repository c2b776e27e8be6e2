/*
 * Declares database operations for user settings and profiles. It covers checking for users,
 * reading default and per-user settings into dictionaries keyed by string, and reading one setting
 * by name. It also covers updating, resetting, copying and deleting settings, switching a setting
 * between per-user and global, and creating, naming and deleting profiles. Two members take a
 * transaction object from the caller, so their work can share that caller's transaction.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DAUserManager
{
    internal interface IDAUserSettingStatic
    {
        #region interface Methods
        #region [SETTINGS] ...

        
        bool UserExists(int userID);

       
        /// <summary>
        /// Takes a whole list of setting records in one call and reports a single bool.
        /// </summary>
        bool InsertDefaultSettingInDBIfNotExists(List<IDASettingDBBase> setting);

        /// <summary>
        /// Get users default settings
        /// </summary>        
        ReturnCodeGeneric<Dictionary<string, IDASettingDBBase>> GetUserDefaultSettings();


        /// <summary>
        /// Get a user settings (by id)
        /// </summary>
        ReturnCodeGeneric<Dictionary<string, IDASettingDBBase>> GetUserSettings(int userID);

        
        /// <summary>
        /// Receives the user manager and returns nothing, whereas GetSwapAudioConfiguration returns
        /// the configurations as a list.
        /// </summary>
        void GetSwopAudioConfiguration(IDAUserManager _userManager);
               
        List<IDAConfigSwapAudio> GetSwapAudioConfiguration();


        /// <summary>
        /// Get a settings from the DB
        /// </summary> 
        IDASettingDBBase GetUserSettingFromDB(string settingName, int _user);


        /// <summary>
        /// Get a settings from the DB
        /// </summary>
        IDASettingDBBase GetDefaultSettingFromDB(string _settingName);

        /// <summary>
        /// Wraps the answer in a ReturnCodeGeneric, so callers can tell a failed lookup from a
        /// false result.
        /// </summary>
        ReturnCodeGeneric<bool> IsSettingGlobal(string settingName);

        bool ResetOneUserSetting(int _userid, string _settingName);

        bool ResetEveryUserSetting(int _userid, string _differentFromThisOne);
        
        bool UpdateDefaultSettingInDB(IDASettingDBBase setting);

        ReturnCodeGeneric<int> SaveLanguageInDb(int _userid, string _language);

        bool UpdateUserSettingInDB(IDASettingDBBase setting, int _userid);

        /// <summary>
        /// This member and the next take an IDADBTransaction as their first argument, unlike the
        /// other members here.
        /// </summary>
        ReturnCode DeleteUserSettings(IDADBTransaction _dBTransaction, int _userId);

        ReturnCode InsertDefaultDbSettingInUser(IDADBTransaction _dBTransaction, int _userId, string _differentFromThisOne);

        bool DeleteNonExistingUser(int userId);

        bool CopyOneSettingFromOneUserToAnother(string settingID, int sourceUserId, int targetUserId);

        bool ApplyOneDefaultSettingToEveryUser(string _settingName);

        bool SetUserOrGlobal(string _settingName, bool _IsGlobal);

        ReturnCodeGeneric<bool> UserExistsInUserSettings(int userID);
        #endregion

        #region [PROFILES] ...
        ReturnCodeGeneric<int> CreateNewProfile(string name, string description);

        /// <summary>
        /// The result type is a nullable int, so callers must handle the case where no id is
        /// returned.
        /// </summary>
        ReturnCodeGeneric<int?> GetProfileID(string name);

        List<string> GetEveryProfileName();

        int UpdateNameAndDescriptionProfile(string name, string description, int _profileID);

        bool CopyEverySettingFromOneUserToAnother(int sourceUserId, int targetUserId);

        bool DeleteProfileFromDB(int profileId);

        ReturnCode SaveAudioConfig(IDAConfigSwapAudio _config);
        #endregion
        #endregion
    }
}
