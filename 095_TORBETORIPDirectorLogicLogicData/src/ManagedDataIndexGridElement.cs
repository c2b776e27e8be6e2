/*
 * Extends the type-and-ID index element with grid placement: a level, a position within that level
 * and the hash key of the father row. HashKeyStatus combines Type, ID and HashKeyFather, so the
 * same element under different fathers gets different status keys. From and To convert to and from
 * IDAManagedDataIndexGridElement, carrying only ID, Type, Level and LevelPosition.
 */
using System;

using TORBETOR.IPDirector.Logic.LogicFilter;
using TORBETOR.IPDirector.DataAccess.DAFilter;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class ManagedDataIndexGridElement : ManagedDataIndexElement, ILogicManagedDataIndexGridElement
    {
        public int Level
        { get; set; }

        public int LevelPosition
        { get; set; }

        public string HashKeyFather
        { get; set; }

        public string HashKeyStatus
        {
            get { return LogicStaticInternal.Instance.FilterDataManadementBaseStatic.CalculateHashKeyStatus(Type, ID, HashKeyFather); }
        }

        public ManagedDataIndexGridElement(LogicFilter.LogicElementType _Type, int _LevelId, int _Level, int _LevelPosition, string _HashKeyFather)
            : base(_Type, _LevelId)
        {
            try
            {
                Level = _Level;
                LevelPosition = _LevelPosition;
                HashKeyFather = _HashKeyFather;
            }
            catch (Exception e)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        #region From To ILogicManagedDataIndexGridElementInternal members

        public void From(IDAManagedDataIndexGridElement _obj)
        {
            try
            {
                this.ID = ((IDAManagedDataIndexElement)_obj).ID;
                this.Type = LogicStaticInternal.Instance.FilterEnumConversion.ConvertLogicElementType(((IDAManagedDataIndexElement)_obj).Type);
                // HashKeyFather is not read from _obj, so it keeps whatever value this object
                // already had.
                Level = _obj.Level;
                LevelPosition = _obj.LevelPosition;

            }
            catch (Exception e)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        public IDAManagedDataIndexGridElement To()
        {
            IDAManagedDataIndexGridElement newElement = null;

            try
            {
                // HashKeyFather is not passed to the factory. On failure the error is logged and
                // null is returned.
                newElement = DataAccess.DAFactory.Instance.CreateFilterIDAManagedDataIndexGridElement("LogicData.ManagedDataIndexGridElement.To", LogicStaticInternal.Instance.FilterEnumConversion.ConvertDAElementType(Type), ID, Level, LevelPosition);
            }
            catch (Exception e)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return newElement;
        }
        #endregion
    }
}
