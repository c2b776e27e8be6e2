/*
 * Keeps one user's macro commands in memory, keyed by command number, and moves them to and from
 * the MacroCommande table as XML text. The constructor loads every row for the user. Each row's
 * ActionType byte picks which Ipd class the XMLCommande text is deserialized into, and rows with a
 * null or unhandled action type are skipped. Callers then edit the dictionary through
 * AddCommandeToDictionnary, RemoveCommande or the CommandesDico property, and nothing reaches the
 * database until SaveDicoInDB deletes the user's rows and reinserts each entry inside one
 * transaction. Utilities does the UTF-8 string/byte conversions on both paths, and an IpdTag
 * parameter value is base64 in the stored XML but plain text in memory.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using RenlaNix;
using CIpRemoteDb;
using CLog = Log.CLog;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.IO;
using System.Xml;
using IpdDataObject;
using TimeLineObjects;

namespace MacroCommandes
{
    /// <summary>
    /// Holds one user's macro commands; an instance is filled from the database as soon as it is
    /// constructed, and changes stay in memory until SaveDicoInDB is called.
    /// </summary>
    [Serializable]
    public class UserMacroCommandes
    {
        private Int32 m_UserID;
        /// <summary>
        /// Exposes the same dictionary the load and save methods use, so assigning a new one
        /// replaces what SaveDicoInDB will write. Values that are not one of the eight Ipd classes
        /// handled in SaveDicoInDB are skipped there and so disappear from the table after a save.
        /// </summary>
        public Dictionary<Int32, Object> CommandesDico { get { return m_CommandesDico; } set { m_CommandesDico = value; } }

        /// <summary>
        /// Key is the NumCommande column, value is the deserialized Ipd object for that row.
        /// </summary>
        private Dictionary<Int32, Object> m_CommandesDico;

        /// <summary>
        /// Log category passed to every CIpRemoteDb constructor and CLog call in this class.
        /// </summary>
        private Int32 m_LogType = 154;
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="_UserID"></param>
        public UserMacroCommandes(Int32 _UserID)
        {
            // Stored before loading because LoadCommandes filters its query on this id.
            m_UserID = _UserID;
            // Must exist before LoadCommandes runs, since that method starts by clearing it.
            m_CommandesDico = new Dictionary<Int32, object>();
            // Any load error is logged inside LoadCommandes, so construction never fails because
            // of the database; the dictionary may then be empty or only partly filled.
            LoadCommandes();
        }

        /// <summary>
        /// Reads NumCommande, ActionType and XMLCommande for the user, deserializes each row into
        /// the class matching its action type, fixes up tag and time-code fields, and adds the
        /// result under its command number. Any exception stops the loop and is logged; entries
        /// added before it remain in the dictionary.
        /// </summary>
        private void LoadCommandes()
        {
            CIpRemoteDb.CIpRemoteDb l_Db = null;
            SqlDataReader l_SqlReader = null;
            try
            {
                // Clearing first means a reload replaces the contents rather than merging into
                // them.
                m_CommandesDico.Clear();
                object l_newCommande;
                // Reset for every row so a skipped row does not affect the next one.
                bool mustAdd = true;
                l_Db = new CIpRemoteDb.CIpRemoteDb("LoadCommandes", m_LogType);
                string l_Query = "Select NumCommande, ActionType, XMLCommande from MacroCommande where UserID = @1";
                // If the select does not return OK, nothing is read and the dictionary stays
                // empty.
                if (l_Db.Select(ref l_SqlReader, l_Query, m_UserID) == TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode.OK)
                {
                    while (l_SqlReader.Read())
                    {
                        mustAdd = true;
                        // Rows with a null ActionType are ignored entirely.
                        if (!l_SqlReader.IsDBNull(1))
                        {
                            // The column is read as a byte and cast to the action-type enum, so
                            // the stored number must match an enum value to be recognized below.
                            CIPRemoteConstants.MacroCommandeActionType l_ActionType = (CIPRemoteConstants.MacroCommandeActionType)l_SqlReader.GetByte(1);
                            // Every case that keeps mustAdd true assigns the real serializer; this
                            // one is never used to deserialize.
                            XmlSerializer l_xmlSer = new XmlSerializer(typeof(int));
                            // This switch mirrors the type chain in SaveDicoInDB; a new command
                            // class must be added to both or it will not round-trip.
                            switch (l_ActionType)
                            {
                                case CIPRemoteConstants.MacroCommandeActionType.DEFAULT_TRANSITION:
                                    l_xmlSer = new XmlSerializer(typeof(IpdDefaultTransition));
                                    break;
                                case CIPRemoteConstants.MacroCommandeActionType.EFFECT:
                                    l_xmlSer = new XmlSerializer(typeof(IpdEffects));
                                    break;
                                case CIPRemoteConstants.MacroCommandeActionType.STARTMODE:
                                    l_xmlSer = new XmlSerializer(typeof(IpdStartMode));
                                    break;
                                case CIPRemoteConstants.MacroCommandeActionType.TAG:
                                    l_xmlSer = new XmlSerializer(typeof(IpdTag));
                                    break;
                                case CIPRemoteConstants.MacroCommandeActionType.REPLACE:
                                    l_xmlSer = new XmlSerializer(typeof(IpdReplace));
                                    break;
                                case CIPRemoteConstants.MacroCommandeActionType.TIMELINE_EFFECT:
                                    l_xmlSer = new XmlSerializer(typeof(IpdTimelineEffects));
                                    break;
                                case CIPRemoteConstants.MacroCommandeActionType.TIMELINE_GPI:
                                    l_xmlSer = new XmlSerializer(typeof(IpdTimelineGPI));
                                    break;
                                case CIPRemoteConstants.MacroCommandeActionType.TIMELINE_FREEZE:
                                    l_xmlSer = new XmlSerializer(typeof(IpdFreeze));
                                    break;
                                // An action type with no class here is dropped silently rather
                                // than raising an error.
                                default:
                                    mustAdd = false;
                                    break;
                            }
                            if (mustAdd)
                            {
                                // The XML text is turned into UTF-8 bytes and read from the start
                                // of the stream. A null XMLCommande makes GetString throw, which
                                // ends loading for all remaining rows.
                                MemoryStream l_StmAct = new MemoryStream(Utilities.StringToUTF8ByteArray(l_SqlReader.GetString(2)));
                                XmlTextWriter writer = new XmlTextWriter(l_StmAct, Encoding.UTF8);
                                // The result's runtime type is the class chosen by the switch,
                                // which the type checks below rely on.
                                l_newCommande = l_xmlSer.Deserialize(l_StmAct);
                                // Undoes the encoding done in SaveDicoInDB: only tags whose
                                // MacroType is not 0 were stored in base64. For example a stored
                                // value "QUJD" becomes "ABC" in memory. A MacroType of 0 is not
                                // one of the named members, and its tags keep their value as
                                // stored.
                                if (l_newCommande is IpdTag && (int)((IpdTag)l_newCommande).MacroType != 0)
                                {
                                    // XTtag.Param.Value needs to be decodedfrom base64 to actual string
                                    PlaylistTag l_XtTag = ((IpdTag)l_newCommande).XTTag;
                                    // A value that is not valid base64 throws FormatException
                                    // here, which stops loading and is logged.
                                    byte[] bytes = Convert.FromBase64String(l_XtTag.Param.Value);
                                    string paramValueDecoded = Utilities.UTF8ByteArrayToString(bytes);
                                    l_XtTag.Param.Value = paramValueDecoded;

                                }
                                else if (l_newCommande is IpdStartMode)
                                {
                                    // The deserialized time code is replaced by a new one built by
                                    // SetUnits from its Units alone, so only Units is carried from
                                    // the stored XML. A missing StartModeTC makes this line throw
                                    // and stops loading.
                                    TimeCode l_tc = new TimeCode();
                                    l_tc.SetUnits(((IpdStartMode)l_newCommande).StartModeTC.Units);
                                    ((IpdStartMode)l_newCommande).StartModeTC = l_tc;
                                }
                                else if (l_newCommande is IpdReplace)
                                {
                                    // Pre-roll and post-roll each get their own new TimeCode
                                    // rebuilt from Units, the same treatment as StartModeTC above.
                                    TimeCode l_tc = new TimeCode();
                                    l_tc.SetUnits(((IpdReplace)l_newCommande).PreRollDuration.Units);
                                    ((IpdReplace)l_newCommande).PreRollDuration = l_tc;
                                    l_tc = new TimeCode();
                                    l_tc.SetUnits(((IpdReplace)l_newCommande).PostRollDuration.Units);
                                    ((IpdReplace)l_newCommande).PostRollDuration = l_tc;
                                }

                                // Dictionary.Add throws on a repeated NumCommande, so a duplicate
                                // row ends loading at that point and the rest are not read.
                                m_CommandesDico.Add(l_SqlReader.GetInt32(0), l_newCommande);
                            }
                        }
                    }
                    // Closed and nulled here so the finally block does not close it a second time.
                    l_SqlReader.Close();
                    l_SqlReader = null;
                }
            }
            catch (Exception e)
            {
                // The exception is logged and swallowed; the caller cannot tell a failed load from
                // an empty one.
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                // Cleanup runs on success and failure alike; errors during cleanup are only
                // logged.
                try
                {
                    if (l_SqlReader != null)
                    {
                        l_SqlReader.Close();
                        l_SqlReader = null;
                    }
                    if (l_Db != null)
                    {
                        // Releases the database object created at the start of this method.
                        l_Db.Destroy();
                        l_Db = null;
                    }
                }
                catch (Exception e)
                {
                    // Log the exception.
                    CLog.Log.AddException(m_LogType, e);
                }
            }
        }

        /// <summary>
        /// Adds or modifies the commande selected to the macro memory.
        /// </summary>
        /// <param name="_numCommande"></param>
        /// <param name="Commande"></param>
        public void AddCommandeToDictionnary(Int32 _numCommande, Object Commande)
        {
            // Inserts or overwrites the entry for this number in memory only; the table is not
            // touched until SaveDicoInDB.
            try
            {
                Object l_Object = null;
                // When the number exists its value is replaced; otherwise a new entry is added.
                // Either way the dictionary ends up with exactly one entry for the number.
                if (m_CommandesDico.TryGetValue(_numCommande, out l_Object))
                {
                    m_CommandesDico[_numCommande] = Commande;
                }
                else
                {
                    m_CommandesDico.Add(_numCommande, Commande);
                }
            }
            catch (Exception e)
            {
                // Log the exception.
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Removes a commande from the macro memory
        /// </summary>
        /// <param name="_numCommand"></param>
        public void RemoveCommande(Int32 _numCommand)
        {
            // Deletes the entry from memory only; a number that is not present leaves the
            // dictionary unchanged.
            try
            {
                Object l_Object = null;
                if (m_CommandesDico.TryGetValue(_numCommand, out l_Object))
                {
                    m_CommandesDico.Remove(_numCommand);
                }
            }
            catch (Exception e)
            {
                // Log the exception.
                CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Saves the macro commandes dictionnary to the database.
        /// </summary>
        /// <returns></returns>
        public bool SaveDicoInDB()
        {
            // Stays false unless the delete succeeds; from then on it is true unless an insert or
            // an exception turns it false.
            bool result = false;
            CIpRemoteDb.CIpRemoteDb l_Db = null;
            SqlDataReader l_SqlReader = null;
            Int32 l_Out = -1;
            try
            {
                // Opens a connection
                XmlSerializer l_xmlSer = new XmlSerializer(typeof(Int32));
                l_Db = new CIpRemoteDb.CIpRemoteDb("SaveDicoInDB",m_LogType);
                // The delete and all inserts share this transaction, so a failed insert or an
                // exception rolls back to the user's previous rows instead of leaving them half
                // rewritten.
                l_Db.BeginTransaction(System.Data.IsolationLevel.ReadCommitted);
                // First we erase the list of commandes for this user.
                string l_Query = "delete from MacroCommande where UserID = @1";
                // If the delete is not OK, no rows are inserted, the transaction is still
                // committed below and the method returns false.
                if (l_Db.Delete(out l_Out, l_Query, m_UserID) == TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode.OK)
                {
                    // Then we rewrite the commandes in memory
                    string l_Filename = "";
                    // Set before the loop so an empty dictionary counts as success: all of the
                    // user's rows are deleted, none are inserted, and true is returned.
                    result = true;
                    // Each key is written as the NumCommande column of its row.
                    foreach (Int32 num in m_CommandesDico.Keys)
                    {
                        object l_Commande = m_CommandesDico[num];
                        CIPRemoteConstants.MacroCommandeActionType l_ActionType;
                        // Maps the object's class to the action-type value stored alongside it;
                        // this must stay in step with the switch in LoadCommandes so that load
                        // picks the same class back.
                        if (l_Commande is IpdTag)
                        {
                            l_ActionType = CIPRemoteConstants.MacroCommandeActionType.TAG;
                            l_xmlSer = new XmlSerializer(typeof(IpdTag));
                        }
                        else if (l_Commande is IpdStartMode)
                        {
                            l_ActionType = CIPRemoteConstants.MacroCommandeActionType.STARTMODE;
                            l_xmlSer = new XmlSerializer(typeof(IpdStartMode));
                        }
                        else if (l_Commande is IpdEffects)
                        {
                            l_ActionType = CIPRemoteConstants.MacroCommandeActionType.EFFECT;
                            l_xmlSer = new XmlSerializer(typeof(IpdEffects));
                        }
                        else if (l_Commande is IpdDefaultTransition)
                        {
                            l_ActionType = CIPRemoteConstants.MacroCommandeActionType.DEFAULT_TRANSITION;
                            l_xmlSer = new XmlSerializer(typeof(IpdDefaultTransition));
                        }
                        else if (l_Commande is IpdReplace)
                        {
                            l_ActionType = CIPRemoteConstants.MacroCommandeActionType.REPLACE;
                            l_xmlSer = new XmlSerializer(typeof(IpdReplace));
                        }
                        else if (l_Commande is IpdTimelineEffects)
                        {
                            l_ActionType = CIPRemoteConstants.MacroCommandeActionType.TIMELINE_EFFECT;
                            l_xmlSer = new XmlSerializer(typeof(IpdTimelineEffects));
                        }
                        else if (l_Commande is IpdTimelineGPI)
                        {
                            l_ActionType = CIPRemoteConstants.MacroCommandeActionType.TIMELINE_GPI;
                            l_xmlSer = new XmlSerializer(typeof(IpdTimelineGPI));
                        }
                        else if (l_Commande is IpdFreeze)
                        {
                            l_ActionType = CIPRemoteConstants.MacroCommandeActionType.TIMELINE_FREEZE;
                            l_xmlSer = new XmlSerializer(typeof(IpdFreeze));
                        }
                        else
                        {
                            // Should never reach this point
                            continue;
                        }
                        // A fresh stream and writer per entry keep each command's XML separate.
                        MemoryStream outStream = new MemoryStream();
                        XmlTextWriter writer = new XmlTextWriter(outStream, Encoding.UTF8);
                        PlaylistTag l_EncodedTag = null;
                        string l_PlainParamValue = null;
                        // Tags with a MacroType other than 0 have their parameter value stored as
                        // base64 of its UTF-8 bytes, e.g. "ABC" is written as "QUJD";
                        // LoadCommandes decodes it back.
                        if (l_Commande is IpdTag && (int)((IpdTag)l_Commande).MacroType != 0)
                        {
                            // XTtag.Param.Value needs to be encoded to base64
                            PlaylistTag l_XtTag = ((IpdTag)l_Commande).XTTag;
                            // This encoding must happen before Serialize so that the XML carries
                            // the base64 text. The plain value is put back on the object held in
                            // the dictionary once Serialize returns.
                            l_EncodedTag = l_XtTag;
                            // Kept so the dictionary's object can be put back to plain text after
                            // serializing.
                            l_PlainParamValue = l_XtTag.Param.Value;
                            l_XtTag.Param.Value = Convert.ToBase64String(Utilities.StringToUTF8ByteArray(l_XtTag.Param.Value));

                        }
                        // The finally restores the plain value even if Serialize throws, so the
                        // in-memory tag is never left holding the base64 form.
                        try
                        {
                            l_xmlSer.Serialize(writer, l_Commande);
                        }
                        finally
                        {
                            if (l_EncodedTag != null)
                            {
                                l_EncodedTag.Param.Value = l_PlainParamValue;
                            }
                        }
                        // The writer's base stream is the same memory stream; its bytes are
                        // decoded back to a string for the XMLCommande column.
                        outStream = (MemoryStream)writer.BaseStream;
                        l_Filename = Utilities.UTF8ByteArrayToString(outStream.ToArray());
                        // Writes down these texts.
                        string l_QueryInsert = "Insert into MacroCommande (UserID, NumCommande, ActionType, XMLCommande)  Values (@1,@2,@3,@4)";
                        // A failed insert rolls back the delete and every earlier insert and
                        // returns false at once; the finally block still destroys the database
                        // object.
                        if (l_Db.Insert(out l_Out, l_QueryInsert, m_UserID, num, l_ActionType, l_Filename) != TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode.OK)
                        {
                            l_Db.RollBackTransaction();
                            return false;
                        }
                        else
                        {
                            result = true;
                        }
                    }
                }
                // Reached after all inserts succeed, and also when the delete failed and nothing
                // was inserted.
                l_Db.CommitTransaction();
            }
            catch (Exception e)
            {
                // Log the exception.
                CLog.Log.AddException(m_LogType, e);
                // Any exception, including one from serialization, makes the save report failure.
                result = false;
                // Roll Back Transaction
                if (l_Db != null)
                {
                    // Rolls back so the user's previous rows remain as they were before this call.
                    l_Db.RollBackTransaction();
                }
            }
            finally
            {
                // Cleanup runs on every exit path, including the early return after a failed
                // insert.
                try
                {
                    if (l_SqlReader != null)
                    {
                        l_SqlReader.Close();
                        l_SqlReader = null;
                    }
                    if (l_Db != null)
                    {
                        // Releases the database object whether the transaction was committed or
                        // rolled back.
                        l_Db.Destroy();
                        l_Db = null;
                    }
                }
                catch (Exception e)
                {
                    // Log the exception.
                    CLog.Log.AddException(m_LogType, e);
                    // Roll Back Transaction
                    l_Db.RollBackTransaction();
                }
            }
            // True when the delete and every insert succeeded and the commit ran without throwing.
            return result;
        }


        /// <summary>
        /// Kind of macro held by IpdTag and the timeline and replace classes. Only IpdTag's value
        /// is consulted here: any value other than 0 means its parameter is base64-encoded in
        /// storage. A field of this type defaults to 0, which is not a named member.
        /// </summary>
        public enum MacroType
        {
            Playlist = 10,
            Timeline = 20
        }
    }
    /// <summary>
    /// Serialized Objects.
    /// </summary>
    /// 
    [System.Serializable]
    [XmlInclude(typeof(PlaylistTag))]
    public class IpdTag
    {
        /// <summary>
        /// The wrapped tag; when MacroType is not 0, its Param.Value is plain text in memory and
        /// base64 in the stored XML, converted by LoadCommandes and SaveDicoInDB.
        /// </summary>
        private PlaylistTag m_XTTag;

        public PlaylistTag XTTag
        {
            get
            {
                return m_XTTag;
            }
            set
            {
                m_XTTag = value;
            }
        }

        /// <summary>
        /// Decides whether the tag's parameter value goes through base64 on save and load.
        /// </summary>
        private UserMacroCommandes.MacroType m_macroType;
        public UserMacroCommandes.MacroType MacroType
        {
            get { return m_macroType; }
            set { m_macroType = value; }
        }

    }

    /// <summary>
    /// Stored with the EFFECT action type; every public property below is written to and read from
    /// the XML by XmlSerializer.
    /// </summary>
    [System.Serializable]
    public class IpdEffects
    {
        #region Fields
        private String m_Comment;
        private CIPRemoteConstants.VideoFX m_VideoFX;
        private CIPRemoteConstants.AudioFX m_AudioFx;
        private int m_VideoFxDuration;
        private int m_AudioFxDuration;
        #endregion
        #region Properties
        public String Comment
        {
            get
            {
                return m_Comment;
            }
            set
            {
                m_Comment = value;
            }
        }
        public CIPRemoteConstants.VideoFX VideoFX
        {
            get
            {
                return m_VideoFX;
            }
            set
            {
                m_VideoFX = value;
            }
        }
        public CIPRemoteConstants.AudioFX AudioFx
        {
            get
            {
                return m_AudioFx;
            }
            set
            {
                m_AudioFx = value;
            }
        }
        public int VideoFxDuration
        {
            get
            {
                return m_VideoFxDuration;
            }
            set
            {
                m_VideoFxDuration = value;
            }
        }
        public int AudioFxDuration
        {
            get
            {
                return m_AudioFxDuration;
            }
            set
            {
                m_AudioFxDuration = value;
            }
        }

        private UserMacroCommandes.MacroType m_macroType;
        public UserMacroCommandes.MacroType MacroType 
        {
            get { return m_macroType; }
            set { m_macroType = value; }
        }
        #endregion
    }
    /// <summary>
    /// Stored with the TIMELINE_EFFECT action type. Unlike IpdStartMode and IpdReplace, its
    /// TimeCode is used as deserialized, without being rebuilt on load.
    /// </summary>
    [System.Serializable]
    public class IpdTimelineEffects
    {
        #region Fields
        private String m_Comment;
        private TimeLineConstants.VideoEffect m_VideoFX;
        private TimeCode m_VideoFxDuration;
        private TimeLineConstants.EffectPosition m_EffectPosition;
        private int m_GPINumLeft;
        private TimeLineConstants.GPIType m_GPITypeLeft;
        private int m_GPINumRight;
        private TimeLineConstants.GPIType m_GPITypeRight;
        /// <summary>
        /// Backs PulseDurationLeft; this and pulseDurationRight are the only fields here without
        /// the m_ prefix.
        /// </summary>
        private int pulseDurationLeft;
        private int pulseDurationRight;
        /// <summary>
        /// Not initialized here, so it stays null until a caller or the deserializer sets it.
        /// </summary>
        private List<int> m_selectedTracks;
        /// <summary>
        /// Defaults to false for new objects and for XML that does not carry this property.
        /// </summary>
        private bool m_ApplyBetweenMarks = false;
        private bool m_Overwrite;
        private int m_GPIAdvance;
        /// <summary>
        /// Kept with the command but not read by the load or save code in this class.
        /// </summary>
        private UserMacroCommandes.MacroType m_macroType;
        #endregion
        #region Properties
        public String Comment
        {
            get
            {
                return m_Comment;
            }
            set
            {
                m_Comment = value;
            }
        }
        public TimeLineConstants.VideoEffect VideoFX
        {
            get
            {
                return m_VideoFX;
            }
            set
            {
                m_VideoFX = value;
            }
        }
        public TimeCode VideoFxDuration
        {
            get
            {
                return m_VideoFxDuration;
            }
            set
            {
                m_VideoFxDuration = value;
            }
        }
        public TimeLineConstants.EffectPosition EffectPosition
        {
            get
            {
                return m_EffectPosition;
            }
            set
            {
                m_EffectPosition = value;
            }
        }
        public int GPINumLeft
        {
            get
            {
                return m_GPINumLeft;
            }
            set
            {
                m_GPINumLeft = value;
            }
        }
        public TimeLineConstants.GPIType GPITypeLeft
        {
            get
            {
                return m_GPITypeLeft;
            }
            set
            {
                m_GPITypeLeft = value;
            }
        }
        public int GPINumRight
        {
            get
            {
                return m_GPINumRight;
            }
            set
            {
                m_GPINumRight = value;
            }
        }
        public TimeLineConstants.GPIType GPITypeRight
        {
            get
            {
                return m_GPITypeRight;
            }
            set
            {
                m_GPITypeRight = value;
            }
        }
        public int PulseDurationLeft
        {
            get
            {
                return pulseDurationLeft;
            }
            set
            {
                pulseDurationLeft = value;
            }
        }
        public int PulseDurationRight
        {
            get
            {
                return pulseDurationRight;
            }
            set
            {
                pulseDurationRight = value;
            }
        }
       
        public List<int> SelectedTracks
        {
            get
            {
                return m_selectedTracks;
            }
            set
            {
                m_selectedTracks = value;
            }
        }
        public bool ApplyBetweenMarks
        {
            get
            {
                return m_ApplyBetweenMarks;
            }
            set
            {
                m_ApplyBetweenMarks = value;
            }
        }
        public bool Overwrite
        {
            get
            {
                return m_Overwrite;
            }
            set
            {
                m_Overwrite = value;
            }
        }
        public UserMacroCommandes.MacroType MacroType
        {
            get { return m_macroType; }
            set { m_macroType = value; }
        }
        public int GPIAdvance
        {
            get { return m_GPIAdvance; }
            set { m_GPIAdvance = value; }
        }
        #endregion
    }
    /// <summary>
    /// Stored with the STARTMODE action type; its StartModeTC is rebuilt from Units after every
    /// load.
    /// </summary>
    [System.Serializable]
    public class IpdStartMode
    {
        #region Fields
        private String m_Comment;
        private CIPRemoteConstants.ElemPlsStillMode m_StillMode;
        private CIPRemoteConstants.ElemPlsStartMode m_StartMode;
        private int m_TransitionTimer;

        // Start Mode Time Code.
        private TimeCode m_StartModeTC;
        #endregion
        #region Properties
        public String Comment
        {
            get
            {
                return m_Comment;
            }
            set
            {
                m_Comment = value;
            }
        }
        public CIPRemoteConstants.ElemPlsStillMode StillMode
        {
            get
            {
                return m_StillMode;
            }
            set
            {
                m_StillMode = value;
            }
        }
        public CIPRemoteConstants.ElemPlsStartMode StartMode
        {
            get
            {
                return m_StartMode;
            }
            set
            {
                m_StartMode = value;
            }
        }
        public int TransitionTimer
        {
            get
            {
                return m_TransitionTimer;
            }
            set
            {
                m_TransitionTimer = value;
            }
        }
        public TimeCode StartModeTC
        {
            get
            {
                return m_StartModeTC;
            }
            set
            {
                m_StartModeTC = value;
            }
        }
        #endregion
    }
    /// <summary>
    /// Stored with the DEFAULT_TRANSITION action type; apart from Comment its only member is a
    /// public field, which XmlSerializer also writes and reads.
    /// </summary>
    [System.Serializable]
    public class IpdDefaultTransition
    {
        #region Fields
        private String m_Comment;
        public FieldDBNameAttribute FieldDBNameAttribute;
        #endregion

        #region Properties
        public String Comment
        {
            get
            {
                return m_Comment;
            }
            set
            {
                m_Comment = value;
            }
        }
        #endregion

    }

    /// <summary>
    /// Stored with the TIMELINE_FREEZE action type; Duration and FieldIn are unsigned, so they
    /// cannot hold negative values.
    /// </summary>
    [System.Serializable]
    public class IpdFreeze
    {
        #region Fields
        private String m_Comment;
        private CIPRemoteConstants.ElemFreezeMode m_freezeType;
        private CIPRemoteConstants.InsertMode m_insertMode;
        private UInt32 m_duration;
        private UInt32 m_fieldIn;
        private CIPRemoteConstants.MacroCommandeLinkType m_linkTo;
        #endregion
        #region Properties
        public String Comment
        {
            get
            {
                return m_Comment;
            }
            set
            {
                m_Comment = value;
            }
        }
        public CIPRemoteConstants.ElemFreezeMode FreezeType
        {
            get
            {
                return m_freezeType;
            }
            set
            {
                m_freezeType = value;
            }
        }
        public CIPRemoteConstants.InsertMode InsertMode
        {
            get
            {
                return m_insertMode;
            }
            set
            {
                m_insertMode = value;
            }
        }
        public UInt32 Duration
        {
            get
            {
                return m_duration;
            }
            set
            {
                m_duration = value;
            }
        }
        public UInt32 FieldIn
        {
            get
            {
                return m_fieldIn;
            }
            set
            {
                m_fieldIn = value;
            }
        }
        public CIPRemoteConstants.MacroCommandeLinkType LinkTo
        {
            get
            {
                return m_linkTo;
            }
            set
            {
                m_linkTo = value;
            }
        }

        #endregion
    }
    /// <summary>
    /// Stored with the REPLACE action type; pre-roll and post-roll are rebuilt from their Units
    /// after loading, and the byte-array swap matrices are written as base64 text by XmlSerializer.
    /// </summary>
    [System.Serializable]
    public class IpdReplace
    {
        #region Fields

        private String m_Comment;
        private UserMacroCommandes.MacroType m_macroType;
        /// <summary>
        /// Both roll durations must be present in the stored XML; LoadCommandes reads their Units
        /// and would throw on a missing one.
        /// </summary>
        private TimeCode m_PostRollDuration;
        private TimeCode m_PreRollDuration;
        private Int32 m_AudioDelay;
        private Int32 m_VideoDelay;
        private Int32 m_NumGPIIn;
        private Int32 m_NumGPIOut;
        private TimeLineConstants.GPIType m_TypeGpiIn;
        private TimeLineConstants.GPIType m_TypeGpiOut;
        private Int32 m_OffsetIn;
        private Int32 m_OffsetOut;
        /// <summary>
        /// A single integer here, unlike the list of tracks in IpdTimelineEffects.
        /// </summary>
        private Int32 m_SelectedTracks;
        // Swap related
        private bool m_MuteFollow;
        /// <summary>
        /// The four mute flags default to false when not set or not present in the XML.
        /// </summary>
        private bool m_MuteG1 = false;
        private bool m_MuteG2 = false;
        private bool m_MuteG3 = false;
        private bool m_MuteG4 = false;

        private byte[] m_swapMatrix1;
        /// <summary>
        /// Mix durations default to 0 for new objects and for XML that omits them.
        /// </summary>
        private int m_swapMixDuration1 = 0;
        private int m_swapMixDuration2 = 0;
        private int m_PulseDurationIn;
        private int m_PulseDurationOut;
        private int m_swapMixDuration3 = 0;
        private int m_swapMixDuration4 = 0;
        /// <summary>
        /// Matrices are null until set; no length is enforced here.
        /// </summary>
        private byte[] m_swapMatrix2;
        private byte[] m_swapMatrix3;
        private byte[] m_swapMatrix4;
        #endregion

        #region Properties
        public int PulseDurationIn
        {
            get { return m_PulseDurationIn; }
            set { m_PulseDurationIn = value; }
        }
        public int PulseDurationOut
        {
            get { return m_PulseDurationOut; }
            set { m_PulseDurationOut = value; }
        }
        public int SwapMixDuration2
        {
            get { return m_swapMixDuration2; }
            set { m_swapMixDuration2 = value; }
        }
        public int SwapMixDuration3
        {
            get { return m_swapMixDuration3; }
            set { m_swapMixDuration3 = value; }
        }
        public int SwapMixDuration4
        {
            get { return m_swapMixDuration4; }
            set { m_swapMixDuration4 = value; }
        }
        public int SwapMixDuration1
        {
            get { return m_swapMixDuration1; }
            set { m_swapMixDuration1 = value; }
        }
        public byte[] SwapMatrix1
        {
            get { return m_swapMatrix1; }
            set { m_swapMatrix1 = value; }
        }
        public byte[] SwapMatrix2
        {
            get { return m_swapMatrix2; }
            set { m_swapMatrix2 = value; }
        }
        public byte[] SwapMatrix3
        {
            get { return m_swapMatrix3; }
            set { m_swapMatrix3 = value; }
        }
        public byte[] SwapMatrix4
        {
            get { return m_swapMatrix4; }
            set { m_swapMatrix4 = value; }
        }
        public bool MuteFollow
        {
            get { return m_MuteFollow; }
            set { m_MuteFollow = value; }
        }
        public bool MuteG1
        {
            get { return m_MuteG1; }
            set { m_MuteG1 = value; }
        }
        public bool MuteG2
        {
            get { return m_MuteG2; }
            set { m_MuteG2 = value; }
        }
        public bool MuteG3
        {
            get { return m_MuteG3; }
            set { m_MuteG3 = value; }
        }
        public bool MuteG4
        {
            get { return m_MuteG4; }
            set { m_MuteG4 = value; }
        }
        public String Comment
        {
            get
            {
                return m_Comment;
            }
            set
            {
                m_Comment = value;
            }
        }
        public UserMacroCommandes.MacroType MacroType
        {
            get { return m_macroType; }
            set { m_macroType = value; }
        }
        public TimeCode PostRollDuration
        {
            get
            {
                return m_PostRollDuration;
            }
            set
            {
                m_PostRollDuration = value;
            }
        }
        public TimeCode PreRollDuration
        {
            get
            {
                return m_PreRollDuration;
            }
            set
            {
                m_PreRollDuration = value;
            }
        }
        public Int32 AudioDelay
        {
            get
            {
                return m_AudioDelay;
            }
            set
            {
                m_AudioDelay = value;
            }
        }
        public Int32 VideoDelay
        {
            get
            {
                return m_VideoDelay;
            }
            set
            {
                m_VideoDelay = value;
            }
        }
        public Int32 NumGPIIn
        {
            get
            {
                return m_NumGPIIn;
            }
            set
            {
                m_NumGPIIn = value;
            }
        }
        public Int32 NumGPIOut
        {
            get
            {
                return m_NumGPIOut;
            }
            set
            {
                m_NumGPIOut = value;
            }
        }
        public TimeLineConstants.GPIType TypeGpiIn
        {
            get
            {
                return m_TypeGpiIn;
            }
            set
            {
                m_TypeGpiIn = value;
            }
        }
        public TimeLineConstants.GPIType TypeGpiOut
        {
            get
            {
                return m_TypeGpiOut;
            }
            set
            {
                m_TypeGpiOut = value;
            }
        }
        public Int32 OffsetIn
        {
            get
            {
                return m_OffsetIn;
            }
            set
            {
                m_OffsetIn = value;
            }
        }
        public Int32 OffsetOut
        {
            get
            {
                return m_OffsetOut;
            }
            set
            {
                m_OffsetOut = value;
            }
        }
        public Int32 SelectedTracks
        {
            get
            {
                return m_SelectedTracks;
            }
            set
            {
                m_SelectedTracks = value;
            }
        }
        #endregion
    }

    /// <summary>
    /// Stored with the TIMELINE_GPI action type; all its members are plain values serialized as
    /// they are.
    /// </summary>
    [System.Serializable]
    public class IpdTimelineGPI
    {
        #region Fields

        private String m_Comment;
        private UserMacroCommandes.MacroType m_macroType;
        // The track where we send the gpi
        private Int32 m_selectedTrack;
        private Int32 m_NumGPI;
        private TimeLineConstants.GPIType m_TypeGpi;
        private Int32 m_PulseDuration;
        #endregion

        #region Properties
        public String Comment
        {
            get
            {
                return m_Comment;
            }
            set
            {
                m_Comment = value;
            }
        }
        public UserMacroCommandes.MacroType MacroType
        {
            get { return m_macroType; }
            set { m_macroType = value; }
        }
        public Int32 SelectedTrack
        {
            get
            {
                return m_selectedTrack;
            }
            set
            {
                m_selectedTrack = value;
            }
        }
        public Int32 NumGPI
        {
            get
            {
                return m_NumGPI;
            }
            set
            {
                m_NumGPI = value;
            }
        }
        public TimeLineConstants.GPIType TypeGpi
        {
            get
            {
                return m_TypeGpi;
            }
            set
            {
                m_TypeGpi = value;
            }
        }
        public Int32 PulseDuration
        {
            get
            {
                return m_PulseDuration;
            }
            set
            {
                m_PulseDuration = value;
            }
        }
        #endregion
    }
    /// <summary>
    /// UTF-8 conversions used when loading and saving: XML text to bytes for deserializing and for
    /// base64 encoding, and bytes back to text after serializing and base64 decoding.
    /// </summary>
    public static class Utilities
    {
        /// <summary>
        /// Transformes a byte array into a string.
        /// </summary>
        /// <param name="characters">The byte array to transform.</param>
        /// <returns>the string coresponding.</returns>
        public static string UTF8ByteArrayToString(byte[] characters)
        {
            // A default UTF8Encoding replaces invalid byte sequences with U+FFFD instead of
            // throwing; a null array throws ArgumentNullException.
            UTF8Encoding encoding = new UTF8Encoding();
            String constructedString = encoding.GetString(characters);
            return constructedString;
        }

        /// <summary>
        /// Transform the string to a byte array
        /// </summary>
        /// <param name="pXmlString">The string to transform</param>
        /// <returns>The byte array</returns>
        public static byte[] StringToUTF8ByteArray(String pXmlString)
        {
            // A default UTF8Encoding adds no byte-order mark, so the result is just the encoded
            // characters; a null string throws ArgumentNullException.
            UTF8Encoding encoding = new UTF8Encoding();
            Byte[] byteArray = encoding.GetBytes(pXmlString);
            return byteArray;
        }
    }
}
