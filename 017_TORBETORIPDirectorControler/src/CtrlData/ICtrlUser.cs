using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Interface ICtrlUser
    /// </summary>
    internal interface ICtrlUser : ICloneable, IComparable<ICtrlUser>
    {
        /// <summary>
        /// Attribut du User ID
        /// </summary>
        int ID
        {
            // ID is read-only, so a user keeps one identity while every other field can be edited.
            get;
        }

        /// <summary>
        /// Attribut du User Type
        /// </summary>
        CIPRemoteConstants.UserType Type
        {
            // Clone copies a user for editing, and CompareTo orders users when they are sorted.
            get;
            set;
        }

        /// <summary>
        /// Attribut du User Name
        /// </summary>
        string Name
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du User Login
        /// </summary>
        string Login
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du User Password
        /// </summary>
        string Password
        {
            // The password is held as a plain string on this contract.
            get;
            set;
        }

        /// <summary>
        /// Attribut du User IsAdmin
        /// </summary>
        bool IsAdmin
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du User Language
        /// </summary>
        string Language
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du User Status
        /// </summary>
        CIPRemoteConstants.UsersStatus Status
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du User Surname
        /// </summary>
        string Surname
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du User Job
        /// </summary>
        string Job
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du User OfficePhone
        /// </summary>
        string OfficePhone
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du User OfficeExt
        /// </summary>
        string OfficeExt
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du User OfficeLocation
        /// </summary>
        string OfficeLocation
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du User PrivatePhone
        /// </summary>
        string PrivatePhone
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du User PrivateMobile
        /// </summary>
        string PrivateMobile
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du User PrivateAddress
        /// </summary>
        string PrivateAddress
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du User AdditionnalInfo
        /// </summary>
        string AdditionnalInfo
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du User Email
        /// </summary>
        string Email
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du User Guid
        /// </summary>
        Guid Guid
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du User DefaultLayoutID
        /// </summary>
        int DefaultLayoutID
        {
            // DefaultLayoutID and DefaultLayoutPath both name the default layout, so change them
            // together.
            get;
            set;
        }

        /// <summary>
        /// Attribut du User DefaultLayoutPath
        /// </summary>
        string DefaultLayoutPath
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du User UserProfileIDs
        /// </summary>
        List<int> UserProfileIDs
        {
            // A user can hold several profiles, listed here by their IDs.
            get;
            set;
        }

        /// <summary>
        /// Attribut du User UserLayouts
        /// </summary>
        ICtrlObservableCollection<ICtrlLayout> UserLayouts
        {
            // The collection itself cannot be replaced; change its contents instead.
            get;
        }
    }
}
