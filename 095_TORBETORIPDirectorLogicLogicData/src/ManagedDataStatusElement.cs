/*
 * Tracks the display state of one element under a given father, namely whether it is selected or
 * expanded, alongside its ID, level, type and father key. ID, Level, Type and FatherKey are set
 * only by the constructor, while IsSelected and IsExpended can change later. HashKeyData depends
 * on type and ID, and HashKeyStatus also on the father key, so one element can have distinct
 * status entries under different fathers.
 */
using System;

using TORBETOR.IPDirector.Logic.LogicFilter;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class ManagedDataStatusElement : ILogicManagedDataStatusElement
    {
        public int ID
        {get; private set;}
        public int Level { get; private set; }
        public bool IsSelected { get; set; }
        private string m_FatherKey;
        private Type m_ElementClassType;
        private bool m_IsExpended;
        public bool IsExpended
        {
            get
            {
                return m_IsExpended;
            }
            set
            {
                m_IsExpended = value;
            }
        }
        public  LogicElementType Type { get; private set; }
        private static string s_LogType = "LogicFilter";

        public string HashKeyStatus
        {
            get { return LogicStaticInternal.Instance.FilterDataManadementBaseStatic.CalculateHashKeyStatus(Type, ID, FatherKey); }
        }
        public string HashKeyData
        {
            get { return LogicStaticInternal.Instance.FilterDataManadementBaseStatic.CalculateHashKeyData(Type, ID); }
        }
        public string FatherKey
        { get { return m_FatherKey; } }


        public ManagedDataStatusElement(System.Type _elementClassType, LogicElementType _type, int _ID, int _level, string _fatherKey)
        {
            try
            {
                // A new element always starts unselected and collapsed.
                IsSelected = false;
                IsExpended = false;
                ID = _ID;
                Type = _type;
                Level = _level;
                m_FatherKey = _fatherKey;
                m_ElementClassType = _elementClassType;
            }
            catch (Exception e)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }

        }
    }
}
