/*
 * Converts a playlist OSD configuration between its logic form and its data-access form. Each of
 * six channels has a global mode and a per-channel mode, and each mode is translated by the shared
 * conversion service in LogicStaticInternal. The TC flag maps to a byte, and the two
 * remaining-time settings share a single Time byte. From reads a data-access object into the
 * properties, To builds a new one from the factory, and the loading constructor runs From with
 * logging. Failures are logged under the log type rather than thrown.
 */
using System;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Infrastructure;

using TORBETOR.IPDirector.Logic.LogicUserManager;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class PLOSDConfig : ILogicPLOSDConfigInternal
    {
        #region Sub Objects
        /// <summary>
        /// Global and per-channel modes use separate enum types and separate converters, so each
        /// added channel needs both properties and a matching line for each in From and To.
        /// </summary>
        public LogicGlobalOSDMode   Chan1GlobalMode { set; get; }
        public LogicGlobalOSDMode   Chan2GlobalMode { set; get; }
        public LogicGlobalOSDMode   Chan3GlobalMode { set; get; }
        public LogicGlobalOSDMode   Chan4GlobalMode { set; get; }
        public LogicGlobalOSDMode   Chan5GlobalMode { set; get; }
        public LogicGlobalOSDMode   Chan6GlobalMode { set; get; }
        public LogicPLOSDMode       Chan1Mode       { set; get; }
        public LogicPLOSDMode       Chan2Mode       { set; get; }
        public LogicPLOSDMode       Chan3Mode       { set; get; }
        public LogicPLOSDMode       Chan4Mode       { set; get; }
        public LogicPLOSDMode       Chan5Mode       { set; get; }
        public LogicPLOSDMode       Chan6Mode       { set; get; }
        public bool                 TC              { set; get; }
        public LogicPLOSDClipInfo   Info            { set; get; }
        /// <summary>
        /// TimeTransition and TimePlaylistElement have no fields of their own in the data-access
        /// object; both are packed into its Time value.
        /// </summary>
        public LogicPLOSDDisplayRemainingTime       TimeTransition      { set; get; }
        public LogicPLOSDDisplayRemainingTime       TimePlaylistElement { set; get; }

        #endregion

        #region Attribute
        protected string m_LogType = "LogicData";
        #endregion

        #region Constructors
        /// <summary>
        /// Leaves every property at its type default: the zero-valued member for each enum, and
        /// false for TC.
        /// </summary>
        public PLOSDConfig()
        {
        }
        /// <summary>
        /// From already catches and logs, so this constructor finishes even when reading the source
        /// fails, and fields not yet converted keep their defaults.
        /// </summary>
        public PLOSDConfig( IDAPLOSDConfig _config )
        {
            try
            {
                From( _config );
            }
            catch ( Exception  _ex )
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }
        }
        public void From(IDAPLOSDConfig _obj)
        {
            try
            {
                // Conversions run in order, so if one throws, the properties above it hold new
                // values and those below keep their previous ones.
                Chan1GlobalMode     = LogicStaticInternal.Instance.UserManagerEnumConversionStatic.ConvertDAGlobalOSDMode(_obj.Chan1GlobalMode.Value);
                Chan2GlobalMode     = LogicStaticInternal.Instance.UserManagerEnumConversionStatic.ConvertDAGlobalOSDMode(_obj.Chan2GlobalMode.Value);
                Chan3GlobalMode     = LogicStaticInternal.Instance.UserManagerEnumConversionStatic.ConvertDAGlobalOSDMode(_obj.Chan3GlobalMode.Value);
                Chan4GlobalMode     = LogicStaticInternal.Instance.UserManagerEnumConversionStatic.ConvertDAGlobalOSDMode(_obj.Chan4GlobalMode.Value);
                Chan5GlobalMode     = LogicStaticInternal.Instance.UserManagerEnumConversionStatic.ConvertDAGlobalOSDMode(_obj.Chan5GlobalMode.Value);
                Chan6GlobalMode     = LogicStaticInternal.Instance.UserManagerEnumConversionStatic.ConvertDAGlobalOSDMode(_obj.Chan6GlobalMode.Value);
                Chan1Mode           = LogicStaticInternal.Instance.UserManagerEnumConversionStatic.ConvertDAPLOSDMode(_obj.Chan1Mode.Value);
                Chan2Mode           = LogicStaticInternal.Instance.UserManagerEnumConversionStatic.ConvertDAPLOSDMode(_obj.Chan2Mode.Value);
                Chan3Mode           = LogicStaticInternal.Instance.UserManagerEnumConversionStatic.ConvertDAPLOSDMode(_obj.Chan3Mode.Value);
                Chan4Mode           = LogicStaticInternal.Instance.UserManagerEnumConversionStatic.ConvertDAPLOSDMode(_obj.Chan4Mode.Value);
                Chan5Mode           = LogicStaticInternal.Instance.UserManagerEnumConversionStatic.ConvertDAPLOSDMode(_obj.Chan5Mode.Value);
                Chan6Mode           = LogicStaticInternal.Instance.UserManagerEnumConversionStatic.ConvertDAPLOSDMode(_obj.Chan6Mode.Value);
                // Only a byte of exactly 1 sets TC; 0, 2 or any other value clears it.
                TC                  = _obj.TC.Value == 1;
                Info                = LogicStaticInternal.Instance.UserManagerEnumConversionStatic.ConvertDAPLOSDClipInfo(_obj.Info.Value);
                // Both remaining-time settings are read from the same Time byte, and each
                // converter receives the whole byte.
                TimeTransition      = LogicStaticInternal.Instance.UserManagerEnumConversionStatic.ConvertDAPLOSDDisplayRemainingTimeTransition(_obj.Time.Value);
                TimePlaylistElement = LogicStaticInternal.Instance.UserManagerEnumConversionStatic.ConvertDAPLOSDDisplayRemainingTimePlaylistElement(_obj.Time.Value);
            }
            catch ( Exception _ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }
        }
        public IDAPLOSDConfig To()
        {
            // The object is created before the try so it can be returned even when a conversion
            // fails part way through.
            IDAPLOSDConfig l_object = DAFactory.Instance.CreateIDAPLOSDConfig(m_LogType);
            try
            {
                // Each mode goes back through the logic-to-data-access converter that pairs with
                // the one used in From.
                l_object.Chan1GlobalMode.Value  = LogicStaticInternal.Instance.UserManagerEnumConversionStatic.ConvertLogicGlobalOSDMode(Chan1GlobalMode);
                l_object.Chan2GlobalMode.Value  = LogicStaticInternal.Instance.UserManagerEnumConversionStatic.ConvertLogicGlobalOSDMode(Chan2GlobalMode);
                l_object.Chan3GlobalMode.Value  = LogicStaticInternal.Instance.UserManagerEnumConversionStatic.ConvertLogicGlobalOSDMode(Chan3GlobalMode);
                l_object.Chan4GlobalMode.Value  = LogicStaticInternal.Instance.UserManagerEnumConversionStatic.ConvertLogicGlobalOSDMode(Chan4GlobalMode);
                l_object.Chan5GlobalMode.Value  = LogicStaticInternal.Instance.UserManagerEnumConversionStatic.ConvertLogicGlobalOSDMode(Chan5GlobalMode);
                l_object.Chan6GlobalMode.Value  = LogicStaticInternal.Instance.UserManagerEnumConversionStatic.ConvertLogicGlobalOSDMode(Chan6GlobalMode);
                l_object.Chan1Mode.Value        = LogicStaticInternal.Instance.UserManagerEnumConversionStatic.ConvertLogicPLOSDMode(Chan1Mode);
                l_object.Chan2Mode.Value        = LogicStaticInternal.Instance.UserManagerEnumConversionStatic.ConvertLogicPLOSDMode(Chan2Mode);
                l_object.Chan3Mode.Value        = LogicStaticInternal.Instance.UserManagerEnumConversionStatic.ConvertLogicPLOSDMode(Chan3Mode);
                l_object.Chan4Mode.Value        = LogicStaticInternal.Instance.UserManagerEnumConversionStatic.ConvertLogicPLOSDMode(Chan4Mode);
                l_object.Chan5Mode.Value        = LogicStaticInternal.Instance.UserManagerEnumConversionStatic.ConvertLogicPLOSDMode(Chan5Mode);
                l_object.Chan6Mode.Value        = LogicStaticInternal.Instance.UserManagerEnumConversionStatic.ConvertLogicPLOSDMode(Chan6Mode);
                // true is written as 1 and false as 0, the pair that From tests for.
                l_object.TC.Value               = TC == true ? (byte)1 : (byte)0;
                l_object.Info.Value             = LogicStaticInternal.Instance.UserManagerEnumConversionStatic.ConvertLogicPLOSDClipInfo(Info);
                byte l_iTransition              = LogicStaticInternal.Instance.UserManagerEnumConversionStatic.ConvertLogicPLOSDDisplayRemainingTimeTransition(TimeTransition);
                byte l_iElement                 = LogicStaticInternal.Instance.UserManagerEnumConversionStatic.ConvertLogicPLOSDDisplayRemainingTimePlaylistElement(TimePlaylistElement);
                // The two converted bytes are merged with bitwise OR, so a bit set in either one
                // is set in Time; for example, 1 and 2 give 3. From later passes this merged byte
                // to both converters.
                l_object.Time.Value             = (byte)(l_iTransition|l_iElement);
            }
            catch ( Exception _ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }
            // After a failed conversion, the fields past the failing line remain as the factory
            // created them, and the object is returned regardless.
            return l_object;
        }
        #endregion
    }
}
