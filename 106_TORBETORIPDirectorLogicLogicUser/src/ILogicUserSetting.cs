using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

using Txt = System.String;
using DATab = System.Int64;

using DAUserManager       = TORBETOR.IPDirector.DataAccess.DAUserManager;


namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
  /// <summary>
  /// Holds the factory settings keyed by setting name; lookups by name rely on one entry per name.
  /// </summary>
  internal interface ILogicSettingListStatic
  {
    System.Collections.Generic.Dictionary<Txt, ILogicSettingBasePrivate> FactorySettings
    {
        get;
    }
  }

  /// <summary>
  /// Adds what storage needs: a key, a description and the value already serialized to bytes.
  /// </summary>
  internal interface ILogicSettingBasePrivate : ILogicSettingBaseInternal, ILogicSettingBase
  {
    /// <summary>
    /// Status of the constructor
    /// set to true when the constructor is totally initialize.
    /// </summary>
    bool IsInitialized { get; }
    Txt Description { get; set; }
    Txt Key { get; set; }
    /// <summary>
    /// The value as bytes, in the form it is stored in the database.
    /// </summary>
    byte[] ValueSerialized { get; }

    /// <summary>
    /// Turns the setting into its data-access form before it is written.
    /// </summary>
    DAUserManager.IDASettingDBBase ToDA();
  }

  /// <summary>
  /// Reads and writes user and profile settings in memory and in the database, and resets them to
  /// factory defaults.
  /// </summary>
  internal interface ILogicUserSetting
  {
    /// <summary>
    /// This overload also says whether the change comes from the application itself.
    /// </summary>
    bool UpdateUserSettingInDB(ILogicSettingBasePrivate setting, bool _fromIpd, DAUserManager.IDAUserManager      _userManager);

    /// <summary>
    /// update all users setting with default setting
    /// </summary>
    /// <returns></returns>
    bool ResetDefaultSettingsToFactory();

    /// <summary>
    /// only for Back-up AE, 
    /// backup AE cannot use user setting because we cannot do BreakingConnection during a backup/restore.
    /// </summary>
    void LoadDefaultSettings();
    

    /// <summary>
    /// It should be always called in constructor when DAUserManager hasn't been connected yet.
    /// </summary>
    /// <param name="_DAUserManager"></param>
    void LoadUserSettingsIntoMemory(DAUserManager.IDAUserManager _DAUserManager);


    /// <summary>
    /// gets a ILogicSettingBasePrivate object, either a user setting if the user object is connected
    /// or the default one (normally stored in memory), if he isn't. 
    /// A user must be connected or the default one otherwise returns null
    /// </summary>
    /// <param name="settingName"></param>
    /// <returns></returns>
    ILogicSettingBasePrivate GetUserSettingNoDB(Txt settingName);
    /// <summary>
    /// Reads from the database each time, falling back to the default setting when the user has
    /// none.
    /// </summary>
    DAUserManager.IDASettingDBBase GetUserSettingFromDBOtherWiseDefault(Txt _settingName);
    
    /// <summary>
    /// The setting ID is a string while the profile ID is an int.
    /// </summary>
    DAUserManager.IDASettingDBBase GetProfileSettingFromDB(Txt _settingID, int _profileID);

    /// <summary>
    /// if the value has changed, update user setting in DB
    /// </summary>
    /// <param name="setting"></param>
    /// <returns></returns>
    bool UpdateUserSettingInDB(ILogicSettingBasePrivate setting, DAUserManager.IDAUserManager      _userManager);

    /// <summary>
    /// if value has changed, update user setting in DB.
    /// If the user is currently connected, also update in memory.
    /// If the user does not exist, create it in DB & memory.
    /// </summary>
    /// <param name="setting"></param>
    /// <param name="userID">if -1 then, copy in its default user or customerSettings from user 0</param>
    /// <returns></returns>
    bool UpdateUserSettingInDB(ILogicSettingBasePrivate setting, int userID, DAUserManager.IDAUserManager      _userManager);

    /// <summary>
    /// if the value has changed, update user setting in DB
    /// </summary>
    /// <param name="setting"></param>
    /// <param name="profileID"></param>
    /// <returns></returns>
    bool UpdateProfileSettingInDB(ILogicSettingBasePrivate setting, int profileID, bool _isALanguageSetting, DAUserManager.IDAUserManager      _userManager);

    /// <summary>
    /// Marks a setting as shared by everyone (true) or kept per user (false).
    /// </summary>
    bool SetUserOrGlobal(LogicSettings settingID, bool IsGlobal);
    /// <summary>
    /// For a user who already exists; compare the update overload that creates a missing user.
    /// </summary>
    bool CopyDefaultSettingToExistingUser(int userId);

    /// <summary>
    /// Profile counterpart of the method above.
    /// </summary>
    bool CopyDefaultSettingToExistingProfile(int _profileID);

    /// <summary>
    /// Overwrites this one setting for every user with its default.
    /// </summary>
    bool ApplyOneDefaultSettingToEveryUser(LogicSettings settingID);

    /// <summary>
    /// Resets every setting of one user to its default; the single-setting version follows.
    /// </summary>
    bool ResetEveryUserSetting(int _userid);
    /// <summary>
    /// Resets one named setting of one user only.
    /// </summary>
    bool ResetOneUserSetting(int _userid, Txt _settingName);

  }
}
