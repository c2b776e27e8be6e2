/*
 * Maps a playlist row onto typed value holders and resolves its keyword references into Keyword
 * objects. Static binding dictionaries and a table name are shared by every Playlist through
 * instance overrides. The five KWID holders store keyword IDs, with -1 or null meaning an empty
 * slot, and the Keywords property turns the filled slots into loaded Keyword objects once and then
 * caches them. The nested FillKeyTypeList and eTransType give names to byte codes for fill/key
 * kinds and element transitions.
 */
using System;
using System.Collections.Generic;
using IpdDataObject;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    [Serializable]
    [TableDBName("Playlist")]
    public class Playlist : DataObjectBase
    {
        /// <summary>The fill/key kinds of FillKeyType that the ganged playlist code (116 PlaylistsXT) compares with.</summary>
        public enum FillKeyTypeList : byte
        {
            /// <summary>
            /// Each member takes the byte value of a remote constant, so a FillKeyType byte can be
            /// cast to this enum and compared directly.
            /// </summary>
            Full = (byte)RenlaNix.CIPRemoteConstants.FillAndKeyType.FILLANDKEY,
            Key = (byte)RenlaNix.CIPRemoteConstants.FillAndKeyType.KEY,
            Mini_Global = (byte)RenlaNix.CIPRemoteConstants.FillAndKeyType.Independent
        }
        /// <summary>Transition kinds of a playlist element (EDL import).</summary>
        public static class eTransType
        {
            /// <summary>
            /// Plain byte constants rather than an enum, so they compare with stored byte values
            /// without a cast.
            /// </summary>
            public const byte CUT = 0, ADD = 1, EXTRA = 2, HardCut = 3, LoopAndCut = 4, D1_Fade_Out = 5, D1_Fade_In = 6, D1_Dip = 7, WipeUpDown = 8, WipeDownUp = 9;
        }

        #region Static Members

        /// <summary>
        /// To overwrite but not possible for Static Member.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get
            {
                // One dictionary serves every Playlist; assigning through any instance replaces it
                // for all of them.
                return s_PropertiesBinding;
            }
            set
            {
                s_PropertiesBinding = value;
            }
        }

        /// <summary>
        /// Static Member cannot use override.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get
            {
                return s_DBPropertiesBinding;
            }
            set
            {
                s_DBPropertiesBinding = value;
            }
        }

        /// <summary>
        /// Static Member cannot use override.
        /// </summary>
        public override string TableName
        {
            get
            {
                return s_TableName;
            }
            set
            {
                s_TableName = value;
            }
        }

        /// <summary>
        /// Null until assigned through the property setters above.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = "";

        #endregion

        #region Exported Members

        /// <summary>
        /// ID is the only property here whose first and third flags after the column name are true
        /// and whose second flag is false.
        /// </summary>
        [FieldDBName((true), "ID", true, false, true, false, true)]
        public DataPrimitif<int> ID
        {
            get
            {
                return m_ID;
            }
        }

        [FieldDBName((true), "Name", false, true, false, false, true)]
        public DataPrimitif<string> Name
        {
            get
            {
                return m_Name;
            }
        }

        [FieldDBName((true), "MSListID", false, true, false, false, false)]
        public DataPrimitif<int> MSListID
        {
            get
            {
                return m_MSListID;
            }
        }

        [FieldDBName((true), "MSListPos", false, true, false, false, false)]
        public DataPrimitif<byte> MSListPos
        {
            get
            {
                return m_MSListPos;
            }
        }

        [FieldDBName((true), "MSListType", false, true, false, false, false)]
        public DataPrimitif<byte> MSListType
        {
            get
            {
                return m_MSListType;
            }
        }

        [FieldDBName((true), "GangGuid", false, true, false, false, false)]
        public DataPrimitif<Guid> GangGuid
        {
            get
            {
                return m_GangGuid;
            }
        }

        [FieldDBName((true), "FillKeyID", false, true, false, false, false)]
        public DataPrimitif<int> FillKeyID
        {
            get
            {
                return m_FillKeyID;
            }
        }

        [FieldDBName((true), "FillKeyPos", false, true, false, false, false)]
        public DataPrimitif<byte> FillKeyPos
        {
            get
            {
                return m_FillKeyPos;
            }
        }

        [FieldDBName((true), "FillKeyType", false, true, false, false, false)]
        public DataPrimitif<byte> FillKeyType
        {
            get
            {
                return m_FillKeyType;
            }
        }

        [FieldDBName((true), "FillKeyGuid", false, true, false, false, false)]
        public DataPrimitif<Guid> FillKeyGuid
        {
            get
            {
                return m_FillKeyGuid;
            }
        }

        /// <summary>
        /// KWID1 to KWID5 are the keyword slots read by Keywords; a slot counts only when it is not
        /// null and not -1.
        /// </summary>
        [FieldDBName((true), "KWID1", false, true, false, false, false)]
        public DataPrimitif<int> KWID1
        {
            get
            {
                return m_KWID1;
            }
        }

        [FieldDBName((true), "KWID2", false, true, false, false, false)]
        public DataPrimitif<int> KWID2
        {
            get
            {
                return m_KWID2;
            }
        }

        [FieldDBName((true), "KWID3", false, true, false, false, false)]
        public DataPrimitif<int> KWID3
        {
            get
            {
                return m_KWID3;
            }
        }

        [FieldDBName((true), "KWID4", false, true, false, false, false)]
        public DataPrimitif<int> KWID4
        {
            get
            {
                return m_KWID4;
            }
        }

        [FieldDBName((true), "KWID5", false, true, false, false, false)]
        public DataPrimitif<int> KWID5
        {
            get
            {
                return m_KWID5;
            }
        }

        [FieldDBName((true), "TapeID", false, true, false, false, true)]
        public DataPrimitif<string> TapeID
        {
            get
            {
                return m_TapeID;
            }
        }

        [FieldDBName((true), "ProfileID", false, true, false, false, false)]
        public DataPrimitif<int> ProfileID
        {
            get
            {
                return m_ProfileID;
            }
        }

        /// <summary>
        /// Loads the keywords on first read and afterwards returns a fresh array copy of the cache.
        /// Example: KWID1 = 7, KWID2 = -1, KWID3 null, KWID4 = 12, KWID5 = -1 gives IDs 7 and 12;
        /// if 12 fails LoadFromDB, one keyword is returned. Slots are read from 1 to 5, so the
        /// array keeps that order minus the skipped entries.
        /// </summary>
        public Keyword[] Keywords
        {
            get
            {
                try
                {
                    List<int> KeywordsID = new List<int>();
                    // -1 is treated like null, as an empty slot.
                    if (KWID1.IsNull == false && KWID1.Value != -1)
                        KeywordsID.Add(KWID1.Value);
                    if (KWID2.IsNull == false && KWID2.Value != -1)
                        KeywordsID.Add(KWID2.Value);
                    if (KWID3.IsNull == false && KWID3.Value != -1)
                        KeywordsID.Add(KWID3.Value);
                    if (KWID4.IsNull == false && KWID4.Value != -1)
                        KeywordsID.Add(KWID4.Value);
                    if (KWID5.IsNull == false && KWID5.Value != -1)
                        KeywordsID.Add(KWID5.Value);

                    // Once built, the cache is returned as is, so KWID values changed after the
                    // first read are not reflected; only an exception clears the cache.
                    if (m_Keywords == null)
                    {
                        m_Keywords = new List<Keyword>();
                        foreach (int Id in KeywordsID)
                        {
                            Keyword currentKeyword = new Keyword();
                            currentKeyword.ID.Value = Id;
                            // Keywords that fail to load are dropped without error, so the result
                            // can be shorter than the number of filled slots.
                            if (currentKeyword.LoadFromDB(false) == true)
                                m_Keywords.Add(currentKeyword);
                        }
                        // ToArray gives the caller a separate array, so changing the returned
                        // array does not alter the cache.
                        return m_Keywords.ToArray();
                    }
                    else
                    {
                        return m_Keywords.ToArray();
                    }
                }
                catch (Exception ex)
                {
                    global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, ex);
                    // Clearing the cache lets the next read retry the loads, while this read
                    // returns an empty array.
                    m_Keywords = null;
                }
                return new Keyword[0];
            }
        }
        #endregion

        #region Protected Member
        protected DataPrimitif<int> m_ID = new DataPrimitif<int>();
        protected DataPrimitif<string> m_Name = new DataPrimitif<string>();
        protected DataPrimitif<int> m_MSListID = new DataPrimitif<int>();
        protected DataPrimitif<byte> m_MSListPos = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_MSListType = new DataPrimitif<byte>();
        protected DataPrimitif<Guid> m_GangGuid = new DataPrimitif<Guid>();
        protected DataPrimitif<int> m_FillKeyID = new DataPrimitif<int>();
        protected DataPrimitif<byte> m_FillKeyPos = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_FillKeyType = new DataPrimitif<byte>();
        protected DataPrimitif<Guid> m_FillKeyGuid = new DataPrimitif<Guid>();
        protected DataPrimitif<int> m_KWID1 = new DataPrimitif<int>();
        protected DataPrimitif<int> m_KWID2 = new DataPrimitif<int>();
        protected DataPrimitif<int> m_KWID3 = new DataPrimitif<int>();
        protected DataPrimitif<int> m_KWID4 = new DataPrimitif<int>();
        protected DataPrimitif<int> m_KWID5 = new DataPrimitif<int>();
        protected DataPrimitif<string> m_TapeID = new DataPrimitif<string>();
        protected DataPrimitif<int> m_ProfileID = new DataPrimitif<int>();
        /// <summary>
        /// Cache for Keywords; null means not yet loaded, or cleared after a failure.
        /// </summary>
        private List<Keyword> m_Keywords;
        #endregion

        #region Contructor
        /// <summary>
        /// Passes "Playlist" as the class name with both lengths zero.
        /// </summary>
        public Playlist()
            : base("Playlist", 0, 0)
        {
        }
        #endregion

        #region Functions

        public override byte[] ToByte()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override int FromByte(params byte[] _ByteData)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion 
    }
}
