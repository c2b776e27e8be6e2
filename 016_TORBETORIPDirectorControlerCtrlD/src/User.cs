/*
 * Mirrors a logic-layer user as a controller object whose setters raise OnPropertyChanged only on
 * change. From stores a clone of the ILogicUser as SourceUser and copies its values, profile IDs
 * and layouts in; To writes everything but ID back into that retained object, creating one through
 * LogicFactory when none exists, and returns it. SetInternal and Clone copy between controller
 * users without touching the logic layer. Equality and hashing go through SourceUser when there is
 * one and otherwise through Login, and most methods log any exception under m_LogType and swallow
 * it.
 */
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    #region "Internal Usings"

    using LogicData = TORBETOR.IPDirector.Logic.LogicData;
    using Logic = TORBETOR.IPDirector.Logic;

    using CtrlFactoryInternal = TORBETOR.IPDirector.Controler.CtrlFactoryInternal;

    #endregion

    #region "External Usings"

    using System;
    using System.Collections.Generic;
    using IPDirector.Infrastructure.InfraLibrary;
    using TORBETOR.IPDirector.Logic.LogicData;

    #endregion

    internal class User:
        DataBase<ICtrlUserInternal,
             LogicData.ILogicUser>,
             ICtrlUserPrivate
    {
        #region ICtrlUser Members

        private int m_ID = 0;
        /// <summary>
        /// The setter is private, so ID changes only through From and SetInternal; To never writes
        /// it back and Clone never copies it.
        /// </summary>
        public int ID
        {
            get { return m_ID; }
            private set
            {
                if (m_ID != value)
                {
                    m_ID = value;
                    OnPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// Starts at the enum's zero value until From, SetInternal or a caller assigns one.
        /// </summary>
        private CIPRemoteConstants.UserType m_Type = 0;
        public CIPRemoteConstants.UserType Type
        {
            get { return m_Type; }
            set
            {
                if (m_Type != value)
                {
                    m_Type = value;
                    OnPropertyChanged("Type");
                }
            }
        }

        private string m_Name;
        public string Name
        {
            get { return m_Name; }
            set
            {
                if (m_Name != value)
                {
                    m_Name = value;
                    OnPropertyChanged("Name");
                }
            }
        }

        /// <summary>
        /// Login is the key for CompareTo, for Equals whenever either side lacks a source, and for
        /// GetHashCode without a source.
        /// </summary>
        private string m_Login;
        public string Login
        {
            get { return m_Login; }
            set
            {
                if (m_Login != value)
                {
                    m_Login = value;
                    OnPropertyChanged("Login");
                }
            }
        }

        private string m_Password;
        public string Password
        {
            get { return m_Password; }
            set
            {
                if (m_Password != value)
                {
                    m_Password = value;
                    OnPropertyChanged("Password");
                }
            }
        }

        private bool m_IsAdmin = false;
        public bool IsAdmin
        {
            get { return m_IsAdmin; }
            set
            {
                if (m_IsAdmin != value)
                {
                    m_IsAdmin = value;
                    OnPropertyChanged("IsAdmin");
                }
            }
        }

        private string m_Language;
        public string Language
        {
            get { return m_Language; }
            set
            {
                if (m_Language != value)
                {
                    m_Language = value;
                    OnPropertyChanged("Language");
                }
            }
        }
        private CIPRemoteConstants.UsersStatus m_Status;
        public CIPRemoteConstants.UsersStatus Status
        {
            get { return m_Status; }
            set
            {
                if (m_Status != value)
                {
                    m_Status = value;
                    OnPropertyChanged("Status");
                }
            }
        }

        private string m_Surname;
        public string Surname
        {
            get { return m_Surname; }
            set
            {
                if (m_Surname != value)
                {
                    m_Surname = value;
                    OnPropertyChanged("Surname");
                }
            }
        }
        private string m_Job;
        public string Job
        {
            get { return m_Job; }
            set
            {
                if (m_Job != value)
                {
                    m_Job = value;
                    OnPropertyChanged("Job");
                }
            }
        }
        private string m_OfficePhone;
        public string OfficePhone
        {
            get { return m_OfficePhone; }
            set
            {
                if (m_OfficePhone != value)
                {
                    m_OfficePhone = value;
                    OnPropertyChanged("OfficePhone");
                }
            }
        }
        private string m_OfficeExt;
        public string OfficeExt
        {
            get { return m_OfficeExt; }
            set
            {
                if (m_OfficeExt != value)
                {
                    m_OfficeExt = value;
                    OnPropertyChanged("OfficeExt");
                }
            }
        }
        private string m_OfficeLocation;
        public string OfficeLocation
        {
            get { return m_OfficeLocation; }
            set
            {
                if (m_OfficeLocation != value)
                {
                    m_OfficeLocation = value;
                    OnPropertyChanged("OfficeLocation");
                }
            }
        }
        private string m_PrivatePhone;
        public string PrivatePhone
        {
            get { return m_PrivatePhone; }
            set
            {
                if (m_PrivatePhone != value)
                {
                    m_PrivatePhone = value;
                    OnPropertyChanged("PrivatePhone");
                }
            }
        }
        private string m_PrivateMobile;
        public string PrivateMobile
        {
            get { return m_PrivateMobile; }
            set
            {
                if (m_PrivateMobile != value)
                {
                    m_PrivateMobile = value;
                    OnPropertyChanged("PrivateMobile");
                }
            }
        }
        private string m_PrivateAddress;
        public string PrivateAddress
        {
            get { return m_PrivateAddress; }
            set
            {
                if (m_PrivateAddress != value)
                {
                    m_PrivateAddress = value;
                    OnPropertyChanged("PrivateAddress");
                }
            }
        }
        private string m_AdditionnalInfo;
        public string AdditionnalInfo
        {
            get { return m_AdditionnalInfo; }
            set
            {
                if (m_AdditionnalInfo != value)
                {
                    m_AdditionnalInfo = value;
                    OnPropertyChanged("AdditionnalInfo");
                }
            }
        }
        private string m_Email;
        public string Email
        {
            get { return m_Email; }
            set
            {
                if (m_Email != value)
                {
                    m_Email = value;
                    OnPropertyChanged("Email");
                }
            }
        }
        /// <summary>
        /// Starts as Guid.Empty until From, SetInternal or a caller assigns one.
        /// </summary>
        private Guid m_Guid = Guid.Empty;
        public Guid Guid
        {
            get { return m_Guid; }
            set
            {
                if (m_Guid != value)
                {
                    m_Guid = value;
                    OnPropertyChanged("Guid");
                }
            }
        }
        /// <summary>
        /// 0 until assigned; no check here ties it to an entry in UserLayouts.
        /// </summary>
        private int m_DefaultLayoutID = 0;
        public int DefaultLayoutID
        {
            get { return m_DefaultLayoutID; }
            set
            {
                if (m_DefaultLayoutID != value)
                {
                    m_DefaultLayoutID = value;
                    OnPropertyChanged("DefaultLayoutID");
                }
            }
        }
        private string m_DefaultLayoutPath = null;
        public string DefaultLayoutPath
        {
            get { return m_DefaultLayoutPath; }
            set
            {
                if (m_DefaultLayoutPath != value)
                {
                    m_DefaultLayoutPath = value;
                    OnPropertyChanged("DefaultLayoutPath");
                }
            }
        }
        /// <summary>
        /// Created once in the constructor; From and SetInternal clear and refill this list in
        /// place, so anyone holding it sees the new IDs, whereas the setter swaps in a caller's
        /// list by reference and notifies.
        /// </summary>
        private List<int> m_UserProfileIDs;
        public List<int> UserProfileIDs
        {
            get { return m_UserProfileIDs; }
            set
            {
                if (m_UserProfileIDs != value)
                {
                    m_UserProfileIDs = value;
                    OnPropertyChanged("UserProfileIDs");
                }
            }
        }

        /// <summary>
        /// Kept as the internal collection type because From and To need its conversion to and from
        /// logic layouts; callers reach it only through UserLayouts.
        /// </summary>
        private ICtrlObservableCollectionInternal<ICtrlLayout, ICtrlLayoutInternal, ILogicLayout> m_UserLayouts;
        /// <summary>
        /// Read-only reference; its contents change through Clear and Add on the returned
        /// collection or through From.
        /// </summary>
        public ICtrlObservableCollection<ICtrlLayout> UserLayouts
        {
            get { return m_UserLayouts; }
        }
        #endregion

        /// <summary>
        /// Set by From or created by To and then reused; Equals and GetHashCode switch behaviour on
        /// whether it is set, and To writes into and returns this same instance.
        /// </summary>
        public LogicData.ILogicUser SourceUser { get; private set; }

        /// <summary>
        /// Both collections exist from construction, so the Clear calls in From and SetInternal
        /// need no null check.
        /// </summary>
        public User()
        {
            m_UserProfileIDs = new List<int>();
            m_UserLayouts =
                CtrlFactoryInternal.Instance.CreateICtrlObservableCollection
                    <ICtrlLayout,
                    ICtrlLayoutInternal, ILogicLayout>("User");
        }

        /// <summary>
        /// Copies another controller user into this one. The profile IDs and layouts replace
        /// whatever is already here.
        /// Any exception is logged and swallowed, and the copy stops partway through.
        /// </summary>
        public override void SetInternal(ICtrlUserInternal _obj)
        {
            // Each assignment goes through the setter, so only differing values notify, and ID can
            // be set here despite its private setter.
            try
            {
                this.ID = _obj.ID;
                this.Type = _obj.Type;
                this.Name = _obj.Name;
                this.Login = _obj.Login;
                this.Password = _obj.Password;
                this.IsAdmin = _obj.IsAdmin;
                this.Language = _obj.Language;
                this.Status = _obj.Status;
                this.Surname = _obj.Surname;
                this.Job = _obj.Job;
                this.OfficePhone = _obj.OfficePhone;
                this.OfficeExt = _obj.OfficeExt;
                this.OfficeLocation = _obj.OfficeLocation;
                this.PrivatePhone = _obj.PrivatePhone;
                this.PrivateMobile = _obj.PrivateMobile;
                this.PrivateAddress = _obj.PrivateAddress;
                this.AdditionnalInfo = _obj.AdditionnalInfo;
                this.Email = _obj.Email;
                this.Guid = _obj.Guid;
                this.DefaultLayoutID = _obj.DefaultLayoutID;
                this.DefaultLayoutPath = _obj.DefaultLayoutPath;
                // If _obj is this object, this Clear empties the very list the loop then reads, so
                // the profile IDs end up empty; the layouts below behave the same way.
                this.UserProfileIDs.Clear();
                foreach (int userProfileID in _obj.UserProfileIDs)
                {
                    this.UserProfileIDs.Add(userProfileID);
                }
                this.UserLayouts.Clear();
                foreach (ICtrlLayout layout in _obj.UserLayouts)
                {
                    this.UserLayouts.Add(layout);
                }
            }
            catch (Exception _ex)
            {
                TORBETOR.IPDirector.Infrastructure.
                    InfraStaticPublic.Instance.
                        Log.AddException(m_LogType, _ex);
            }
        }

        /// <summary>
        /// Loads this user from a logic user, replacing the retained source on every call;
        /// properties go through the setters, so only those that differ notify.
        /// </summary>
        public override void From(LogicData.ILogicUser _obj)
        {
            try
            {
                // The kept object is the result of _obj.Clone(), not _obj itself, and To later
                // writes into that result.
                this.SourceUser =
                    (LogicData.ILogicUser)_obj.Clone();

                // A null value wrapper on the clone throws here; the exception is logged and every
                // later property, the profile IDs and the layouts keep their previous contents.
                this.ID = this.SourceUser.ID.Value;
                this.Type = this.SourceUser.Type.Value;
                this.Name = this.SourceUser.Name.Value;
                this.Login = this.SourceUser.Login.Value;
                this.Password = this.SourceUser.Password.Value;
                this.IsAdmin = this.SourceUser.IsAdmin.Value;
                this.Language = this.SourceUser.Language.Value;
                this.Status = this.SourceUser.Status.Value;
                this.Surname = this.SourceUser.Surname.Value;
                this.Job = this.SourceUser.Job.Value;
                this.OfficePhone = this.SourceUser.OfficePhone.Value;
                this.OfficeExt = this.SourceUser.OfficeExt.Value;
                this.OfficeLocation = this.SourceUser.OfficeLocation.Value;
                this.PrivatePhone = this.SourceUser.PrivatePhone.Value;
                this.PrivateMobile = this.SourceUser.PrivateMobile.Value;
                this.PrivateAddress = this.SourceUser.PrivateAddress.Value;
                this.AdditionnalInfo = this.SourceUser.AdditionnalInfo.Value;
                this.Email = this.SourceUser.Email.Value;
                this.Guid = this.SourceUser.Guid.Value;
                this.DefaultLayoutID = this.SourceUser.DefaultLayoutID.Value;
                this.DefaultLayoutPath = this.SourceUser.DefaultLayoutPath.Value;

                // Clear before copying so repeated From calls do not accumulate entries.
                UserProfileIDs.Clear();
                foreach (int userProfileID in this.SourceUser.UserProfileIDs)
                {
                    UserProfileIDs.Add(userProfileID);
                }

                // Layout conversion is left to the collection's own From, given the clone's layout
                // list.
                m_UserLayouts.From(this.SourceUser.UserLayouts);
            }
            catch (Exception _ex)
            {
                TORBETOR.IPDirector.Infrastructure.
                    InfraStaticPublic.Instance.
                        Log.AddException(m_LogType, _ex);
            }
        }

        /// <summary>
        /// Pushes this user's values into the retained logic user and hands back that same instance
        /// rather than a new one, so the caller and this object share it.
        /// </summary>
        public override LogicData.ILogicUser To()
        {
            try
            {
                // Covers a user filled only through SetInternal or the setters and never through
                // From.
                if (this.SourceUser == null)
                {
                    this.SourceUser =
                        Logic.LogicFactory.Instance.
                            CreateILogicUser("CtrlData");
                }

                // ID is skipped: a logic user created just above keeps whatever ID the factory
                // gave it, and one from From keeps the cloned ID.
                this.SourceUser.Type.Value = this.Type;
                this.SourceUser.Name.Value = this.Name;
                this.SourceUser.Login.Value = this.Login;
                this.SourceUser.Password.Value = this.Password;
                this.SourceUser.IsAdmin.Value = this.IsAdmin;
                this.SourceUser.Language.Value = this.Language;
                this.SourceUser.Status.Value = this.Status;
                this.SourceUser.Surname.Value = this.Surname;
                this.SourceUser.Job.Value = this.Job;
                this.SourceUser.OfficePhone.Value = this.OfficePhone;
                this.SourceUser.OfficeExt.Value = this.OfficeExt;
                this.SourceUser.OfficeLocation.Value = this.OfficeLocation;
                this.SourceUser.PrivatePhone.Value = this.PrivatePhone;
                this.SourceUser.PrivateMobile.Value = this.PrivateMobile;
                this.SourceUser.PrivateAddress.Value = this.PrivateAddress;
                this.SourceUser.AdditionnalInfo.Value = this.AdditionnalInfo;
                this.SourceUser.Email.Value = this.Email;
                this.SourceUser.Guid.Value = this.Guid;
                this.SourceUser.DefaultLayoutID.Value = this.DefaultLayoutID;
                this.SourceUser.DefaultLayoutPath.Value = this.DefaultLayoutPath;

                // Cleared first so repeated To calls replace the logic user's profile IDs instead
                // of appending to them.
                this.SourceUser.UserProfileIDs.Clear();
                foreach (int userProfileID in this.UserProfileIDs)
                {
                    this.SourceUser.UserProfileIDs.Add(userProfileID);
                }

                this.SourceUser.UserLayouts.Clear();
                // The layouts are rebuilt from the internal collection's To result on every call.
                this.SourceUser.UserLayouts.AddRange(m_UserLayouts.To());
            }
            catch (Exception _ex)
            {
                TORBETOR.IPDirector.Infrastructure.
                    InfraStaticPublic.Instance.
                        Log.AddException(m_LogType, _ex);
            }
            // Returned even when writing stopped partway; null only if creating the logic user
            // threw.
            return this.SourceUser;
        }

        #region ICloneable Members

        /// <summary>
        /// Builds a fresh controller user through CtrlFactory and copies the public values one by
        /// one; ID, SourceUser and UserLayouts are not set by this method.
        /// </summary>
        public object Clone()
        {
            ICtrlUser ret = null;
            try
            {
                ret = CtrlFactory.Instance.CreateICtrlUser(m_LogType);

                ret.Type = this.Type;
                ret.Name = this.Name;
                ret.Login = this.Login;
                ret.Password = this.Password;
                ret.IsAdmin = this.IsAdmin;
                ret.Language = this.Language;
                ret.Status = this.Status;
                ret.Surname = this.Surname;
                ret.Job = this.Job;
                ret.OfficePhone = this.OfficePhone;
                ret.OfficeExt = this.OfficeExt;
                ret.OfficeLocation = this.OfficeLocation;
                ret.PrivatePhone = this.PrivatePhone;
                ret.PrivateMobile = this.PrivateMobile;
                ret.PrivateAddress = this.PrivateAddress;
                ret.AdditionnalInfo = this.AdditionnalInfo;
                ret.Email = this.Email;
                ret.Guid = this.Guid;
                ret.DefaultLayoutID = this.DefaultLayoutID;
                ret.DefaultLayoutPath = this.DefaultLayoutPath;

                // No Clear comes first, so any IDs the new user already holds stay ahead of the
                // copied ones.
                foreach (int userProfileID in this.UserProfileIDs)
                {
                    ret.UserProfileIDs.Add(userProfileID);
                }
            }
            catch (Exception _ex)
            {
                TORBETOR.IPDirector.Infrastructure.
                    InfraStaticPublic.Instance.
                        Log.AddException(m_LogType, _ex);
            }
            // Null if the factory call threw; otherwise returned even when copying stopped
            // partway.
            return ret;
        }

        #endregion

        #region IEquatable<ILogicUser> Members

        /// <summary>
        /// With a retained source the comparison is delegated to it; without one it falls back to
        /// the inherited Equals(object), and an exception gives false.
        /// </summary>
        public bool Equals(LogicData.ILogicUser other)
        {
            bool bRet = false;
            try
            {
                if (this.SourceUser != null)
                    bRet = this.SourceUser.Equals(other);
                else
                    bRet = base.Equals(other);
            }
            catch (Exception _ex)
            {
                TORBETOR.IPDirector.Infrastructure.
                    InfraStaticPublic.Instance.
                        Log.AddException(m_LogType, _ex);
            }
            return bRet;
        }
        #endregion

        #region Object Methodes Override

        /// <summary>
        /// Against another ICtrlUserPrivate, the logic sources are compared when both sides have
        /// one; otherwise Login decides with ordinal, case-sensitive ==, so two users with null
        /// Login are equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool bRet = false;
            try
            {
                // The as cast yields null both for null and for any object that is not a
                // controller user, sending both to the inherited Equals.
                ICtrlUserPrivate _user = obj as ICtrlUserPrivate;
                if (_user != null)
                {
                    // Passing _user.SourceUser picks the Equals(ILogicUser) overload above, which
                    // compares this user's source with it.
                    if (this.SourceUser != null &&
                        _user.SourceUser != null)
                        bRet = this.Equals(_user.SourceUser);
                    else
                        bRet = this.Login == _user.Login;
                }
                else
                {
                    bRet = base.Equals(obj);
                }
            }
            catch (Exception _ex)
            {
                TORBETOR.IPDirector.Infrastructure.
                    InfraStaticPublic.Instance.
                        Log.AddException(m_LogType, _ex);
            }
            // Also false when an exception was logged.
            return bRet;
        }

        /// <summary>
        /// Orders by Login using culture-sensitive string comparison. A null argument gives 0, and
        /// so does an exception. A null Login sorts before any other.
        /// </summary>
        public int CompareTo(ICtrlUser _other)
        {
            try
            {
                if (_other != null)
                {
                    // string.Compare here is culture-sensitive while the next test uses ordinal
                    // ==, so two logins the culture ranks equal but that differ in characters
                    // return 1 from both sides.
                    if (string.Compare(this.Login, _other.Login) < 0)
                        return -1;
                    else if (this.Login == _other.Login)
                        return 0;
                    else
                        return 1;
                }
            }
            catch (Exception _ex)
            {
                TORBETOR.IPDirector.Infrastructure.
                    InfraStaticPublic.Instance.
                        Log.AddException(m_LogType, _ex);
            }
            // Reached for a null argument and after a logged exception, so both look like equal
            // logins to a sort.
            return 0;
        }

        /// <summary>
        /// Hashes the source when there is one, otherwise the Login. A user with a source and one
        /// without may still be equal by Login yet hash differently.
        /// </summary>
        public override int GetHashCode()
        {
            // The same source drives Equals, so users equal through their sources share a hash as
            // long as the logic user's GetHashCode agrees with its Equals.
            if (this.SourceUser != null)
                return this.SourceUser.GetHashCode();
            // A null Login hashes to 0, matching how two null Logins compare equal in Equals.
            return this.Login == null ? 0 : this.Login.GetHashCode();
        }
        #endregion
    }
}
