/*
 * Represents a user account in the logic layer: identity, login credentials, admin flag, language,
 * status and contact fields, each wrapped in DataPrimitif or DataEnum, plus a default layout,
 * profile ids and layouts. From and To move nineteen stored fields between this object and an
 * IDAUsers. The layout id, layout path and both lists take no part in that exchange; only Clone
 * carries them over. Equals identifies users by ID and uses object identity only when both IDs are
 * 0. Failures inside the try blocks are logged under m_LogType rather than thrown.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class User : ILogicUserInternal, IConvertible<IDAUsers>
    {
        protected string m_LogType = "LogicUser";

        #region Public Attributes

        /// <summary>
        /// Setters are private: the constructor creates each wrapper once, and later code copies
        /// values into it.
        /// </summary>
        public DataPrimitif<int> ID { get; private set; }

        public DataEnum<CIPRemoteConstants.UserType, byte> Type { get; private set; }

        public DataPrimitif<string> Name { get; private set; }

        public DataPrimitif<string> Login { get; private set; }

        public DataPrimitif<string> Password { get; private set; }

        public DataPrimitif<bool> IsAdmin { get; private set; }

        public DataPrimitif<string> Language { get; private set; }

        public DataEnum<CIPRemoteConstants.UsersStatus, byte> Status { get; private set; }
        
        public DataPrimitif<string> Surname { get; private set; }

        public DataPrimitif<string> Job { get; private set; }

        public DataPrimitif<string> OfficePhone { get; private set; }

        public DataPrimitif<string> OfficeExt { get; private set; }

        public DataPrimitif<string> OfficeLocation { get; private set; }

        public DataPrimitif<string> PrivatePhone { get; private set; }

        public DataPrimitif<string> PrivateMobile { get; private set; }

        public DataPrimitif<string> PrivateAddress { get; private set; }

        public DataPrimitif<string> AdditionnalInfo { get; private set; }

        public DataPrimitif<string> Email { get; private set; }

        public DataPrimitif<Guid> Guid { get; private set; }

        /// <summary>
        /// Like DefaultLayoutPath, this is not exchanged with IDAUsers by From or To; only Clone
        /// copies it.
        /// </summary>
        public DataPrimitif<int> DefaultLayoutID { get; private set; }

        /// <summary>
        /// Neither From nor To touches this list. Clone appends its ids to the clone's own list.
        /// </summary>
        public List<int> UserProfileIDs { get; private set; }

        /// <summary>
        /// Clone adds the same layout references to the clone's list, so the original and the clone
        /// share the layout objects.
        /// </summary>
        public List<ILogicLayout> UserLayouts { get; private set; }

        public DataPrimitif<string> DefaultLayoutPath { get; private set; }

        #endregion

        #region constructors

        /// <summary>
        /// Every wrapper and both lists are created here so that From, To and Clone have targets
        /// for CopyFrom and Add.
        /// </summary>
        public User()
        {
            try
            {
                ID = new DataPrimitif<int>();
                Type = new DataEnum<CIPRemoteConstants.UserType, byte>();
                Name = new DataPrimitif<string>();
                Login = new DataPrimitif<string>();
                Password = new DataPrimitif<string>();
                IsAdmin = new DataPrimitif<bool>();
                Language = new DataPrimitif<string>();
                Status = new DataEnum<CIPRemoteConstants.UsersStatus, byte>();
                Surname = new DataPrimitif<string>();
                Job = new DataPrimitif<string>();
                OfficePhone = new DataPrimitif<string>();
                OfficeExt = new DataPrimitif<string>();
                OfficeLocation = new DataPrimitif<string>();
                PrivatePhone = new DataPrimitif<string>();
                PrivateMobile = new DataPrimitif<string>();
                PrivateAddress = new DataPrimitif<string>();
                AdditionnalInfo = new DataPrimitif<string>();
                Email = new DataPrimitif<string>();
                Guid = new DataPrimitif<System.Guid>();
                DefaultLayoutID = new DataPrimitif<int>();
                UserProfileIDs = new List<int>();
                UserLayouts = new List<ILogicLayout>();
                DefaultLayoutPath = new DataPrimitif<string>();
            }
            catch (Exception _e)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Runs the default constructor first, then From. From catches its own exceptions, so this
        /// outer catch sees only what escapes it.
        /// </summary>
        public User(IDAUsers _daObject)
            : this()
        {
            try
            {
                From(_daObject);
            }
            catch (Exception _e)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }

        #endregion

        #region Conversion Methods

        /// <summary>
        /// Copies the nineteen stored fields into the existing wrappers, and a null source leaves
        /// every value unchanged. DefaultLayoutID, DefaultLayoutPath, UserProfileIDs and
        /// UserLayouts are not read here.
        /// </summary>
        public void From(IDAUsers _daObject)
        {
            try
            {
                if (_daObject != null)
                {
                    ID.CopyFrom(_daObject.ID);
                    Type.CopyFrom(_daObject.Type);
                    Name.CopyFrom(_daObject.Name);
                    Login.CopyFrom(_daObject.Login);
                    Password.CopyFrom(_daObject.Password);
                    IsAdmin.CopyFrom(_daObject.IsAdmin);
                    Language.CopyFrom(_daObject.Language);
                    Status.CopyFrom(_daObject.Status);
                    Surname.CopyFrom(_daObject.Surname);
                    Job.CopyFrom(_daObject.Job);
                    OfficePhone.CopyFrom(_daObject.OfficePhone);
                    OfficeExt.CopyFrom(_daObject.OfficeExt);
                    OfficeLocation.CopyFrom(_daObject.OfficeLocation);
                    PrivatePhone.CopyFrom(_daObject.PrivatePhone);
                    PrivateMobile.CopyFrom(_daObject.PrivateMobile);
                    PrivateAddress.CopyFrom(_daObject.PrivateAddress);
                    AdditionnalInfo.CopyFrom(_daObject.AdditionnalInfo);
                    Email.CopyFrom(_daObject.Email);
                    Guid.CopyFrom(_daObject.Guid);
                }
            }
            catch (Exception _e)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }

        public IDAUsers To()
        {
            // Created before the try, so a factory failure propagates. A failure while copying is
            // logged, and the partly filled object is still returned.
            IDAUsers usrs = DataAccess.DAFactory.Instance.CreateIDAUsers("To");
            try
            {
                usrs.ID.CopyFrom(ID);
                usrs.Type.CopyFrom(Type);
                usrs.Name.CopyFrom(Name);
                usrs.Login.CopyFrom(Login);
                usrs.Password.CopyFrom(Password);
                usrs.IsAdmin.CopyFrom(IsAdmin);
                usrs.Language.CopyFrom(Language);
                usrs.Status.CopyFrom(Status);
                usrs.Surname.CopyFrom(Surname);
                usrs.Job.CopyFrom(Job);
                usrs.OfficePhone.CopyFrom(OfficePhone);
                usrs.OfficeExt.CopyFrom(OfficeExt);
                usrs.OfficeLocation.CopyFrom(OfficeLocation);
                usrs.PrivatePhone.CopyFrom(PrivatePhone);
                usrs.PrivateMobile.CopyFrom(PrivateMobile);
                usrs.PrivateAddress.CopyFrom(PrivateAddress);
                usrs.AdditionnalInfo.CopyFrom(AdditionnalInfo);
                usrs.Email.CopyFrom(Email);
                usrs.Guid.CopyFrom(Guid);
            }
            catch (Exception _e)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            return usrs;
        }

        #endregion

        #region IClonable

        public object Clone()
        {
            // The clone comes from LogicFactoryInternal and is cast to ILogicUserInternal to reach
            // the wrappers. A failed copy is logged and the partly filled clone is returned.
            ILogicUserInternal user = LogicFactoryInternal.Instance.CreateILogicUser("User - Clone", null) as ILogicUserInternal;
            try
            {
                user.ID.CopyFrom(ID);
                user.Type.CopyFrom(Type);
                user.Name.CopyFrom(Name);
                user.Login.CopyFrom(Login);
                user.Password.CopyFrom(Password);
                user.IsAdmin.CopyFrom(IsAdmin);
                user.Language.CopyFrom(Language);
                user.Status.CopyFrom(Status);
                user.Surname.CopyFrom(Surname);
                user.Job.CopyFrom(Job);
                user.OfficePhone.CopyFrom(OfficePhone);
                user.OfficeExt.CopyFrom(OfficeExt);
                user.OfficeLocation.CopyFrom(OfficeLocation);
                user.PrivatePhone.CopyFrom(PrivatePhone);
                user.PrivateMobile.CopyFrom(PrivateMobile);
                user.PrivateAddress.CopyFrom(PrivateAddress);
                user.AdditionnalInfo.CopyFrom(AdditionnalInfo);
                user.Email.CopyFrom(Email);
                user.Guid.CopyFrom(Guid);
                // Unlike To, the clone also receives the default layout id and path.
                user.DefaultLayoutID.CopyFrom(DefaultLayoutID);
                user.DefaultLayoutPath.CopyFrom(DefaultLayoutPath);
                // Profile ids are appended to the clone's own list, so later changes to either
                // list do not affect the other.
                foreach (int uprof in UserProfileIDs)
                {
                    user.UserProfileIDs.Add(uprof);
                }
                foreach (ILogicLayout usrLay in UserLayouts)
                {
                    user.UserLayouts.Add(usrLay);
                }
            }
            catch (Exception _e)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            return user;
        }

        #endregion

        /// <summary>
        /// When either ID is nonzero, users match on equal IDs: two separate instances with ID 5
        /// are equal, while 0 and 7 are not. When both IDs are 0, object's Equals compares
        /// references, so only the same instance matches. A null other gives false.
        /// </summary>
        public bool Equals(ILogicUser other)
        {
            bool res = false;
            try
            {
                if (other != null)
                {
                    // If other is not an ILogicUserInternal, the cast yields null and the property
                    // read throws. The exception is logged and res stays false.
                    if ((other as ILogicUserInternal).ID.Value == 0 && ID.Value == 0)
                    {
                        res = base.Equals(other);
                    }
                    else
                    {
                        res = ((other as ILogicUserInternal).ID.Value == ID.Value);
                    }
                }
            }
            catch (Exception _e)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            return res;
        }
    }
}
