/*
 * Converts a language entry of three strings between its logic form and its data-access form. The
 * loading constructor goes through From, and To copies the strings into a factory-made object.
 * Failures are logged instead of thrown.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;

using TORBETOR.IPDirector.Logic.LogicUserManager;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class Language : ILogicLanguageInternal
    {
        #region Sub-Objects
        public string   Name        { set; get; }
        public string   ColumnName  { set; get; }
        public string   Culture     { set; get; }
        #endregion

        #region Attribute
        protected string m_LogType = "LogicData";
        #endregion

        #region Constructors
        /// <summary>
        /// Each string starts empty rather than null.
        /// </summary>
        public Language()
        {
            try
            {
                Name = "";
                ColumnName = "";
                Culture = "";
            }
            catch ( Exception  _ex )
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }
        }
        public Language( IDALanguage _other )
        {
            // There is no try block here because From catches and logs its own exceptions, so
            // construction from an unreadable source still completes.
            From(_other);
        }
        public void From(IDALanguage _obj)
        {
            try
            {
                Name        = _obj.Name.Value;
                ColumnName  = _obj.ColumnName.Value;
                Culture     = _obj.Culture.Value;
            }
            catch ( Exception _ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }
        }
        public IDALanguage To()
        {
            IDALanguage l_object = DAFactory.Instance.CreateIDALanguage(m_LogType);
            try
            {
                l_object.Name.Value         = Name;
                l_object.ColumnName.Value   = ColumnName;
                l_object.Culture.Value      = Culture;
            }
            catch ( Exception _ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }
            // The object is returned even when copying failed, with the uncopied fields left as
            // the factory set them.
            return l_object;
        }
        #endregion
    }
}
