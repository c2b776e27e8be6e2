/*
 * Mutable record of one licensable module: its code, display text, start and end dates and current
 * status. LicenceManagement creates these through FactoryPrivate and rewrites Status, EndDate and
 * StartDate in place as checks run.
 */
using System;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Infrastructure.InfraLicenceManagement
{
    internal class LicenceOption : IInfraLicenceOption
    {
        private readonly String m_LogType = "LicenceManagement";
        private InfraLicenceCodeModule m_Code;
        private String m_Description;
        private DateTime m_StartDate;
        private DateTime m_EndDate;
        private InfraLicenceStatus m_Status;

        /// <summary>
        /// Starts every option as Unlicenced with both dates set to the current local time, so a
        /// date reads as the creation time until a check writes a real one.
        /// </summary>
        public LicenceOption(InfraLicenceCodeModule _Code, String _Description)
        {
            try
            {
                this.m_Code = _Code;
                this.m_Description = _Description;
                this.m_StartDate = DateTime.Now;
                this.m_EndDate = DateTime.Now;
                this.m_Status = InfraLicenceStatus.Unlicenced;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
            }
        }

        /// <summary>
        /// Chains to the two-argument constructor first, then replaces the Unlicenced default;
        /// LicenceManagement uses this form with Unknown to build its change snapshot.
        /// </summary>
        public LicenceOption(InfraLicenceCodeModule _Code, String _Description, InfraLicenceStatus _Status)
            : this(_Code, _Description)
        {
            try
            {
                this.m_Status = _Status;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
            }
        }

        #region IInfraLicenceOption Membres

        public InfraLicenceCodeModule Code
        {
            get { return this.m_Code; }
            set { this.m_Code = value; }
        }

        public String Description
        {
            get { return this.m_Description; }
            set { this.m_Description = value; }
        }

        public DateTime StartDate
        {
            get { return this.m_StartDate; }
            set { this.m_StartDate = value; }
        }

        public DateTime EndDate
        {
            get { return this.m_EndDate; }
            set { this.m_EndDate = value; }
        }

        /// <summary>
        /// LicenceManagement compares this before and after each check to decide whether a change
        /// event is due.
        /// </summary>
        public InfraLicenceStatus Status
        {
            get { return this.m_Status; }
            set { this.m_Status = value; }
        }

        #endregion
    }   // class LicenceOption.
}   // Namespace.
