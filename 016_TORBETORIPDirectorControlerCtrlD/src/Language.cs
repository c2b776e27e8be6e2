/*
 * Controller-side copy of a language record (name, column name, culture) that converts to and from
 * the logic-layer ILogicLanguage. From copies the three fields in, To asks LogicFactory for a new
 * logic object and copies them out, and SetInternal copies from another controller object. Each
 * copy catches exceptions and logs them under "CtrlData" rather than throwing, so a failed copy
 * can leave some fields updated and others not.
 */
using System;
using InfraStaticPublic = TORBETOR.IPDirector.Infrastructure.InfraStaticPublic;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal class Language : DataBase<ICtrlLanguageInternal, ILogicLanguage>, ICtrlLanguageInternal
    {
        private const string m_LogType = "CtrlData";

        public string Name
        {
            get;
            set;
        }

        public string ColumnName
        {
            get;
            set;
        }

        public string Culture
        {
            get;
            set;
        }

        /// <summary>
        /// Starts every string as empty rather than null, so readers can use them without a null
        /// check.
        /// </summary>
        public Language()
        {
            try
            {
                Name = "";
                ColumnName = "";
                Culture = "";
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// If _other is null, reading its Name throws inside From, which logs the exception; the
        /// three properties then stay null, since this constructor does not set them to empty.
        /// </summary>
        public Language(ILogicLanguage _other)
        {
            From(_other);
        }

        public override void SetInternal(ICtrlLanguageInternal _obj)
        {
            try
            {
                Name = _obj.Name;
                ColumnName = _obj.ColumnName;
                Culture = _obj.Culture;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        public override void From(ILogicLanguage _obj)
        {
            try
            {
                Name = _obj.Name;
                ColumnName = _obj.ColumnName;
                Culture = _obj.Culture;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        public override ILogicLanguage To()
        {
            // The factory call sits outside the try block, so an exception it throws reaches the
            // caller instead of being logged.
            ILogicLanguage retVal = LogicFactory.Instance.CreateILogicLanguage(m_LogType);
            try
            {
                retVal.Name = Name;
                retVal.ColumnName = ColumnName;
                retVal.Culture = Culture;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return retVal;
        }
    }
}
