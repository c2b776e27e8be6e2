/*
 * Records one sent field-selector command: ticket, field selector bytes, target machine and
 * application, family number, extra objects, and the local time it was created. Everything except
 * aObject is fixed at construction. Two constructors accept a single selector byte or a selector
 * array and store both as an array.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    [Serializable]
    class InfoFieldSelectorCommandSend
    {
        UInt32 m_Ticket;
        /// <summary>
        /// Always an array, holding one byte when the single-byte constructor was used.
        /// </summary>
        Byte []m_FieldSelector;
        UInt32 m_MachineID;
        LogicSocketStaticType m_ApplicationID;
        Byte m_FamilleNum;
        object[] m_aObject;
        /// <summary>
        /// Local time from DateTime.Now at construction, not UTC.
        /// </summary>
        DateTime m_Now;

        public UInt32 Ticket
        {
            get { return m_Ticket; }
        }
        public Byte[] FieldSelector
        {
            get { return m_FieldSelector; }
        }
        public UInt32 MachineID
        {
            get { return m_MachineID; }
        }
        public LogicSocketStaticType ApplicationID
        {
            get { return m_ApplicationID; }
        }
        public Byte FamilleNum
        {
            get { return m_FamilleNum; }
        }
        /// <summary>
        /// The only field that can change after construction, for callers that replace the attached
        /// objects.
        /// </summary>
        public object[] aObject
        {
            get
            {
                return m_aObject;
            }
            set
            {
                m_aObject = value;
            }
        }
        public DateTime Now
        {
            get
            {
                return m_Now;
            }
        }

        /// <summary>
        /// Wraps the one selector byte in a 1-element array so FieldSelector has the same shape for
        /// both constructors.
        /// </summary>
        public InfoFieldSelectorCommandSend(UInt32 _ticket, Byte _fieldSelector, UInt32 _MachineID, LogicSocketStaticType _ApplicationID, Byte _FamilleNum, params object[] _aObject)
        {
            m_Ticket = _ticket;
            m_FieldSelector = new Byte[1];
            m_FieldSelector[0] = _fieldSelector;
            m_MachineID = _MachineID;
            m_ApplicationID = _ApplicationID;
            m_FamilleNum = _FamilleNum;
            // The params array is stored as given, not copied, so a caller that passes an existing
            // object[] shares it with this record.
            m_aObject = _aObject;
            m_Now = System.DateTime.Now;
        }
        /// <summary>
        /// A null _fieldSelector throws NullReferenceException at the Length read below.
        /// </summary>
        public InfoFieldSelectorCommandSend(UInt32 _ticket, Byte[] _fieldSelector, UInt32 _MachineID, LogicSocketStaticType _ApplicationID, Byte _FamilleNum, params object[] _aObject)
        {
            m_Ticket = _ticket;
            m_FieldSelector = new Byte[_fieldSelector.Length];
            // The selector bytes are copied, so later changes to the caller's array do not affect
            // the record.
            _fieldSelector.CopyTo(m_FieldSelector, 0);
            m_MachineID = _MachineID;
            m_ApplicationID = _ApplicationID;
            m_FamilleNum = _FamilleNum;
            m_aObject = _aObject;
            m_Now = System.DateTime.Now;
        }
    }
}
