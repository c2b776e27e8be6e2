/*
 * Converts a timeline speed argument to and from bytes, placing its own nine bytes after whatever
 * the base TimelineArgBase writes or reads. ToByte writes IRQIn (4 bytes), the signed SpeedN (2
 * bytes), the unsigned SpeedD (2 bytes) and then the one-byte Mode. FromByte reads those same
 * fields in the same order, starting at the position the base parser returns. Mode is kept in
 * m_Mode, which this class inherits rather than declares. Any value that was never changed is
 * written as 0, and failures on either side are logged instead of thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;


namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Classe implémentant IDATimelineSpeedArg
    /// </summary>
    class TimelineSpeedArg : TimelineArgBase, IDATimelineSpeedArg
    {
        #region Members
        /// <summary>
        /// Primitif pour stockage de IRQIn
        /// </summary>
        protected DataPrimitif<UInt32> m_IRQIn = new DataPrimitif<UInt32>();
        /// <summary>
        /// Primitif pour stockage de SpeedN
        /// </summary>
        protected DataPrimitif<Int16> m_SpeedN = new DataPrimitif<Int16>();
        /// <summary>
        /// Primitif pour stockage de SpeedD
        /// </summary>
        protected DataPrimitif<UInt16> m_SpeedD = new DataPrimitif<UInt16>();
        #endregion

        #region Properties
        /// <summary>
        /// Valeur de IRQIn
        /// </summary>
        [FieldDBName(false, "IRQIn", false, false, false, false, true)]
        public DataPrimitif<UInt32> IRQIn { get { return m_IRQIn; } }

        /// <summary>
        /// Valeur de SpeedN
        /// </summary>
        [FieldDBName(false, "SpeedN", false, false, false, false, false)]
        public DataPrimitif<Int16> SpeedN { get { return m_SpeedN; } }

        /// <summary>
        /// Valeur de SpeedD
        /// </summary>
        [FieldDBName(false, "SpeedD", false, false, false, false, false)]
        public DataPrimitif<UInt16> SpeedD { get { return m_SpeedD; } }
        #endregion
        #region Constructor

        /// <summary>
        /// Constructeur
        /// </summary>
        public TimelineSpeedArg()            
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
            UInt16 speedD = 0;
            Int16 speedN = 0;
            UInt32 irqIn = 0;
            // Every path through the try block assigns mode before it is added, so it needs no
            // initial value.
            byte mode;
            List<byte> loc_byteList = new List<byte>();
            // The base bytes come first so that FromByte can let base.FromByte step over them
            // before reading IRQIn.
            loc_byteList.AddRange(base.ToByte());

            try
            {
                // The inherited unicode flag is reset to a fresh one-byte array on every call,
                // before any field is written.
                m_UnicodeFlag = new byte[1];
                // A field that was never changed is written as 0, not as its stored Value. The
                // same rule applies to SpeedN, SpeedD and Mode below, so an unset field looks the
                // same as an explicit 0.
                if (m_IRQIn.WasChanged)
                {
                    irqIn = m_IRQIn.Value;
                }
                else
                {
                    irqIn = 0;
                }                
                loc_byteList.AddRange(UInt32Extend.IPD_ToByteArray(irqIn));

                if (m_SpeedN.WasChanged)
                {
                    speedN = m_SpeedN.Value;
                }
                else
                {
                    speedN = 0;
                }
                
                // SpeedN is a signed 16-bit value and takes two bytes. FromByte reads it back with
                // Int16Extend, so a negative value keeps its sign.
                loc_byteList.AddRange(Int16Extend.IPD_ToByteArray(speedN));

                if (m_SpeedD.WasChanged)
                {
                    speedD = m_SpeedD.Value;
                }
                else
                {
                    speedD = 0;
                }
                
                // SpeedD is unsigned and also takes two bytes, so it sits right after SpeedN at
                // offset 6 within this class's bytes.
                loc_byteList.AddRange(UInt16Extend.IPD_ToByteArray(speedD));

                // m_Mode is not declared in this class, so it comes from the base class.
                if (m_Mode.WasChanged)
                {
                    mode = m_Mode.Value;
                }
                else
                {
                    mode = 0;
                }
                
                // Mode is written as one raw byte and ends the record, which is 4 + 2 + 2 + 1 = 9
                // bytes after the base bytes.
                loc_byteList.Add(mode);
           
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
            // 5, IRQIn is read from bytes 5–8, SpeedN from 9–10, SpeedD from 11–12 and Mode from
            // 13, and 14 is returned.
            _startCounterSource = base.FromByte(_startCounterSource, _byteData);
            int startCounter = _startCounterSource;
            try
            {               
                // The buffer is indexed without a length check, so a short buffer throws
                // IndexOutOfRangeException, which the catch below handles.
                m_IRQIn.ForceValue = UInt32Extend.IPD_FromByteArray(
                                                                    m_IRQIn.ForceValue, 
                                                                    _byteData[startCounter + 0],
                                                                    _byteData[startCounter + 1],
                                                                    _byteData[startCounter + 2],
                                                                    _byteData[startCounter + 3]);                
                startCounter += 4;
                
                m_SpeedN.ForceValue = Int16Extend.IPD_FromByteArray(
                                                                    m_SpeedN.ForceValue, 
                                                                    _byteData[startCounter + 0],
                                                                    _byteData[startCounter + 1]);
                startCounter += 2;
                
                m_SpeedD.ForceValue = UInt16Extend.IPD_FromByteArray(
                                                                     m_SpeedD.ForceValue, 
                                                                     _byteData[startCounter + 0],
                                                                     _byteData[startCounter + 1]);
                startCounter += 2;
                
                // Mode is copied as a raw byte with no conversion, the same way ToByte writes it.
                m_Mode.ForceValue = _byteData[startCounter];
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
