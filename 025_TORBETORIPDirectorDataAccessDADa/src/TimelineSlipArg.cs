/*
 * Converts a timeline slip argument to and from bytes, placing its own nine bytes after whatever
 * the base TimelineArgBase writes or reads. ToByte writes EditInPointIrq (4 bytes), Offset (4
 * bytes) and ClipCreation (1 byte) in that order. FromByte reads the same three fields in the same
 * order, starting at the position the base parser returns, so the writer and reader must always
 * change together. Each field is held in a DataPrimitif exposed through a read-only property
 * tagged with FieldDBName, and failures on either side are logged instead of thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Classe implémentant IDATimelineSlipArg
    /// </summary>
    class TimelineSlipArg : TimelineArgBase, IDATimelineSlipArg
    {
        #region Members
        /// <summary>
        /// Primitif pour stockage de EditInPointIrq
        /// </summary>
        protected DataPrimitif<UInt32> m_EditInPointIrq = new DataPrimitif<UInt32>();
        /// <summary>
        /// Primitif pour stockage de Offset
        /// </summary>
        protected DataPrimitif<Int32> m_Offset = new DataPrimitif<Int32>();
        /// <summary>
        /// Primitif pour stockage de ClipCreation
        /// </summary>
        protected DataPrimitif<bool> m_ClipCreation = new DataPrimitif<bool>();
        #endregion

        #region Properties
        /// <summary>
        /// Valeur de EditInPointIrq
        /// </summary>
        [FieldDBName(false, "EditInPointIrq", false, false, false, false, true)]
        public DataPrimitif<UInt32> EditInPointIrq { get { return m_EditInPointIrq; } }

        /// <summary>
        /// Valeur de Offset
        /// </summary>
        [FieldDBName(false, "Offset", false, false, false, false, true)]
        public DataPrimitif<Int32> Offset { get { return m_Offset; } }

        /// <summary>
        /// Valeur de ClipCreation
        /// </summary>
        [FieldDBName(true, "ClipCreation", false, false, false, true, true)]
        public DataPrimitif<bool> ClipCreation { get { return m_ClipCreation; } }    
        #endregion
        #region Constructor

        /// <summary>
        /// Constructeur
        /// </summary>
        public TimelineSlipArg()            
        {
        }
        #endregion
        #region Public Methods
        /// <summary>
        /// Transformation de l'objet en tableau d'octets
        /// </summary>
        /// <returns>Objet converti</returns>
        public override byte[] ToByte()
        {
            UInt32 editInPointIrq = 0;
            Int32 offset = 0;
            List<byte> loc_byteList = new List<byte>();
            // The base bytes come first so that FromByte can let base.FromByte step over them
            // before reading this class's fields.
            loc_byteList.AddRange(base.ToByte());

            try
            {
                // The inherited unicode flag is reset to a fresh one-byte array on every call,
                // before any field is written.
                m_UnicodeFlag = new byte[1];
                // A field that was never changed is written as 0, not as its stored Value, so a
                // reader cannot tell an unset field from an explicit 0.
                if (m_EditInPointIrq.WasChanged)
                {
                    editInPointIrq = m_EditInPointIrq.Value;
                }
                else
                {
                    editInPointIrq = 0;
                }                
                loc_byteList.AddRange(UInt32Extend.IPD_ToByteArray(editInPointIrq));

                if (m_Offset.WasChanged)
                {
                    offset = m_Offset.Value;
                }
                else
                {
                    offset = 0;
                }
                
                loc_byteList.AddRange(Int32Extend.IPD_ToByteArray(offset));
                
                // Unlike the other two fields, ClipCreation is written from Value with no
                // WasChanged check. Convert.ToByte turns true into 1 and false into 0.
                loc_byteList.Add(Convert.ToByte(m_ClipCreation.Value));
           
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                // Clearing also removes the base bytes, so a failure returns an empty array rather
                // than a partial record.
                loc_byteList.Clear();
            }
            return loc_byteList.ToArray();
        }

        /// <summary>
        /// Transformation du tableau d'octects en Objet 
        /// </summary>
        /// <param name="_byteData">Tableau d'octets à transformer</param>
        /// <returns>Nombre d'octets consommés</returns>
        public override int FromByte(params byte[] _byteData)
        {
            // Parsing starts at index 0, so the result is the position just past the record.
            return FromByte(0, _byteData);
        }

        /// <summary>
        /// Transformation du tableau d'octects en Objet 
        /// </summary>
        /// <param name="_startCounterSource">Position de l'indexeur</param>
        /// <param name="_byteData">Tableau d'octets à transformer</param>
        /// <returns>Nombre d'octets consommés</returns>
        public override int FromByte(int _startCounterSource, byte[] _byteData)
        {
            // base.FromByte returns the index just past the base fields. For example, if that is
            // 10, EditInPointIrq is read from bytes 10–13, Offset from 14–17 and ClipCreation from
            // 18, and 19 is returned.
            _startCounterSource = base.FromByte(_startCounterSource, _byteData);
            int startCounter = _startCounterSource;
            try
            {               
                // The buffer is indexed without a length check, so a short buffer throws
                // IndexOutOfRangeException, which the catch below handles.
                m_EditInPointIrq.ForceValue = UInt32Extend.IPD_FromByteArray(
                                                                             m_EditInPointIrq.ForceValue, 
                                                                             _byteData[startCounter + 0],
                                                                             _byteData[startCounter + 1],
                                                                             _byteData[startCounter + 2],
                                                                             _byteData[startCounter + 3]);
                startCounter += 4;
                
                m_Offset.ForceValue = Int32Extend.IPD_FromByteArray(
                                                                    m_Offset.ForceValue, 
                                                                    _byteData[startCounter + 0],
                                                                    _byteData[startCounter + 1],
                                                                    _byteData[startCounter + 2],
                                                                    _byteData[startCounter + 3]);
                startCounter += 4;
                
                // Any nonzero byte reads as true, which matches the 1 or 0 that ToByte writes.
                m_ClipCreation.ForceValue = Convert.ToBoolean(_byteData[startCounter]);
                startCounter++;   
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                // On failure the method reports the whole buffer as read, so a caller that
                // advances by the return value stops at the end instead of parsing again from a
                // bad offset.
                startCounter = _byteData.Length;                
            }
            // The result is an absolute index into _byteData, not a count from
            // _startCounterSource. The two are equal only when parsing starts at 0.
            return startCounter;
        }        
        #endregion
    }
}
