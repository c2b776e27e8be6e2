/*
 * Converts keyword types between the service enum and CIPRemoteConstants.KeywordType. The three
 * pairs go into the shared EnumCorrespondence table once, before the first lookup. Lookups that
 * find no pair fall back to fixed defaults.
 */
using RenlaNix ;

namespace IPWSInterface.Keyword
{
    public class KeywordCorrespondence
    {
        /// <summary>
        /// Date pairs with the watch-folder date keyword type and not with a general date type.
        /// </summary>
        static KeywordCorrespondence()
        {
            EnumCorrespondence.AddCorrespondence(wsKeywordType_V01.Date, CIPRemoteConstants.KeywordType.WATCH_FOLDER_DATE_KEYWORD);
            EnumCorrespondence.AddCorrespondence(wsKeywordType_V01.Keyword, CIPRemoteConstants.KeywordType.KEYWORD);
            EnumCorrespondence.AddCorrespondence(wsKeywordType_V01.Participant, CIPRemoteConstants.KeywordType.PARTICIPANT);
        }

        /// <summary>
        /// An unregistered remote keyword type returns None.
        /// </summary>
        public static wsKeywordType_V01 GetCorrespondenceKeywordType(CIPRemoteConstants.KeywordType _KeywordType)
        {
            wsKeywordType_V01 XTType = wsKeywordType_V01.None;

            object oRes = EnumCorrespondence.GetCorrespondence(_KeywordType);
            if (oRes != null)
            {
                XTType = (wsKeywordType_V01)oRes;
            }
            return XTType;
        }

        /// <summary>
        /// wsKeywordType_V01.None has no registered pair, so converting it, like any other
        /// unmatched value, yields KEYWORD.
        /// </summary>
        public static CIPRemoteConstants.KeywordType GetCorrespondenceKeywordType(wsKeywordType_V01 _KeywordType)
        {
            CIPRemoteConstants.KeywordType XTEnum = CIPRemoteConstants.KeywordType.KEYWORD;

            object oRes = EnumCorrespondence.GetCorrespondence(_KeywordType);
            if (oRes != null)
            {
                XTEnum = (CIPRemoteConstants.KeywordType)oRes;
            }
            return XTEnum;
        }
    }
}
