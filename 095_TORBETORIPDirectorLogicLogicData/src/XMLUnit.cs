/*
 * Holds one unit's settings and status counters in the logic layer, with each value kept in its
 * own DataPrimitif or DataEnum wrapper. From fills these wrappers from a data-access IDAXMLUnit.
 * To builds a new IDAXMLUnit through DAFactory and copies the values back. Clone makes a new logic
 * instance through LogicFactoryInternal and copies every wrapper into it. Equals compares by ID,
 * and when both IDs are zero it compares references instead. Every method catches exceptions and
 * writes them to the shared log under m_LogType, so a failure part way through leaves a partly
 * filled object rather than throwing to the caller.
 */
using System;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DADataObject;


namespace TORBETOR.IPDirector.Logic.LogicData
{    
	/// <summary>
	/// XMLUnit object 
	/// </summary>
	internal class XMLUnit : ILogicInternalXMLUnit
	{
	    /// <summary>
	    /// Equals uses this identity value. When this ID and the other ID are both zero, Equals
	    /// falls back to reference identity instead of comparing values.
	    /// </summary>
	    public DataPrimitif<int> ID { get; private set; }
        public DataPrimitif<string> Name { get; private set; }
        public DataPrimitif<string> BackupPath { get; private set; }
        public DataPrimitif<bool> Default { get; private set; }
        public DataPrimitif<bool> GenerateXML { get; private set; }
        public DataPrimitif<bool> ScanRestoreJob { get; private set; }
        /// <summary>
        /// Maps to the data-access field FallbackXFile in From and To. It is a plain integer,
        /// separate from FallBackXmlUnit.
        /// </summary>
        public DataPrimitif<int> FallBack { get; private set; }
        /// <summary>
        /// This enum wrapper stores its value as a byte, matching the data-access field it is
        /// copied to and from.
        /// </summary>
        public DataEnum<CIPRemoteConstants.XFileBackupUnitType, byte> BackupUnitType { get; private set; }
        public DataPrimitif<bool> FunctClipBackup { get; private set; }
        public DataPrimitif<bool> FunctGrab { get; private set; }
        public DataPrimitif<bool> FunctPlaylistBackup { get; private set; }
        public DataPrimitif<bool> FunctStream { get; private set; }
        public DataPrimitif<bool> FunctXTGateway { get; private set; }
        public DataPrimitif<bool> FunctFileWrap { get; private set; }
        public DataPrimitif<string> XMLFilePrefix { get; private set; }
        /// <summary>
        /// In From, To and Clone this wrapper is copied like any other field. No code here sets the
        /// time itself.
        /// </summary>
        public DataPrimitif<System.DateTime> XFileLastStatusUpdate { get; private set; }
        public DataPrimitif<System.DateTime> XFileDBLastStatusUpdate { get; private set; }
        public DataPrimitif<bool> XFileAlive { get; private set; }
        /// <summary>
        /// Maps to the data-access field XFileNbChannelTot, so the name differs between the two
        /// layers.
        /// </summary>
        public DataPrimitif<int> XFileNbChannelTotal { get; private set; }
        public DataPrimitif<int> XFileNbChannelStreamInUse { get; private set; }
        public DataPrimitif<int> XFileNbChannelStreamTotal { get; private set; }
        /// <summary>
        /// The warning enums use short as their storage type, unlike the byte-based unit and
        /// directory types.
        /// </summary>
        public DataEnum<CIPRemoteConstants.SourceItemWarning, short> XFileStreamWarnings { get; private set; }
        public DataPrimitif<int> XFileNbChannelClipBackupInUse { get; private set; }
        public DataPrimitif<int> XFileNbChannelClipBackupTotal { get; private set; }
        public DataEnum<CIPRemoteConstants.SourceItemWarning, short> XFileClipBackupWarnings { get; private set; }
        public DataPrimitif<int> XFileNbChannelPlaylistBackupInUse { get; private set; }
        public DataPrimitif<int> XFileNbChannelPlaylistBackupTotal { get; private set; }
        public DataEnum<CIPRemoteConstants.SourceItemWarning, short> XFilePlaylistBackupWarnings { get; private set; }
        public DataPrimitif<int> XFileNbChannelGrabTotal { get; private set; }
        public DataEnum<CIPRemoteConstants.SourceItemWarning, short> XFileGrabWarnings { get; private set; }
        public DataPrimitif<int> XFileNbChannelXTGatewayInUse { get; private set; }
        public DataPrimitif<int> XFileNbChannelXTGatewayTotal { get; private set; }
        public DataEnum<CIPRemoteConstants.SourceItemWarning, short> XFileXTGatewayWarnings { get; private set; }
        public DataEnum<CIPRemoteConstants.XFileDirectoryType, byte> DirectoryType { get; private set; }
        public DataPrimitif<int> XFileNbChannelFileWrapInUse { get; private set; }
        public DataPrimitif<int> XFileNbChannelFileWrapTotal { get; private set; }
        /// <summary>
        /// Only the constructor assigns this, to null. From, To and Clone never set it, so a loaded
        /// or cloned unit has no linked fallback object.
        /// </summary>
        public ILogicXMLUnit FallBackXmlUnit { get; private set; }
        /// <summary>
        /// This is the only property with a public setter. From resets it to an empty string, To
        /// does not write it, and Clone copies it.
        /// </summary>
        public DataPrimitif<string> Version { get; set; }
       
       
		// Logging system:
		// Warning: DO NOT MODIFY!
		// The define for the log type of this module:        
        protected string m_LogType = "LogicXMLUnit";
        
		#region Constructor / Destructor

        /// <summary>
        /// Creates every wrapper up front, so that later CopyFrom calls on this instance and on
        /// clones have targets. If one of these lines throws, the properties after it stay null,
        /// and later copies fail inside their own logged try blocks.
        /// </summary>
        public XMLUnit()
        {
            try
            {
                ID = new DataPrimitif<int>();
                Name = new DataPrimitif<string>();
                BackupPath = new DataPrimitif<string>();
                Default = new DataPrimitif<bool>();
                GenerateXML = new DataPrimitif<bool>();
                ScanRestoreJob = new DataPrimitif<bool>();
                FallBack = new DataPrimitif<int>();
                BackupUnitType = new DataEnum<CIPRemoteConstants.XFileBackupUnitType, byte>();
                FunctClipBackup = new DataPrimitif<bool>();
                FunctGrab = new DataPrimitif<bool>();
                FunctPlaylistBackup = new DataPrimitif<bool>();
                FunctStream = new DataPrimitif<bool>();
                FunctXTGateway = new DataPrimitif<bool>();
                FunctFileWrap = new DataPrimitif<bool>();
                XMLFilePrefix = new DataPrimitif<string>();
                XFileLastStatusUpdate = new DataPrimitif<System.DateTime>();
                XFileDBLastStatusUpdate = new DataPrimitif<System.DateTime>();
                XFileAlive = new DataPrimitif<bool>();
                XFileNbChannelTotal = new DataPrimitif<int>();
                XFileNbChannelStreamInUse = new DataPrimitif<int>();
                XFileNbChannelStreamTotal = new DataPrimitif<int>();
                XFileStreamWarnings = new DataEnum<CIPRemoteConstants.SourceItemWarning, short>();
                XFileNbChannelClipBackupInUse = new DataPrimitif<int>();
                XFileNbChannelClipBackupTotal = new DataPrimitif<int>();
                XFileClipBackupWarnings = new DataEnum<CIPRemoteConstants.SourceItemWarning, short>();
                XFileNbChannelPlaylistBackupInUse = new DataPrimitif<int>();
                XFileNbChannelPlaylistBackupTotal = new DataPrimitif<int>();
                XFilePlaylistBackupWarnings = new DataEnum<CIPRemoteConstants.SourceItemWarning, short>();
                XFileNbChannelGrabTotal = new DataPrimitif<int>();
                XFileGrabWarnings = new DataEnum<CIPRemoteConstants.SourceItemWarning, short>();
                XFileNbChannelXTGatewayInUse = new DataPrimitif<int>();
                XFileNbChannelXTGatewayTotal = new DataPrimitif<int>();
                XFileXTGatewayWarnings = new DataEnum<CIPRemoteConstants.SourceItemWarning, short>();
                DirectoryType = new DataEnum<CIPRemoteConstants.XFileDirectoryType, byte>();
                XFileNbChannelFileWrapInUse = new DataPrimitif<int>();
                XFileNbChannelFileWrapTotal = new DataPrimitif<int>();
                // No linked fallback object is set at construction; only the FallBack identifier
                // is carried in from data access.
                FallBackXmlUnit = null;
                Version = new DataPrimitif<string>();
            }
            catch (Exception ex)
            {
                // Log it!
                InfraStaticPublic.Instance.Log.AddException(m_LogType,ex);
			}
		}

        /// <summary>
        /// The this() chain runs first, so all wrappers exist before From copies into them.
        /// </summary>
        public XMLUnit(IDAXMLUnit _daObject)
            :
            this()
        {
            try
            {
                // From already catches and logs its own exceptions, so this outer handler only
                // sees failures that escape it.
                From(_daObject);
            }
            catch (Exception ex)
            {
                // Log it!
                InfraStaticPublic.Instance.Log.AddException(m_LogType,ex);
			}
		}
		#endregion Constructor / Destructor

        #region General
        /// <summary>
        /// Copies each data-access field into the matching wrapper, in place. A null argument
        /// leaves every current value untouched, Version included, which is how the factory builds
        /// an empty instance in Clone.
        /// </summary>
        public void From(IDAXMLUnit _daObject)
        {
			try
			{
				if (_daObject != null)
				{
					this.ID.CopyFrom(_daObject.ID);
					this.Name.CopyFrom(_daObject.Name);
					this.BackupPath.CopyFrom(_daObject.BackupPath);
					this.Default.CopyFrom(_daObject.Default);
					this.GenerateXML.CopyFrom(_daObject.GenerateXML);
					this.ScanRestoreJob.CopyFrom(_daObject.ScanRestoreJob);
					// The data-access name FallbackXFile maps to FallBack here; To maps it back
					// the same way.
					this.FallBack.CopyFrom(_daObject.FallbackXFile);
					this.BackupUnitType.CopyFrom(_daObject.BackupUnitType);
					this.FunctClipBackup.CopyFrom(_daObject.FunctClipBackup);
					this.FunctGrab.CopyFrom(_daObject.FunctGrab);
					this.FunctPlaylistBackup.CopyFrom(_daObject.FunctPlaylistBackup);
					this.FunctStream.CopyFrom(_daObject.FunctStream);
					this.FunctXTGateway.CopyFrom(_daObject.FunctXTGateway);
					this.FunctFileWrap.CopyFrom(_daObject.FunctFileWrap);
					this.XMLFilePrefix.CopyFrom(_daObject.XMLFilePrefix);
					this.XFileLastStatusUpdate.CopyFrom(_daObject.XFileLastStatusUpdate);
					this.XFileDBLastStatusUpdate.CopyFrom(_daObject.XFileDBLastStatusUpdate);
					this.XFileAlive.CopyFrom(_daObject.XFileAlive);
					// The data-access name XFileNbChannelTot maps to XFileNbChannelTotal here, and
					// To reverses it.
					this.XFileNbChannelTotal.CopyFrom(_daObject.XFileNbChannelTot);
					this.XFileNbChannelStreamInUse.CopyFrom(_daObject.XFileNbChannelStreamInUse);
					this.XFileNbChannelStreamTotal.CopyFrom(_daObject.XFileNbChannelStreamTotal);
					this.XFileStreamWarnings.CopyFrom(_daObject.XFileStreamWarnings);
					this.XFileNbChannelClipBackupInUse.CopyFrom(_daObject.XFileNbChannelClipBackupInUse);
					this.XFileNbChannelClipBackupTotal.CopyFrom(_daObject.XFileNbChannelClipBackupTotal);
					this.XFileClipBackupWarnings.CopyFrom(_daObject.XFileClipBackupWarnings);
					this.XFileNbChannelPlaylistBackupInUse.CopyFrom(_daObject.XFileNbChannelPlaylistBackupInUse);
					this.XFileNbChannelPlaylistBackupTotal.CopyFrom(_daObject.XFileNbChannelPlaylistBackupTotal);
					this.XFilePlaylistBackupWarnings.CopyFrom(_daObject.XFilePlaylistBackupWarnings);
					this.XFileNbChannelGrabTotal.CopyFrom(_daObject.XFileNbChannelGrabTotal);
					this.XFileGrabWarnings.CopyFrom(_daObject.XFileGrabWarnings);
					this.XFileNbChannelXTGatewayInUse.CopyFrom(_daObject.XFileNbChannelXTGatewayInUse);
					this.XFileNbChannelXTGatewayTotal.CopyFrom(_daObject.XFileNbChannelXTGatewayTotal);
					this.XFileXTGatewayWarnings.CopyFrom(_daObject.XFileXTGatewayWarnings);
					this.DirectoryType.CopyFrom(_daObject.DirectoryType);
					this.XFileNbChannelFileWrapInUse.CopyFrom(_daObject.XFileNbChannelFileWrapInUse);
					this.XFileNbChannelFileWrapTotal.CopyFrom(_daObject.XFileNbChannelFileWrapTotal);
                    // Version is cleared rather than copied, so any value set before reloading is
                    // lost. An instance built from data access therefore always starts with an
                    // empty Version.
                    this.Version.Value = "";
                }
            }
			catch (Exception ex)
			{
				// Log it!
                InfraStaticPublic.Instance.Log.AddException(m_LogType,ex);
			}
		}

        /// <summary>
        /// Builds a new data-access object and copies the wrappers into it, in the reverse order of
        /// names from From. Version and FallBackXmlUnit are not written to it.
        /// </summary>
        public IDAXMLUnit To()
        {
			// The object is created outside the try block. If a copy throws, the caller still
			// receives this object with only the fields before the failure filled in.
			IDAXMLUnit result = DAFactory.Instance.CreateIDAXMLUnit("To");
			try
			{
				result.ID.CopyFrom(this.ID);
				result.Name.CopyFrom(this.Name);
				result.BackupPath.CopyFrom(this.BackupPath);
				result.Default.CopyFrom(this.Default);
				result.GenerateXML.CopyFrom(this.GenerateXML);
				result.ScanRestoreJob.CopyFrom(this.ScanRestoreJob);
				// Reverse of the name mapping in From: FallBack goes to FallbackXFile.
				result.FallbackXFile.CopyFrom(this.FallBack);
				result.BackupUnitType.CopyFrom(this.BackupUnitType);
				result.FunctClipBackup.CopyFrom(this.FunctClipBackup);
				result.FunctGrab.CopyFrom(this.FunctGrab);
				result.FunctPlaylistBackup.CopyFrom(this.FunctPlaylistBackup);
				result.FunctStream.CopyFrom(this.FunctStream);
				result.FunctXTGateway.CopyFrom(this.FunctXTGateway);
				result.FunctFileWrap.CopyFrom(this.FunctFileWrap);
				result.XMLFilePrefix.CopyFrom(this.XMLFilePrefix);
				result.XFileLastStatusUpdate.CopyFrom(this.XFileLastStatusUpdate);
				result.XFileDBLastStatusUpdate.CopyFrom(this.XFileDBLastStatusUpdate);
				result.XFileAlive.CopyFrom(this.XFileAlive);
				// Reverse of the name mapping in From: XFileNbChannelTotal goes to
				// XFileNbChannelTot.
				result.XFileNbChannelTot.CopyFrom(this.XFileNbChannelTotal);
				result.XFileNbChannelStreamInUse.CopyFrom(this.XFileNbChannelStreamInUse);
				result.XFileNbChannelStreamTotal.CopyFrom(this.XFileNbChannelStreamTotal);
				result.XFileStreamWarnings.CopyFrom(this.XFileStreamWarnings);
				result.XFileNbChannelClipBackupInUse.CopyFrom(this.XFileNbChannelClipBackupInUse);
				result.XFileNbChannelClipBackupTotal.CopyFrom(this.XFileNbChannelClipBackupTotal);
				result.XFileClipBackupWarnings.CopyFrom(this.XFileClipBackupWarnings);
				result.XFileNbChannelPlaylistBackupInUse.CopyFrom(this.XFileNbChannelPlaylistBackupInUse);
				result.XFileNbChannelPlaylistBackupTotal.CopyFrom(this.XFileNbChannelPlaylistBackupTotal);
				result.XFilePlaylistBackupWarnings.CopyFrom(this.XFilePlaylistBackupWarnings);
				result.XFileNbChannelGrabTotal.CopyFrom(this.XFileNbChannelGrabTotal);
				result.XFileGrabWarnings.CopyFrom(this.XFileGrabWarnings);
				result.XFileNbChannelXTGatewayInUse.CopyFrom(this.XFileNbChannelXTGatewayInUse);
				result.XFileNbChannelXTGatewayTotal.CopyFrom(this.XFileNbChannelXTGatewayTotal);
				result.XFileXTGatewayWarnings.CopyFrom(this.XFileXTGatewayWarnings);
				result.DirectoryType.CopyFrom(this.DirectoryType);
				result.XFileNbChannelFileWrapInUse.CopyFrom(this.XFileNbChannelFileWrapInUse);
				// The copy ends with the FileWrap counters; Version has no counterpart written on
				// the data-access object.
				result.XFileNbChannelFileWrapTotal.CopyFrom(this.XFileNbChannelFileWrapTotal);
			}
			catch (Exception ex)
			{
				// Log it!
                InfraStaticPublic.Instance.Log.AddException(m_LogType,ex);
			}
			// Returns the factory object even after a logged failure, so a non-null result does
			// not mean every field was copied.
			return result;
		}
		#endregion General
		#region ICloneable members

		/// <summary>
		/// Asks the factory for a new instance with a null data-access object, so it starts with
		/// fresh empty wrappers. Then every wrapper from this instance is copied into it, giving
		/// the clone its own wrappers rather than shared references.
		/// </summary>
		public object Clone()
		{
            // The as cast yields null if the factory returns something that is not
            // ILogicInternalXMLUnit. The first CopyFrom then throws, the exception is logged, and
            // Clone returns null.
            ILogicInternalXMLUnit result = LogicFactoryInternal.Instance.CreateILogicXMLUnit("XMLUnit - Clone", (IDAXMLUnit)null) as ILogicInternalXMLUnit; 
            try
			{
				result.ID.CopyFrom(this.ID);
				result.Name.CopyFrom(this.Name);
				result.BackupPath.CopyFrom(this.BackupPath);
				result.Default.CopyFrom(this.Default);
				result.GenerateXML.CopyFrom(this.GenerateXML);
				result.ScanRestoreJob.CopyFrom(this.ScanRestoreJob);
				// Unlike To and From, the logic-layer name is used on both sides here, so no
				// renaming happens.
				result.FallBack.CopyFrom(this.FallBack);
				result.BackupUnitType.CopyFrom(this.BackupUnitType);
				result.FunctClipBackup.CopyFrom(this.FunctClipBackup);
				result.FunctGrab.CopyFrom(this.FunctGrab);
				result.FunctPlaylistBackup.CopyFrom(this.FunctPlaylistBackup);
				result.FunctStream.CopyFrom(this.FunctStream);
				result.FunctXTGateway.CopyFrom(this.FunctXTGateway);
				result.FunctFileWrap.CopyFrom(this.FunctFileWrap);
				result.XMLFilePrefix.CopyFrom(this.XMLFilePrefix);
				result.XFileLastStatusUpdate.CopyFrom(this.XFileLastStatusUpdate);
				result.XFileDBLastStatusUpdate.CopyFrom(this.XFileDBLastStatusUpdate);
				result.XFileAlive.CopyFrom(this.XFileAlive);
				result.XFileNbChannelTotal.CopyFrom(this.XFileNbChannelTotal);
				result.XFileNbChannelStreamInUse.CopyFrom(this.XFileNbChannelStreamInUse);
				result.XFileNbChannelStreamTotal.CopyFrom(this.XFileNbChannelStreamTotal);
				result.XFileStreamWarnings.CopyFrom(this.XFileStreamWarnings);
				result.XFileNbChannelClipBackupInUse.CopyFrom(this.XFileNbChannelClipBackupInUse);
				result.XFileNbChannelClipBackupTotal.CopyFrom(this.XFileNbChannelClipBackupTotal);
				result.XFileClipBackupWarnings.CopyFrom(this.XFileClipBackupWarnings);
				result.XFileNbChannelPlaylistBackupInUse.CopyFrom(this.XFileNbChannelPlaylistBackupInUse);
				result.XFileNbChannelPlaylistBackupTotal.CopyFrom(this.XFileNbChannelPlaylistBackupTotal);
				result.XFilePlaylistBackupWarnings.CopyFrom(this.XFilePlaylistBackupWarnings);
				result.XFileNbChannelGrabTotal.CopyFrom(this.XFileNbChannelGrabTotal);
				result.XFileGrabWarnings.CopyFrom(this.XFileGrabWarnings);
				result.XFileNbChannelXTGatewayInUse.CopyFrom(this.XFileNbChannelXTGatewayInUse);
				result.XFileNbChannelXTGatewayTotal.CopyFrom(this.XFileNbChannelXTGatewayTotal);
				result.XFileXTGatewayWarnings.CopyFrom(this.XFileXTGatewayWarnings);
				result.DirectoryType.CopyFrom(this.DirectoryType);
				result.XFileNbChannelFileWrapInUse.CopyFrom(this.XFileNbChannelFileWrapInUse);
				result.XFileNbChannelFileWrapTotal.CopyFrom(this.XFileNbChannelFileWrapTotal);
                // Clone is the only copy path here that carries Version. FallBackXmlUnit stays at
                // the factory default on the clone.
                result.Version.CopyFrom(this.Version);
            }
            catch (Exception ex)
			{
				// Log it!
                InfraStaticPublic.Instance.Log.AddException(m_LogType,ex);
			}
			// After a logged failure this may be null or a partly copied instance.
			return result;
		}

		#endregion

		#region IEquatable<ILogicXMLUnit> Members

        // Warning this Equals is not the same as Equals from ILogicDisplay or than the standard one.
        public bool Equals(ILogicXMLUnit other)
        {
            // Starts as false, so a null argument or any caught exception makes the method report
            // not equal.
            bool bValReturned = false;
            try
            {
                // Casts the argument to the internal interface to read its ID. An argument that
                // does not implement it throws InvalidCastException, which is logged, and false is
                // returned. For example, IDs 5 and 5 are equal even for distinct instances, IDs 0
                // and 5 are not equal, and IDs 0 and 0 are equal only when both are the same
                // object.
                if (other != null)
                {
                    // Check if the ID does not match! Do not bypass primitif accessors, so Widgets still works... 
                    if ((((ILogicInternalXMLUnit)other).ID.Value == 0) && (this.ID.Value == 0))
                        bValReturned = base.Equals(other);
                    else
                        bValReturned = (((ILogicInternalXMLUnit)other).ID.Value == this.ID.Value);
                }
            }
            catch (Exception ex)
            {
                // Log it!
                InfraStaticPublic.Instance.Log.AddException(m_LogType,ex);
            }
            // The result depends on ID alone, so two units with the same nonzero ID but different
            // names or counters are reported equal.
            return bValReturned;
        }
		
		#endregion
    
    }
}
