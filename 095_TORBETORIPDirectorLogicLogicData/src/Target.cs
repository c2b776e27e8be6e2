/*
 * Holds one target's settings in the logic layer as DataPrimitif and DataEnum wrappers, and moves
 * them to and from the data-access IDATarget. The parameterless constructor allocates every
 * wrapper. The IDATarget constructor chains to it and then calls From, which copies each source
 * wrapper into the matching local one. To builds a new IDATarget through DAFactory and copies the
 * other way, and Clone does the same into a new logic target from LogicFactoryInternal. Every
 * method catches and logs its exceptions instead of throwing, so a failure part-way leaves the
 * later fields uncopied.
 */
using System;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;


namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Adding a setting means touching five places: the property, the constructor allocation, From,
    /// To and Clone. A field missed in any one of them silently drops out of that path.
    /// </summary>
    internal class Target : ILogicInternalTarget
    {

        #region ILogicTarget Members


        /// <summary>
        /// ID is the key Equals compares, and a value of 0 on both sides switches Equals to
        /// instance identity.
        /// </summary>
        public DataPrimitif<int> ID { get; private set; }
        /// <summary>
        /// Name is the only property with a public setter; every other wrapper is assigned only by
        /// the constructor, and callers change its contents through the wrapper itself.
        /// </summary>
        public DataPrimitif<string> Name { get; set; }
        public DataEnum<CIPRemoteConstants.XFileBackupType, Byte> Type { get; private set; }
        public DataEnum<CIPRemoteConstants.XFileWrappingFormat, Byte> WrappingFormat { get; private set; }

        // FinalCutPro
        public DataPrimitif<string> TMName { get; private set; }
        public DataPrimitif<string> WorkspaceName { get; private set; }

        // Direct PostGreSQL DSN_DB
        public DataPrimitif<string> DSN_DB { get; private set; }
        public DataPrimitif<string> DSN_User { get; private set; }
        public DataPrimitif<string> DSN_Pwd { get; private set; }

        // Direct PostGreSQL XMLUnitID
        public DataPrimitif<int> XMLUnitID { get; private set; }
        public DataPrimitif<int> XMLUnitLoResID { get; private set; }

        // For Internet and 2Localfolder and for NLE
        public DataPrimitif<string> Directory { get; private set; }
        public DataPrimitif<bool> SendAVMaterial { get; private set; }

        // Only for NLE
        public DataEnum<CIPRemoteConstants.EdlExportType, Byte> ExportEdlType { get; private set; }
        public DataPrimitif<string> LoResPath { get; private set; }

        // PublishLink
        public DataPrimitif<int> CdmProfileID { get; private set; }
        /// <summary>
        /// The PublishLink group is named with an XT prefix here but with XT_ plus an underscore on
        /// IDATarget (XT_IPAddress1, XT_Port1, XT_Dest_Page). From and To therefore pair these
        /// names by hand rather than by identical names.
        /// </summary>
        public DataPrimitif<string> XTIPAddress1 { get; private set; }
        public DataPrimitif<int> XTPort1 { get; private set; }
        public DataPrimitif<string> XTIPAddress2 { get; private set; }
        public DataPrimitif<int> XTPort2 { get; private set; }
        public DataPrimitif<string> XTLogin { get; private set; }
        public DataPrimitif<string> XTPassword { get; private set; }
        public DataPrimitif<byte> XTDestPage { get; private set; }
        public DataPrimitif<bool> XMLMetaData { get; private set; }
        public DataPrimitif<string> XMLPath { get; private set; }
        public DataPrimitif<bool> KeepIDs { get; private set; }
        public DataEnum<CIPRemoteConstants.PlExportType, Byte> PLExportType { get; private set; }

        //FinalCutPro
        public DataPrimitif<bool> FCPXml { get; private set; }
        public DataPrimitif<string> QTMovieLocalPath { get; private set; }
        public DataPrimitif<byte> FCPPaddOutputToIMX50 { get; private set; }
        public DataPrimitif<byte> FCPStereoMono { get; private set; }
        public DataPrimitif<byte> FCPAudioBitsNumber { get; private set; }

        // Braveren part
        public DataPrimitif<string> BraverenUser { get; private set; }
        public DataPrimitif<string> BraverenPassword { get; private set; }
        public DataEnum<CIPRemoteConstants.BraverenTargetType, Byte> BraverenType { get; private set; }
        public DataPrimitif<string> AAFFilePath { get; private set; }
        #endregion



        /// <summary>
        /// Log category passed to AddException by every catch block in this class.
        /// </summary>
        protected string m_LogType = "LogicTarget";


        //BMA Constructor
        public Target()
        {
            // Allocates one empty wrapper per property. From, To, Clone and Equals all call
            // members on these wrappers, so they depend on none being null. If an allocation here
            // throws, the exception is logged and every property after it stays null.
            try
            {
                // ID is created first, so Equals can read ID.Value even on an otherwise default
                // target.
                ID = new DataPrimitif<int>();
                Name = new DataPrimitif<string>();
                Type = new DataEnum<CIPRemoteConstants.XFileBackupType, Byte>();
                WrappingFormat = new DataEnum<CIPRemoteConstants.XFileWrappingFormat, Byte>();

                // FinalCutPro
                TMName = new DataPrimitif<string>();
                WorkspaceName = new DataPrimitif<string>();

                // Direct PostGreSQL DSN_DB
                DSN_DB = new DataPrimitif<string>();
                DSN_User = new DataPrimitif<string>();
                DSN_Pwd = new DataPrimitif<string>();

                // Direct PostGreSQL XMLUnitID
                XMLUnitID = new DataPrimitif<int>();
                XMLUnitLoResID = new DataPrimitif<int>();

                // For Internet and 2Localfolder and for NLE
                Directory = new DataPrimitif<string>();
                SendAVMaterial = new DataPrimitif<bool>();

                // Only for NLE
                ExportEdlType = new DataEnum<CIPRemoteConstants.EdlExportType, Byte>();
                LoResPath = new DataPrimitif<string>();

                // PublishLink
                CdmProfileID = new DataPrimitif<int>();
                XTIPAddress1 = new DataPrimitif<string>();
                XTPort1 = new DataPrimitif<int>();
                XTIPAddress2 = new DataPrimitif<string>();
                XTPort2 = new DataPrimitif<int>();
                XTLogin = new DataPrimitif<string>();
                XTPassword = new DataPrimitif<string>();
                XTDestPage = new DataPrimitif<byte>();
                XMLMetaData = new DataPrimitif<bool>();
                XMLPath = new DataPrimitif<string>();
                KeepIDs = new DataPrimitif<bool>();
                PLExportType = new DataEnum<CIPRemoteConstants.PlExportType, Byte>();

                // FinalCutPro
                FCPXml = new DataPrimitif<bool>();
                QTMovieLocalPath = new DataPrimitif<string>();
                FCPPaddOutputToIMX50 = new DataPrimitif<byte>();
                FCPStereoMono = new DataPrimitif<byte>();
                FCPAudioBitsNumber = new DataPrimitif<byte>();

                // Braveren part
                BraverenUser = new DataPrimitif<string>();
                BraverenPassword = new DataPrimitif<string>();
                BraverenType = new DataEnum<CIPRemoteConstants.BraverenTargetType, Byte>();
                AAFFilePath = new DataPrimitif<string>();
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
        //EMA Constructor


        //BMA Constructor
        public Target(IDATarget _daObject)
            : this()
        {
            try
            {
                // Runs after the chained parameterless constructor has allocated every wrapper,
                // since each CopyFrom inside From needs a non-null local wrapper to copy into.
                From(_daObject);
            }
            catch (Exception ex)
            {

                // From already catches and logs its own exceptions, so this catch is a second
                // guard around the same call.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
        //EMA Constructor


        //BMA From
        public void From(IDATarget _daObject)
        {
            try
            {
                // A null source copies nothing: the wrappers keep whatever they held, which after
                // construction is their freshly allocated state.
                if (_daObject != null)
                {
                    // Each local wrapper copies from the source wrapper of the same setting, in
                    // declaration order. An exception at one field skips every field after it.
                    ID.CopyFrom(_daObject.ID);
                    Name.CopyFrom(_daObject.Name);
                    Type.CopyFrom(_daObject.Type);
                    WrappingFormat.CopyFrom(_daObject.WrappingFormat);

                    // FinalCutPro
                    TMName.CopyFrom(_daObject.TMName);
                    WorkspaceName.CopyFrom(_daObject.WorkspaceName);

                    // Direct PostGreSQL DSN_DB
                    DSN_DB.CopyFrom(_daObject.DSN_DB);
                    DSN_User.CopyFrom(_daObject.DSN_User);
                    DSN_Pwd.CopyFrom(_daObject.DSN_Pwd);

                    // Direct PostGreSQL XMLUnitID
                    XMLUnitID.CopyFrom(_daObject.XMLUnitID);
                    XMLUnitLoResID.CopyFrom(_daObject.XMLUnitLoResID);

                    // For Internet and 2Localfolder and for NLE
                    Directory.CopyFrom(_daObject.Directory);
                    SendAVMaterial.CopyFrom(_daObject.SendAVMaterial);

                    // Only for NLE
                    ExportEdlType.CopyFrom(_daObject.ExportEdlType);
                    LoResPath.CopyFrom(_daObject.LoResPath);

                    // PublishLink
                    CdmProfileID.CopyFrom(_daObject.CdmProfileID);
                    // The source names carry an underscore (XT_IPAddress1) while the local ones do
                    // not, so this block pairs them explicitly.
                    XTIPAddress1.CopyFrom(_daObject.XT_IPAddress1);
                    XTPort1.CopyFrom(_daObject.XT_Port1);
                    XTIPAddress2.CopyFrom(_daObject.XT_IPAddress2);
                    XTPort2.CopyFrom(_daObject.XT_Port2);
                    XTLogin.CopyFrom(_daObject.XT_Login);
                    XTPassword.CopyFrom(_daObject.XT_Password);
                    XTDestPage.CopyFrom(_daObject.XT_Dest_Page);
                    XMLMetaData.CopyFrom(_daObject.XMLMetaData);
                    XMLPath.CopyFrom(_daObject.XMLPath);
                    KeepIDs.CopyFrom(_daObject.KeepIDs);
                    PLExportType.CopyFrom(_daObject.PLExportType);

                    // FinalCutPro
                    FCPXml.CopyFrom(_daObject.FCPXml);
                    QTMovieLocalPath.CopyFrom(_daObject.QTMovieLocalPath);
                    FCPPaddOutputToIMX50.CopyFrom(_daObject.FCPPaddOutputToIMX50);
                    FCPStereoMono.CopyFrom(_daObject.FCPStereoMono);
                    FCPAudioBitsNumber.CopyFrom(_daObject.FCPAudioBitsNumber);

                    // Braveren part
                    BraverenUser.CopyFrom(_daObject.BraverenUser);
                    BraverenPassword.CopyFrom(_daObject.BraverenPassword);
                    BraverenType.CopyFrom(_daObject.BraverenType);
                    AAFFilePath.CopyFrom(_daObject.AAFFilePath);
                }
            }
            catch (Exception ex)
            {

                // Logged and swallowed: the caller gets no signal that only part of the target was
                // filled.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
        //EMA From


        //BMA To
        public IDATarget To()
        {
            // Created outside the try block, so an exception from DAFactory propagates to the
            // caller. Exceptions from the copies below are only logged.
            IDATarget _daObject = DAFactory.Instance.CreateIDATarget("To");
            try
            {
                // Copies in the reverse direction of From, field for field. The new data-access
                // object must already expose non-null wrappers for these calls to succeed.
                _daObject.ID.CopyFrom(ID);
                _daObject.Name.CopyFrom(Name);
                _daObject.Type.CopyFrom(Type);
                _daObject.WrappingFormat.CopyFrom(WrappingFormat);

                // FinalCutPro
                _daObject.TMName.CopyFrom(TMName);
                _daObject.WorkspaceName.CopyFrom(WorkspaceName);

                // Direct PostGreSQL DSN_DB
                _daObject.DSN_DB.CopyFrom(DSN_DB);
                _daObject.DSN_User.CopyFrom(DSN_User);
                _daObject.DSN_Pwd.CopyFrom(DSN_Pwd);

                // Direct PostGreSQL XMLUnitID
                _daObject.XMLUnitID.CopyFrom(XMLUnitID);
                _daObject.XMLUnitLoResID.CopyFrom(XMLUnitLoResID);

                // For Internet and 2Localfolder and for NLE
                _daObject.Directory.CopyFrom(Directory);
                _daObject.SendAVMaterial.CopyFrom(SendAVMaterial);

                // Only for NLE
                _daObject.ExportEdlType.CopyFrom(ExportEdlType);
                _daObject.LoResPath.CopyFrom(LoResPath);

                // PublishLink
                _daObject.CdmProfileID.CopyFrom(CdmProfileID);
                // The same underscore mapping as in From, reversed: local XT names feed the XT_
                // wrappers on IDATarget.
                _daObject.XT_IPAddress1.CopyFrom(XTIPAddress1);
                _daObject.XT_Port1.CopyFrom(XTPort1);
                _daObject.XT_IPAddress2.CopyFrom(XTIPAddress2);
                _daObject.XT_Port2.CopyFrom(XTPort2);
                _daObject.XT_Login.CopyFrom(XTLogin);
                _daObject.XT_Password.CopyFrom(XTPassword);
                _daObject.XT_Dest_Page.CopyFrom(XTDestPage);
                _daObject.XMLMetaData.CopyFrom(XMLMetaData);
                _daObject.XMLPath.CopyFrom(XMLPath);
                _daObject.KeepIDs.CopyFrom(KeepIDs);
                _daObject.PLExportType.CopyFrom(PLExportType);

                // FinalCutPro
                _daObject.FCPXml.CopyFrom(FCPXml);
                _daObject.QTMovieLocalPath.CopyFrom(QTMovieLocalPath);
                _daObject.FCPPaddOutputToIMX50.CopyFrom(FCPPaddOutputToIMX50);
                _daObject.FCPStereoMono.CopyFrom(FCPStereoMono);
                _daObject.FCPAudioBitsNumber.CopyFrom(FCPAudioBitsNumber);

                // Braveren part
                _daObject.BraverenUser.CopyFrom(BraverenUser);
                _daObject.BraverenPassword.CopyFrom(BraverenPassword);
                _daObject.BraverenType.CopyFrom(BraverenType);
                _daObject.AAFFilePath.CopyFrom(AAFFilePath);
            }
            catch (Exception ex)
            {

                // After a failure the partly filled IDATarget is still returned, holding the
                // fields copied before the exception plus whatever the factory gave the rest.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            // Always returns the object built by DAFactory, whether or not every copy succeeded.
            return _daObject;
        }
        //EMA To


        #region ICloneable Members

        //BMA Clone
        public object Clone()
        {
            // Created outside the try block, so a factory exception reaches the caller. The "as"
            // cast yields null if the result is not an ILogicInternalTarget. In that case the
            // first CopyFrom throws, the exception is logged, and Clone returns null.
            ILogicInternalTarget _lgObject = LogicFactoryInternal.Instance.CreateILogicTarget("Target - Clone", null) as ILogicInternalTarget;
            try
            {
                // Copies each wrapper into the new target through CopyFrom rather than handing
                // over this instance's wrappers, so the clone gets its own wrapper objects from
                // the factory.
                _lgObject.ID.CopyFrom(ID);
                _lgObject.Name.CopyFrom(Name);
                _lgObject.Type.CopyFrom(Type);
                _lgObject.WrappingFormat.CopyFrom(WrappingFormat);

                // FinalCutPro
                _lgObject.TMName.CopyFrom(TMName);
                _lgObject.WorkspaceName.CopyFrom(WorkspaceName);

                // Direct PostGreSQL DSN_DB
                _lgObject.DSN_DB.CopyFrom(DSN_DB);
                _lgObject.DSN_User.CopyFrom(DSN_User);
                _lgObject.DSN_Pwd.CopyFrom(DSN_Pwd);

                // Direct PostGreSQL XMLUnitID
                _lgObject.XMLUnitID.CopyFrom(XMLUnitID);
                _lgObject.XMLUnitLoResID.CopyFrom(XMLUnitLoResID);

                // For Internet and 2Localfolder and for NLE
                _lgObject.Directory.CopyFrom(Directory);
                _lgObject.SendAVMaterial.CopyFrom(SendAVMaterial);

                // Only for NLE
                _lgObject.ExportEdlType.CopyFrom(ExportEdlType);
                _lgObject.LoResPath.CopyFrom(LoResPath);

                // PublishLink
                _lgObject.CdmProfileID.CopyFrom(CdmProfileID);
                // Both sides here use the ILogicInternalTarget names, so no underscore mapping is
                // needed, unlike From and To.
                _lgObject.XTIPAddress1.CopyFrom(XTIPAddress1);
                _lgObject.XTPort1.CopyFrom(XTPort1);
                _lgObject.XTIPAddress2.CopyFrom(XTIPAddress2);
                _lgObject.XTPort2.CopyFrom(XTPort2);
                _lgObject.XTLogin.CopyFrom(XTLogin);
                _lgObject.XTPassword.CopyFrom(XTPassword);
                _lgObject.XTDestPage.CopyFrom(XTDestPage);
                _lgObject.XMLMetaData.CopyFrom(XMLMetaData);
                _lgObject.XMLPath.CopyFrom(XMLPath);
                _lgObject.KeepIDs.CopyFrom(KeepIDs);
                _lgObject.PLExportType.CopyFrom(PLExportType);

                // FinalCutPro
                _lgObject.FCPXml.CopyFrom(FCPXml);
                _lgObject.QTMovieLocalPath.CopyFrom(QTMovieLocalPath);
                _lgObject.FCPPaddOutputToIMX50.CopyFrom(FCPPaddOutputToIMX50);
                _lgObject.FCPStereoMono.CopyFrom(FCPStereoMono);
                _lgObject.FCPAudioBitsNumber.CopyFrom(FCPAudioBitsNumber);

                // Braveren part
                _lgObject.BraverenUser.CopyFrom(BraverenUser);
                _lgObject.BraverenPassword.CopyFrom(BraverenPassword);
                _lgObject.BraverenType.CopyFrom(BraverenType);
                _lgObject.AAFFilePath.CopyFrom(AAFFilePath);
            }
            catch (Exception ex)
            {

                // As in To, a failure part-way leaves the clone with only the fields copied so
                // far.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            // Returns the clone as object, as the ICloneable pattern expects; callers cast it back
            // to their target interface.
            return _lgObject;
        }
        //EMA Clone 

        #endregion ICloneable Members


        #region IEquatable<ILogicTarget>  Members

        //BMA Equals
        public bool Equals(ILogicTarget other)
        {
            // Stays false when other is null or when anything below throws.
            bool result = false;
            try
            {
                if (other != null)
                {
                    // The cast assumes other also implements ILogicInternalTarget; if it does not,
                    // the InvalidCastException is caught and logged, and Equals returns false.
                    // When both IDs are 0, base.Equals is System.Object's reference comparison, so
                    // two distinct new targets are unequal even with identical settings.
                    if (((ILogicInternalTarget)other).ID.Value == 0
                        && this.ID.Value == 0)
                    {
                        // if both have ID = 0 compare objects
                        result = base.Equals(other);
                    }
                    else
                    {
                        // When at least one ID is non-zero, only the IDs are compared and every
                        // other setting is ignored. Example: IDs 5 and 5 give true even if Name
                        // differs, while IDs 0 and 7 give false.
                        result = (((ILogicInternalTarget)other).ID.Value == this.ID.Value);
                    }
                }
            }
            catch (Exception ex)
            {

                // A failed comparison is logged and reported as not equal instead of propagating.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            // Returns true only from the ID match or, for two zero IDs, the same instance.
            return result;
        }
        //EMA Equals

        #endregion IEquatable<ILogicTarget>  Members
    }
}
