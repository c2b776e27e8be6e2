/*
 * Defines the bit positions that mark which clip fields are present in a selector and which string
 * fields carry the Unicode flag, then gives them names as enums. It also decides whether two clips
 * match. IsTheSameAs joins null-aware checks from DataObjectIsTheSame into one chain, hands the
 * clip name to HasClipNameChanged, and hands the keywords to KeywordsAreTheSame.
 * KeywordsAreTheSame calls KeywordsAreEmpty when only one keyword array is null. An exception
 * during the comparison is logged and counts as a mismatch.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    using System;
    using System.Collections.Generic;

    using TORBETOR.IPDirector.Infrastructure;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

    using CST = TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants;
    using IpdDataObject;

    /// <summary>
    /// Classe interne representant un clip
    /// </summary>
    internal partial class Clip : DataObjectBase<IDAClip, Clip>, IDAPrivateClip
    {
        #region Attributs de classe, privés ou protected

        /// <summary>
        /// Both binding maps start as null and nothing in this part assigns them, so code reading
        /// them must allow for null.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        /// <summary>
        /// The table name starts empty rather than null.
        /// </summary>
        private static string s_TableName = String.Empty;

        #endregion


        #region Proprietes de classe, privées ou protected

        #region Propriétés liée a une base de donnée


        /// <summary>
        /// These are bit indexes from 1 to 47. Positions 20, 23, 24 and 27 to 30 are not assigned.
        /// Both enums below take their values from these constants, so changing one here also
        /// changes the matching enum member. Session (35) has no ListFieldSelector member.
        /// </summary>
        internal class FIELD_SELECTOR_POS_V1
        {
            public const int unicodeFlag = 47;
            public const int numMulticam = 46;
            public const int numClipLsm = 45;

            public const int camera = 44;
            public const int camPref = 43;
            public const int louthId = 42;
            public const int materialId = 41;
            public const int name = 40;

            public const int sourceLouthId = 39;
            public const int sourceName = 38;
            public const int fillAndKeyType = 37;
            public const int fillAndKeyClip = 36;
            public const int session = 35;
            public const int audioType = 34;
            public const int VBI = 33;

            public const int interestLevel = 32;
            public const int protectStatus = 31;

            public const int thumbnailPath = 25;
            public const int fillKeyGuid = 26;

            public const int valuesTc = 22;
            public const int primaryTc = 21;

            public const int keyword1 = 19;
            public const int keyword2 = 18;
            public const int keyword3 = 17;
            public const int keyword4 = 16;
            public const int keyword5 = 15;

            public const int aspectRatio = 14;
            public const int videoFormat = 13;
            public const int videoFrequency = 12;
            public const int videoCompType = 11;
            public const int videoCompRate = 10;
            public const int nbChannelAV = 9;
            public const int XFileStatus = 8;
            public const int diffStatus = 7;
            public const int version = 6;
            public const int AudioMode = 5;
            public const int MSListID = 4;
            public const int MSListPos = 3;
            public const int varID = 2;
            public const int ipClipID = 1;
        }

        /// <summary>
        /// Indexes run from 0 to 13, and 5, 6 and 7 are not assigned. Each entry names a string
        /// field that also has a selector position in FIELD_SELECTOR_POS_V1.
        /// </summary>
        internal class UNICODE_FLAGS_POS_V1
        {
            public const int varID = 13;
            public const int sourceName = 12;
            public const int sourceLouthId = 11;
            public const int fillAndKeyClip = 10;
            public const int name = 9;
            public const int louthId = 8;
            public const int keyword1 = 4;
            public const int keyword2 = 3;
            public const int keyword3 = 2;
            public const int keyword4 = 1;
            public const int keyword5 = 0;
        }

        /// <summary>
        /// Selector bits the encoder raises, named after the fields; the positions are those of
        /// FIELD_SELECTOR_POS_V1 that the decoder tests.
        /// </summary>
        internal enum ListFieldSelector
        {
            /// <summary>
            /// Each member's value is the constant itself. For example,
            /// (int)ListFieldSelector.ClipName is 40 and PrimaryType is 21 (primaryTc). UsedByte
            /// sits on the unicodeFlag position, 47.
            /// </summary>
            UsedByte = FIELD_SELECTOR_POS_V1.unicodeFlag, LsmSerialNum = FIELD_SELECTOR_POS_V1.numMulticam, LsmID = FIELD_SELECTOR_POS_V1.numClipLsm,
            Camera = FIELD_SELECTOR_POS_V1.camera, CameraPref = FIELD_SELECTOR_POS_V1.camPref, ClipLouthID = FIELD_SELECTOR_POS_V1.louthId,
            ClipMaterialID = FIELD_SELECTOR_POS_V1.materialId, ClipName = FIELD_SELECTOR_POS_V1.name, SourceLouthID = FIELD_SELECTOR_POS_V1.sourceLouthId,
            SourceName = FIELD_SELECTOR_POS_V1.sourceName, FillAndKeyType = FIELD_SELECTOR_POS_V1.fillAndKeyType, FillAndKeyLouthID = FIELD_SELECTOR_POS_V1.fillAndKeyClip,
            AudioType = FIELD_SELECTOR_POS_V1.audioType, VBI = FIELD_SELECTOR_POS_V1.VBI, InterestLevel = FIELD_SELECTOR_POS_V1.interestLevel,
            ProtectedStatus = FIELD_SELECTOR_POS_V1.protectStatus, ThumbnailPath = FIELD_SELECTOR_POS_V1.thumbnailPath, FillAndKeyGuid = FIELD_SELECTOR_POS_V1.fillKeyGuid,
            Timecodes = FIELD_SELECTOR_POS_V1.valuesTc, PrimaryType = FIELD_SELECTOR_POS_V1.primaryTc,
            ClipKeywords1 = FIELD_SELECTOR_POS_V1.keyword1, ClipKeywords2 = FIELD_SELECTOR_POS_V1.keyword2, ClipKeywords3 = FIELD_SELECTOR_POS_V1.keyword3,
            ClipKeywords4 = FIELD_SELECTOR_POS_V1.keyword4, ClipKeywords5 = FIELD_SELECTOR_POS_V1.keyword5,
            AspectRatio = FIELD_SELECTOR_POS_V1.aspectRatio, VideoFormat = FIELD_SELECTOR_POS_V1.videoFormat, VideoFrequency = FIELD_SELECTOR_POS_V1.videoFrequency,
            VideoCompressionType = FIELD_SELECTOR_POS_V1.videoCompType, VideoCompressionRate = FIELD_SELECTOR_POS_V1.videoCompRate, NbChannelAV = FIELD_SELECTOR_POS_V1.nbChannelAV,
            XFileStatus = FIELD_SELECTOR_POS_V1.XFileStatus, DiffStatus = FIELD_SELECTOR_POS_V1.diffStatus, ClipVersion = FIELD_SELECTOR_POS_V1.version,
            AudioMode = FIELD_SELECTOR_POS_V1.AudioMode, MSListID = FIELD_SELECTOR_POS_V1.MSListID, MSListPos = FIELD_SELECTOR_POS_V1.MSListPos,
            VarID = FIELD_SELECTOR_POS_V1.varID, IPClipID = FIELD_SELECTOR_POS_V1.ipClipID
        }

        /// <summary>
        /// Unicode-flag bits the encoder raises, at the positions of UNICODE_FLAGS_POS_V1.
        /// </summary>
        internal enum ListUnicodeField
        {
            /// <summary>
            /// The keywords run backwards here as in the selector table: Keyword1 is 4 and Keyword5
            /// is 0, while the selector positions go from 19 down to 15.
            /// </summary>
            VarID = UNICODE_FLAGS_POS_V1.varID, SourceName = UNICODE_FLAGS_POS_V1.sourceName, SourceLouthID = UNICODE_FLAGS_POS_V1.sourceLouthId,
            FillAndKeyLouthID = UNICODE_FLAGS_POS_V1.fillAndKeyClip, ClipName = UNICODE_FLAGS_POS_V1.name, ClipLouthID = UNICODE_FLAGS_POS_V1.louthId,
            Keyword1 = UNICODE_FLAGS_POS_V1.keyword1, Keyword2 = UNICODE_FLAGS_POS_V1.keyword2, Keyword3 = UNICODE_FLAGS_POS_V1.keyword3,
            Keyword4 = UNICODE_FLAGS_POS_V1.keyword4, Keyword5 = UNICODE_FLAGS_POS_V1.keyword5
        }

        #endregion

        #endregion///PROPRIETES LIEES A LA BD


        #region Methodes de classe protected ou privees

        /// <summary>
        /// Only the fields in the chain below affect the result. SourceName, ThumbnailPath, the
        /// video format and compression values, the timecode list and the multistream list fields
        /// can all differ and still give true. A null _clip throws when it is first dereferenced,
        /// and the catch turns that into false.
        /// </summary>
        public bool IsTheSameAs(IDAClip _clip)
        {
            bool retVal = false;

            try
            {
                // The && chain stops at the first difference, so later properties are not read
                // once one field fails. The name test is negated because HasClipNameChanged
                // answers the opposite question and gets the raw Values rather than IData
                // wrappers.
                if (DataObjectIsTheSame(this.VarID, _clip.VarID)


                    &&
                    DataObjectIsTheSame(this.LsmID, _clip.LsmID)  &&
                    DataObjectIsTheSame(this.Camera, _clip.Camera)  &&
                    DataObjectIsTheSame(this.ClipLouthID, _clip.ClipLouthID)  &&
                    DataObjectIsTheSame(this.ClipMaterialID, _clip.ClipMaterialID)  &&
                    !DAStatic.Instance.ClipStatic.HasClipNameChanged(this.IPClipName.Value, _clip.IPClipName.Value) &&


                    DataObjectIsTheSame(this.SourceLouthID, _clip.SourceLouthID)  &&
                    DataObjectIsTheSame(this.FillAndKeyType, _clip.FillAndKeyType)  &&
                    DataObjectIsTheSame(this.FillAndKeyLouthID, _clip.FillAndKeyLouthID)  &&

                    DataObjectIsTheSame(this.InterestLevel, _clip.InterestLevel)  &&
                    DataObjectIsTheSame(this.AudioType, _clip.AudioType)  &&
                    DataObjectIsTheSame(this.DiffStatus, _clip.DiffStatus)  &&
                    DataObjectIsTheSame(this.ProtectIn, _clip.ProtectIn)  &&
                    DataObjectIsTheSame(this.ProtectOut, _clip.ProtectOut)  &&
                    DataObjectIsTheSame(this.BorneIn, _clip.BorneIn)  &&
                    DataObjectIsTheSame(this.BorneOut, _clip.BorneOut)  &&

                    DataObjectIsTheSame(this.PrimaryType, _clip.PrimaryType)  &&
                    DataObjectIsTheSame(this.LimitInTOD, _clip.LimitInTOD) &&
                    DataObjectIsTheSame(this.LimitInUSR, _clip.LimitInUSR) &&

                    KeywordsAreTheSame(this.Keywords, _clip.Keywords) &&

                    DataObjectIsTheSame(this.XFileStatus, _clip.XFileStatus) &&
                    DataObjectIsTheSame(this.ProtectedStatus, _clip.ProtectedStatus) &&
                    DataObjectIsTheSame(this.AudioMode, _clip.AudioMode))
                {
                    retVal = true;
                }
                else
                {
                    retVal = false;
                }
            }

            catch (Exception e)
            {
                // Any failure inside the chain, such as a null argument or a null property, is
                // logged and reported as "not the same" instead of propagating.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                retVal = false;
            }

            return retVal;

        }


        /// <summary>
        /// Two null values count as equal. A null and a non-null value never do. Two non-null
        /// values go to Equals. For example, IsNull/IsNull gives true, IsNull/5 gives false, and
        /// 5/5 gives true. A null IData reference, as opposed to a null value, throws here. When
        /// the call comes from IsTheSameAs, that exception ends up as false.
        /// </summary>
        private bool DataObjectIsTheSame(IData _thisData, IData _otherData)
        {
            bool retVal = false;

            retVal =
                ((_thisData.IsNull && _otherData.IsNull) ||
                (!_thisData.IsNull && !_otherData.IsNull && _thisData.Equals(_otherData)))
                    ? true : false;

            return retVal;
        }




        private bool KeywordsAreTheSame(DataPrimitif<string>[] _thisData, DataPrimitif<string>[] _otherData)
        {
            bool retVal = false;
            // When keywords longer than 64 characters are supported, keywords are always treated
            // as equal and neither array is read.
            if (DAStatic.Instance.DbParamManager.Keyword64)
            {
                // SI LA BASE DE DONNEES SUPPORTE LES mot clef > 64 CARACTERES
                retVal = true; // en PS on ne check rien
            }
            else
            {
                // Two null arrays match.
                if (_thisData == null && _otherData == null)
                {
                    // les deux sont à  NULL donc piteux-clones
                    retVal = true;  // J'ose meme : on se touche pas alors ;-)
                }
                else
                {
                    // With exactly one array null, retVal stays false unless the other array holds
                    // no meaningful keyword.
                    if (_thisData == null || _otherData == null)
                    {//juste un des deux
                        // For example, null against ["", null] gives true, while null against
                        // ["news"] gives false.
                        if ((_thisData == null && KeywordsAreEmpty(_otherData)) ||
                            (_otherData == null && KeywordsAreEmpty(_thisData)))
                        {
                            retVal = true;  // J'ose meme : on se touche pas alors ;-)
                        }
                    }
                    else
                    {

                        // Arrays of different lengths never match, even if the extra entries are
                        // blank. For example, ["a"] against ["a", ""] gives false. This is unlike
                        // the one-null case, which accepts blank entries.
                        if (_thisData.Length == _otherData.Length)
                        {
                            // retVal is assumed true and set back to false at the first element
                            // pair that differs.
                            retVal = true;  // OUI ! l'espoir fait vivre...

                            for (int i = 0; i < _thisData.Length; i++)
                            {
                                // Elements are compared by position, so the same keywords in a
                                // different order do not match. A null element reference throws.
                                if (!DataObjectIsTheSame(_thisData[i], _otherData[i]))
                                {
                                    retVal = false;
                                    break;
                                }
                            }
                        }

                    }

                }
            }
            return retVal;


        }

        /// <summary>
        /// Returns true for a null array, for an empty array, or when every entry is null, has a
        /// null value or is only whitespace. For example, ["  ", null] gives true and ["  ", "x"]
        /// gives false.
        /// </summary>
        private bool KeywordsAreEmpty(DataPrimitif<string>[] _kws)
        {
            bool retVal = false;
            // If an exception is raised, it is logged and the value set so far is returned. Once
            // the loop has started, that value is true.
            try
            {
                if (_kws == null)
                    retVal = true;
                else if ((_kws != null) && _kws.Length == 0)
                    retVal = true;
                else if (_kws != null)
                {
                    retVal = true;
                    for (int i = 0; i < _kws.Length; i++)
                    {
                        // Whitespace is trimmed before the test, so a keyword made only of spaces
                        // counts as empty. A single real keyword is enough to end the scan with
                        // false.
                        if (_kws[i] != null && !_kws[i].IsNull && _kws[i].Value.Trim() != "")
                        {
                            retVal = false;
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return retVal;
        }


        #endregion
    }
}
