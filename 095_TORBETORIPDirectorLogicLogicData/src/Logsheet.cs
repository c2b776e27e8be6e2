/*
 * Logic-layer logsheet that keeps each column in its own DataPrimitif or DataEnum holder and moves
 * those values to and from the data-access IDALogsheet. Data comes in through the IDALogsheet
 * constructor or From, and goes out through To, or through Save, which builds its own data-access
 * object and writes it. GetParentLogSheet, GetLogs and GetLogIds read related records through the
 * data-access factory and statics. Most methods catch every exception, log it under m_LogType, and
 * return NOT_OK, null or a partly filled object instead of throwing. Equality looks only at the ID
 * value.
 */
using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DADataObject;
namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Implements both the public ILogicLogsheet and the internal ILogicInternalLogsheet, so
    /// factory code can create the object through one interface and fill it through the other, as
    /// GetParentLogSheet does.
    /// </summary>
    internal class Logsheet : ILogicInternalLogsheet, ILogicLogsheet, ICloneable, IEquatable<ILogicLogsheet>, IConvertible<IDALogsheet>
    {
	       /// <summary>
	       /// Stays null until From or Save fills it. IsSaved checks this, and Save copies the
	       /// value back from the data-access object after writing.
	       /// </summary>
	       public DataPrimitif<int> ID { get; private set; }
		/// <summary>
		/// From builds a new list only when the source has keywords, so loading a record with no
		/// keywords keeps whatever list is already here.
		/// </summary>
		public List<ILogicKeyword> Keywords { get; private set; }   
		public DataEnum<CIPRemoteConstants.EventType, byte> Type { get; private set; }
		public DataPrimitif<int> Num { get; private set; }
		public DataPrimitif<string> Description { get; private set; }
		public DataPrimitif<System.DateTime> Date { get; private set; }
		public DataPrimitif<string> ThirdParty_ID { get; private set; }
		public DataPrimitif<long> Offset { get; private set; }
		public DataPrimitif<System.Guid> Guid { get; private set; }
		public DataPrimitif<bool> AutomaticExport { get; private set; }
		public DataPrimitif<bool> Deactivated { get; private set; }
		public DataPrimitif<int> Version { get; private set; }
		public DataPrimitif<int> NbRelevantMedia { get; private set; }
		public DataEnum<CIPRemoteConstants.PMCoverage, byte> PMCoverageStatus { get; private set; }
		public DataPrimitif<string> MetaProfileName { get; private set; }
		public DataEnum<CIPRemoteConstants.TC_PRIMARY, byte> PrimaryTCType { get; private set; }
		public DataEnum<CIPRemoteConstants.TC_PRIMARY, byte> DisplayTCType { get; private set; }
		public DataPrimitif<bool> AutoAssociateClips { get; private set; }
		public DataPrimitif<bool> RecalculateClipLogAssociation { get; private set; }
		public DataPrimitif<bool> ShowDefaultMetadata { get; private set; }
		public DataPrimitif<string> Name { get; private set; }
		public DataPrimitif<int> PmIndex { get; private set; }
		public DataPrimitif<int> Left { get; private set; }
		public DataPrimitif<int> Right { get; private set; }
		/// <summary>
		/// GetParentLogSheet treats a value of zero or less as having no parent.
		/// </summary>
		public DataPrimitif<int> NParentID { get; private set; }
		public DataPrimitif<byte> Level { get; private set; }
		public DataPrimitif<string> Path { get; private set; }
		public DataPrimitif<System.Guid> DirectoryID { get; private set; }
		/// <summary>
		/// Only the constructor touches this list. From, To, Save and Clone neither copy it nor
		/// fill it.
		/// </summary>
		public List<ILogicLogsheet> Childs { get; private set; }   

        /// <summary>
        /// Written as ProfileID by Save and To. From sets it only when MetaProfileName is non-empty
        /// and the source ProfileID is not null.
        /// </summary>
        public ILogicMetaDataProfile ProfileUF { get; set; }
        /// <summary>
        /// Written as AKProfileID. From marks any profile it builds here with IsAutomaticKeyword.
        /// </summary>
        public ILogicMetaDataProfile ProfileAK { get; set; }
        public bool IsSaved { get { return !ID.IsNull; } }

        /// <summary>
        /// Category string passed to the exception log by every catch block in this class.
        /// </summary>
        protected string m_LogType = "LogicLogsheet";
        /// <summary>
        /// Gives each property a fresh, empty holder so no property is null, because From, To and
        /// Clone call CopyFrom on them directly. If an exception occurs partway, it is logged and
        /// the later holders stay null.
        /// </summary>
        public Logsheet()
        {
	        try
            {
	       this.ID = new DataPrimitif<int>();
		this.Keywords = new List<ILogicKeyword>();
		this.Type = new DataEnum<CIPRemoteConstants.EventType, byte>();
		this.Num = new DataPrimitif<int>();
		this.Description = new DataPrimitif<string>();
		this.Date = new DataPrimitif<System.DateTime>();
		this.ThirdParty_ID = new DataPrimitif<string>();
		this.Offset = new DataPrimitif<long>();
		this.Guid = new DataPrimitif<System.Guid>();
		this.AutomaticExport = new DataPrimitif<bool>();
		this.Deactivated = new DataPrimitif<bool>();
		this.Version = new DataPrimitif<int>();
		this.NbRelevantMedia = new DataPrimitif<int>();
		this.PMCoverageStatus = new DataEnum<CIPRemoteConstants.PMCoverage, byte>();
		this.MetaProfileName = new DataPrimitif<string>();
		this.PrimaryTCType = new DataEnum<CIPRemoteConstants.TC_PRIMARY, byte>();
		this.DisplayTCType = new DataEnum<CIPRemoteConstants.TC_PRIMARY, byte>();
		this.AutoAssociateClips = new DataPrimitif<bool>();
		this.RecalculateClipLogAssociation = new DataPrimitif<bool>();
		this.ShowDefaultMetadata = new DataPrimitif<bool>();
		this.Name = new DataPrimitif<string>();
		this.PmIndex = new DataPrimitif<int>();
		this.Left = new DataPrimitif<int>();
		this.Right = new DataPrimitif<int>();
		this.Level = new DataPrimitif<byte>();
		this.NParentID = new DataPrimitif<int>();
		this.Path = new DataPrimitif<string>();
		this.DirectoryID = new DataPrimitif<System.Guid>();
		this.Childs = new List<ILogicLogsheet>();
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Runs this() first so the holders exist before From copies into them. A failure is
        /// logged, and the object is left with whatever fields were copied before it.
        /// </summary>
        public Logsheet(IDALogsheet _daObject) : this()
        {
            try
            {
                From(_daObject);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
	/// <summary>
	/// Returns OK with a null ReturnValue when there is no parent. If the parent load does not
	/// return OK, or an exception occurs, ReturnValue stays null and the return code stays as set
	/// at construction.
	/// </summary>
	public ReturnCodeGeneric<ILogicLogsheet> GetParentLogSheet()
        {
            ReturnCode rc;
            IDALogsheet daLog = null;
            ReturnCodeGeneric<ILogicLogsheet> retVal = new ReturnCodeGeneric<ILogicLogsheet>((ILogicLogsheet)null);
            try
            {
                if (this.NParentID.Value > 0)
                {
                    // Builds a temporary data-access object keyed only by the parent ID. The
                    // finally block destroys it on every path.
                    daLog = DAFactory.Instance.CreateIDALogsheet("LogicData.Logsheet");
                    daLog.ID.Value = this.NParentID.Value;
                    rc = daLog.LoadFromDB(false);
                    if (rc == ReturnCode.OK)
                    {
                        // The new logsheet is created through the public factory, then filled
                        // through its IConvertible side via the internal interface cast.
                        retVal.ReturnValue = LogicFactory.Instance.CreateILogicLogsheet("LogicData.Logsheet");
                        ((IConvertible<IDALogsheet>)(ILogicInternalLogsheet)retVal.ReturnValue).From(daLog);
                        retVal.ReturnCode = ReturnCode.OK;
                    }
                }
                else
                {
                    retVal.ReturnCode = ReturnCode.OK;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // Runs after success, after a failed load and after a logged exception, so the
                // temporary object is always handed back to the factory.
                if (daLog != null)
                {
                    DAFactory.Instance.Destroy(daLog);
                    daLog = null;
                }
            }
            return retVal;
        }
        /// <summary>
        /// Copies every field except Childs into a new data-access object, saves it with the
        /// caller's flags and user, then copies the resulting ID back. Any exception is logged and
        /// reported as NOT_OK.
        /// </summary>
        public ReturnCode Save(bool _resetWasChange, int _userId)
        {
            ReturnCode rc = ReturnCode.NOT_OK;
            try
            {
                IDALogsheet daObject = DAFactory.Instance.CreateIDALogsheet("LogicLogsheet.Save");
	daObject.AutoAssociateClips.CopyFrom(AutoAssociateClips);
		daObject.AutomaticExport.CopyFrom(AutomaticExport);
		daObject.Date.CopyFrom(Date);
		daObject.Deactivated.CopyFrom(Deactivated);
		daObject.Description.CopyFrom(Description);
		daObject.DisplayTCType.CopyFrom(DisplayTCType);
		daObject.Guid.CopyFrom(Guid);
		daObject.ID.CopyFrom(ID);
		// Each keyword is cast to ILogicInternalKeyword by the foreach and converted with its own
		// To. A keyword of another type throws InvalidCastException, which the catch turns into
		// NOT_OK.
		if (Keywords != null && Keywords.Count > 0)
            {
                foreach (ILogicInternalKeyword item in Keywords)
                {
		      daObject.Keywords.Add(((IConvertible<IDAKeyword>)item).To());
                }
             }
		daObject.MetaProfileName.CopyFrom(MetaProfileName);
		daObject.Name.CopyFrom(Name);
		daObject.NbRelevantMedia.CopyFrom(NbRelevantMedia);
		daObject.Num.CopyFrom(Num);
		daObject.Offset.CopyFrom(Offset);
		daObject.PMCoverageStatus.CopyFrom(PMCoverageStatus);
		daObject.PmIndex.CopyFrom(PmIndex);
		daObject.PrimaryTCType.CopyFrom(PrimaryTCType);
		// A missing profile, or one whose ID is zero or less, is stored as null. Both IsNull and
		// WasChanged are set, so the data object sees a changed null value. For example, a profile
		// with ID 0 gives a null ProfileID, and one with ID 7 gives 7.
		if (ProfileUF == null || (int)((ILogicMetaDataProfileInternal)ProfileUF).ID <= 0)
            {
                 daObject.ProfileID.IsNull = true;
                 daObject.ProfileID.WasChanged = true;
                }
                else
                {
                 daObject.ProfileID.Value = (int)((ILogicMetaDataProfileInternal)ProfileUF).ID;
                }
		// Same rule as ProfileUF, applied to the AK profile column.
		if (ProfileAK == null || (int)((ILogicMetaDataProfileInternal)ProfileAK).ID <= 0)
            {
                 daObject.AKProfileID.IsNull = true;
                 daObject.AKProfileID.WasChanged = true;
                }
                else
                {
                 daObject.AKProfileID.Value = (int)((ILogicMetaDataProfileInternal)ProfileAK).ID;
                }
		daObject.RecalculateClipLogAssociation.CopyFrom(RecalculateClipLogAssociation);
		daObject.ShowDefaultMetadata.CopyFrom(ShowDefaultMetadata);
		daObject.ThirdParty_ID.CopyFrom(ThirdParty_ID);
		daObject.Type.CopyFrom(Type);
		daObject.Version.CopyFrom(Version);
		daObject.NParentID.CopyFrom(NParentID);
		daObject.Left.CopyFrom(Left);
		daObject.Right.CopyFrom(Right);
		daObject.Level.CopyFrom(Level);
		daObject.Path.CopyFrom(Path);
		daObject.DirectoryID.CopyFrom(DirectoryID);
		// rc is what this method returns, but the ID below is copied back whatever rc holds.
		rc = daObject.SaveIntoDBEx(_resetWasChange, _userId, false);
		this.ID.CopyFrom(daObject.ID);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                rc = ReturnCode.NOT_OK;
            }
            return rc;
        }

	/// <summary>
	/// (int)this.ID uses the holder's explicit conversion. Exceptions give NOT_OK with a null list.
	/// </summary>
	public ReturnCodeGeneric<List<int>> GetLogIds()
        {
            try
            {
                return DAStatic.Instance.LogsheetStatic.GetLogIds((int)this.ID);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
		  return new ReturnCodeGeneric<List<int>>(ReturnCode.NOT_OK, null);
            }
        }
        /// <summary>
        /// Returns NOT_OK with a null list when the logsheet has no logs, not OK with an empty
        /// list. Otherwise each log is converted, and the list comes back with OK.
        /// </summary>
        public ReturnCodeGeneric<List<ILogicLog>> GetLogs()
        {
            ReturnCodeGeneric<List<ILogicLog>> retVal = new ReturnCodeGeneric<List<ILogicLog>>(ReturnCode.NOT_OK, null);
            try
            {
                List<ILogicLog> listLog = new List<ILogicLog>();
                List<IDALog> buf = DAStatic.Instance.LogsheetStatic.GetLogs((int)this.ID);
                if (buf != null && buf.Count > 0)
                {
                    // The profile is looked up once, with the first log's ID rather than the
                    // logsheet's ID, and is then applied to every log in the list.
                    ReturnCodeGeneric<IDAProfile> rc = DAStatic.Instance.MetadataStatic.GetProfile(CIPRemoteConstants.ProfileType.UserFieldLog, buf[0].ID.Value);
                    ILogicInternalLog item;
                    foreach (IDALog log in buf)
                    {
                        item = LogicFactoryInternal.Instance.CreateILogicLog("GetLogs");
                        // Uses the return code's bool conversion. If the profile lookup fails,
                        // each log is converted plainly, without a profile.
                        if (rc)
                        {
                            item.From(log, false, rc.ReturnValue);
                        }
                        else
                        {
                            ((IConvertible<IDALog>)item).From(log);
                        }
                        listLog.Add((ILogicLog)item);
                    }
                    retVal.ReturnValue = listLog;
                    retVal.ReturnCode = ReturnCode.OK;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return retVal;
        }
        /// <summary>
        /// Copies each column from the data-access object into the existing holders with CopyFrom,
        /// rebuilds keywords and profile references, and ignores a null argument. Childs is
        /// untouched.
        /// </summary>
        public void From(IDALogsheet _daObject)
        {
            try
            {
                if (_daObject != null)
	      {
			this.AutoAssociateClips.CopyFrom(_daObject.AutoAssociateClips);
		this.AutomaticExport.CopyFrom(_daObject.AutomaticExport);
		this.Date.CopyFrom(_daObject.Date);
		this.Deactivated.CopyFrom(_daObject.Deactivated);
		this.Description.CopyFrom(_daObject.Description);
		this.DisplayTCType.CopyFrom(_daObject.DisplayTCType);
		this.Guid.CopyFrom(_daObject.Guid);
		this.ID.CopyFrom(_daObject.ID);
		this.MetaProfileName.CopyFrom(_daObject.MetaProfileName);
		this.Name.CopyFrom(_daObject.Name);
		this.NbRelevantMedia.CopyFrom(_daObject.NbRelevantMedia);
		this.Num.CopyFrom(_daObject.Num);
		this.Offset.CopyFrom(_daObject.Offset);
		this.PMCoverageStatus.CopyFrom(_daObject.PMCoverageStatus);
		this.PmIndex.CopyFrom(_daObject.PmIndex);
		this.PrimaryTCType.CopyFrom(_daObject.PrimaryTCType);
		this.RecalculateClipLogAssociation.CopyFrom(_daObject.RecalculateClipLogAssociation);
		this.ShowDefaultMetadata.CopyFrom(_daObject.ShowDefaultMetadata);
		this.ThirdParty_ID.CopyFrom(_daObject.ThirdParty_ID);
		this.Type.CopyFrom(_daObject.Type);
		this.Version.CopyFrom(_daObject.Version);
		this.Left.CopyFrom(_daObject.Left);
		this.Right.CopyFrom(_daObject.Right);
		this.Level.CopyFrom(_daObject.Level);
		this.NParentID.CopyFrom(_daObject.NParentID);
		this.Path.CopyFrom(_daObject.Path);
		this.DirectoryID.CopyFrom(_daObject.DirectoryID);
            // Keywords are replaced only when the source has some. An empty or null source list
            // leaves the current keywords in place.
            if (_daObject.Keywords != null && _daObject.Keywords.Count > 0)
            {
                Keywords = new List<ILogicKeyword>();
                foreach (IDAKeyword k in _daObject.Keywords)
                {
                    Keywords.Add(LogicFactoryInternal.Instance.CreateILogicKeyword("LogicLog", k));
                }
            }
		      {
            IDAProfile profileUF = null, profileAK = null;
            // An empty or null MetaProfileName clears both profiles, even if the source carries
            // profile IDs.
            if (!MetaProfileName.Value.IPD_IsNullOrEmpty())
            {
                // The profile is built from its ID alone and wrapped by the internal factory. No
                // other profile data is read here.
                if (_daObject.ProfileID.IsNull) { ProfileUF = null; } else { profileUF = DAFactory.Instance.CreateIDAProfile("LogicLog"); profileUF.ID.Value = _daObject.ProfileID.Value; ProfileUF = LogicFactoryInternal.Instance.CreateILogicMetaDataProfileInternal("LogicLog", profileUF); }
                // Marked IsAutomaticKeyword so the wrapper is known as the AK profile.
                if (_daObject.AKProfileID.IsNull) { ProfileAK = null; } else { profileAK = DAFactory.Instance.CreateIDAProfile("LogicLog"); profileAK.ID.Value = _daObject.AKProfileID.Value; ProfileAK = LogicFactoryInternal.Instance.CreateILogicMetaDataProfileInternal("LogicLog", profileAK); ProfileAK.IsAutomaticKeyword = true; }
            }
            else
            {
                ProfileUF = null;
                ProfileAK = null;
            }
        }
            }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Builds a new data-access object from the current fields, or returns null if an exception
        /// occurs.
        /// </summary>
        public IDALogsheet To()
        {
            IDALogsheet daObject;
            try
            {
                daObject = DAFactory.Instance.CreateIDALogsheet("To");
	
		daObject.AutoAssociateClips.CopyFrom(AutoAssociateClips);
		daObject.AutomaticExport.CopyFrom(AutomaticExport);
		daObject.Date.CopyFrom(Date);
		daObject.Deactivated.CopyFrom(Deactivated);
		daObject.Description.CopyFrom(Description);
		daObject.DisplayTCType.CopyFrom(DisplayTCType);
		daObject.Guid.CopyFrom(Guid);
		daObject.ID.CopyFrom(ID);
		daObject.MetaProfileName.CopyFrom(MetaProfileName);
		daObject.Name.CopyFrom(Name);
		daObject.NbRelevantMedia.CopyFrom(NbRelevantMedia);
		daObject.Num.CopyFrom(Num);
		daObject.Offset.CopyFrom(Offset);
		daObject.PMCoverageStatus.CopyFrom(PMCoverageStatus);
		daObject.PmIndex.CopyFrom(PmIndex);
		daObject.PrimaryTCType.CopyFrom(PrimaryTCType);
		daObject.RecalculateClipLogAssociation.CopyFrom(RecalculateClipLogAssociation);
		daObject.ShowDefaultMetadata.CopyFrom(ShowDefaultMetadata);
		daObject.ThirdParty_ID.CopyFrom(ThirdParty_ID);
		daObject.Type.CopyFrom(Type);
		daObject.Version.CopyFrom(Version);
		daObject.Left.CopyFrom(Left);
		daObject.Right.CopyFrom(Right);
		daObject.Level.CopyFrom(Level);
		daObject.NParentID.CopyFrom(NParentID);
		daObject.Path.CopyFrom(Path);
		daObject.DirectoryID.CopyFrom(DirectoryID);
            if (Keywords != null && Keywords.Count > 0)
            {
                daObject.Keywords = new List<IDAKeyword>();
                foreach (ILogicKeyword item in Keywords)
                {
                    daObject.Keywords.Add(((IConvertible<IDAKeyword>)(item as ILogicInternalKeyword)).To());
                }
            }
            // Unlike Save, this does not check for ID zero or less and does not set WasChanged. A
            // profile with ID 0 is written as 0 here but as null by Save.
            if (ProfileUF == null) { daObject.ProfileID.IsNull = true; } else { daObject.ProfileID.Value = (int)((ILogicMetaDataProfile)(ProfileUF as ILogicMetaDataProfileInternal)).ID; }
            if (ProfileAK == null) { daObject.AKProfileID.IsNull = true; } else { daObject.AKProfileID.Value = (int)((ILogicMetaDataProfile)(ProfileAK as ILogicMetaDataProfileInternal)).ID; }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                daObject = null;
            }
            return daObject;
        }
        /// <summary>
        /// Deep copy: a fresh Logsheet gets new holders filled by CopyFrom, cloned keywords and
        /// cloned profiles, so changing the copy leaves the original unchanged. Childs is not
        /// copied. Any exception gives null.
        /// </summary>
        public object Clone()
        {
            ILogicInternalLogsheet item;
            try
            {
                item = new Logsheet();
	
		((ILogicLogsheet)item).ID.CopyFrom(ID);
		((ILogicLogsheet)item).Type.CopyFrom(Type);
		((ILogicLogsheet)item).Num.CopyFrom(Num);
		((ILogicLogsheet)item).Description.CopyFrom(Description);
		((ILogicLogsheet)item).Date.CopyFrom(Date);
		((ILogicLogsheet)item).ThirdParty_ID.CopyFrom(ThirdParty_ID);
		((ILogicLogsheet)item).Offset.CopyFrom(Offset);
		((ILogicLogsheet)item).Guid.CopyFrom(Guid);
		((ILogicLogsheet)item).AutomaticExport.CopyFrom(AutomaticExport);
		((ILogicLogsheet)item).Deactivated.CopyFrom(Deactivated);
		((ILogicLogsheet)item).Version.CopyFrom(Version);
		((ILogicLogsheet)item).NbRelevantMedia.CopyFrom(NbRelevantMedia);
		((ILogicLogsheet)item).PMCoverageStatus.CopyFrom(PMCoverageStatus);
		((ILogicLogsheet)item).MetaProfileName.CopyFrom(MetaProfileName);
		((ILogicLogsheet)item).PrimaryTCType.CopyFrom(PrimaryTCType);
		((ILogicLogsheet)item).DisplayTCType.CopyFrom(DisplayTCType);
		((ILogicLogsheet)item).AutoAssociateClips.CopyFrom(AutoAssociateClips);
		((ILogicLogsheet)item).RecalculateClipLogAssociation.CopyFrom(RecalculateClipLogAssociation);
		((ILogicLogsheet)item).ShowDefaultMetadata.CopyFrom(ShowDefaultMetadata);
		((ILogicLogsheet)item).Name.CopyFrom(Name);
		((ILogicLogsheet)item).PmIndex.CopyFrom(PmIndex);
		((ILogicLogsheet)item).Left.CopyFrom(Left);
		((ILogicLogsheet)item).Right.CopyFrom(Right);
		((ILogicLogsheet)item).Level.CopyFrom(Level);
		((ILogicLogsheet)item).NParentID.CopyFrom(NParentID);
		((ILogicLogsheet)item).Path.CopyFrom(Path);
		((ILogicLogsheet)item).DirectoryID.CopyFrom(DirectoryID);
            // Each keyword is cloned, not shared, so edits on the copy's keywords do not reach
            // this instance.
            foreach (ILogicKeyword k in Keywords)
            {
              ((ILogicLogsheet)item).Keywords.Add((ILogicKeyword)((ICloneable)k).Clone());
            }
            // Cloned profiles are separate objects. A null profile stays null on the copy.
            if (ProfileUF == null) { ((ILogicLogsheet)item).ProfileUF = null; } else { ((ILogicLogsheet)item).ProfileUF = (ILogicMetaDataProfile)((ICloneable)ProfileUF).Clone(); }
            if (ProfileAK == null) { ((ILogicLogsheet)item).ProfileAK = null; } else { ((ILogicLogsheet)item).ProfileAK = (ILogicMetaDataProfile)((ICloneable)ProfileAK).Clone(); }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                item = null;
            }

            return item;
        }
        #region IEquatable<ILogicLogsheet> Members

        /// <summary>
        /// Compares only ID values. Two logsheets with ID 42 but different names count as equal,
        /// and a null other is never equal.
        /// </summary>
        public bool Equals(ILogicLogsheet other)
        {
            if (other != null && ((ILogicLogsheet)other).ID.Value == ID.Value)
            {
                return true;
            }
            
            return false;
        }

        #endregion
    }
}
