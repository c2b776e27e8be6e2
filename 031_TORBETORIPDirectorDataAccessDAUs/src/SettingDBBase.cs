/*
 * Holds one setting record in memory: its setting ID, name, default value, current value, integer
 * type, global flag and an initialized flag, all filled by one constructor and readable or
 * writable through plain properties.
 */
using System;
using System.Data.SqlClient;

namespace TORBETOR.IPDirector.DataAccess.DAUserManager
{
    class SettingDBBase : IDAPrivateSettingDBBase 
    {
         private string m_Name;

         public string Name
         {
             get { return m_Name; }
             set { m_Name = value; }
         }

         private string m_DefaultValue;

         public string DefaultValue
         {
             get { return m_DefaultValue; }
             set { m_DefaultValue = value; }
         }

         private string m_Value;

         public string Value
         {
             get { return m_Value; }
             set { m_Value = value; }
         }

         private int m_Type;

         public int Type
         {
             get { return m_Type; }
             set { m_Type = value; }
         }
         
         private bool m_IsGlobal;

         public bool IsGlobal
         {
             get { return m_IsGlobal; }
             set { m_IsGlobal = value; }
         }

         /// <summary>
         /// The only constructor sets this true, so it reads false only after a caller clears it
         /// through the IsInitialized setter.
         /// </summary>
         private bool m_IsInitialize;

         public bool IsInitialized
         {
             get { return m_IsInitialize; }
             set { m_IsInitialize = value; }
         }

         /// <summary>
         /// Copies each argument into its backing field and marks the instance initialized; no
         /// argument is checked, so null strings are stored as given.
         /// </summary>
         public SettingDBBase(DASettings _settingID,string _name, string _defaultValue, string _value, int _type ,bool _isGlobal)
         {
             m_SettingID = _settingID;
             m_IsInitialize = true;
             m_Name = _name;
             m_DefaultValue = _defaultValue;
             m_Value = _value;
             m_Type = _type;
             m_IsGlobal = _isGlobal;
         }

         /// <summary>
         /// Field initializers run before the constructor body, so UN_KNOWN is always replaced by
         /// the constructor's _settingID argument.
         /// </summary>
         private  DASettings m_SettingID = DASettings.UN_KNOWN;
         #region IDASettingDBBase Members

         public DASettings  SettingID
         {
             get
             {
                 return m_SettingID;
             }
             set
             {
                 m_SettingID = value;
             }
         }

         #endregion
     }
}
