/*
 * Groups one take with the list of sources attached to it and converts the pair to and from a byte
 * stream. ToByte writes the take's own bytes, then a 4-byte source count, then each source's
 * bytes. FromByte reads the same layout back into factory-created objects and returns the offset
 * just past what it consumed, so several records can be read from one buffer in sequence. Both
 * methods log exceptions rather than throwing.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// @brief This Class represent Take and all sources by Take associated
    internal class DCTakeSBTInfo : IDADCTakeSBTInfo
    {
        private IDADC_Take m_DCTake;
        public IDADC_Take DCTake 
        {
            get 
            { 
                return (this.m_DCTake); 
            } 
            set 
            { 
                this.m_DCTake = value; 
            } 
        }

        private List<IDADC_SourceByTake> m_SourceByTakeList;
        public List<IDADC_SourceByTake> SourceByTakeList 
        { 
            get
            { 
                return (this.m_SourceByTakeList); 
            } 
            set 
            { 
                this.m_SourceByTakeList = value; 
            } 
        }

        /// <summary>
        /// Logger category for serialization errors.
        /// </summary>
        private String m_LogType = "DADataObject";

        /// @brief Default Constructor
        public DCTakeSBTInfo()
        {
            this.m_DCTake = null;
            this.m_SourceByTakeList = null;
        }

        /// @brief Used to convert the object as byte
        /// @return array of Byte
        public byte[] ToByte()
        {
            // Declare local variables
            List<byte> ReturnByte = new List<byte>();
            int SourceByTakeCount = 0;

            try
            {
                // First transform the Current Entity (DC_Take)
                ReturnByte.AddRange(this.m_DCTake.ToByte());

                // Second transform the Sub Entity (DC_SourceByTake)
                if (this.m_SourceByTakeList != null)
                {
                    SourceByTakeCount = this.m_SourceByTakeList.Count;
                }
                // The count is written with BitConverter, so it uses the machine's byte order. A
                // null list is written as 0, so the reader sees no sources.
                ReturnByte.AddRange(BitConverter.GetBytes(SourceByTakeCount));
 
                if(SourceByTakeCount > 0)
                {
                    foreach (IDADC_SourceByTake DCSBTCrt in this.m_SourceByTakeList)
                    {
                        ReturnByte.AddRange(DCSBTCrt.ToByte());
                    }
                }
            }
            catch (Exception e)
            {
                // If the take is null or a source fails to serialize, the error is logged and the
                // bytes gathered so far are returned, so the output can be truncated.
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
            }

            return (ReturnByte.ToArray());
        }

        /// @brief remplis la classe avec les donnees lus
        public int FromByte(params byte[] _ByteData)
        {
            // Starts reading at offset 0 of the buffer.
            return (this.FromByte(0, _ByteData));
        }

        /// @brief remplis la classe avec les donnees lus
        public int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            // Holds the read position; each sub-entity's FromByte returns the offset to continue
            // from.
            int StartCounter = _StartCounterSource;

            int SourceByTakeCount = 0;
            IDADC_SourceByTake DCSBTCrt = null;

            try
            {
                // First take DC_Take
                this.m_DCTake = DAFactory.Instance.CreateIDADC_Take("FromByte");
                StartCounter = this.m_DCTake.FromByte(StartCounter, _ByteData);
                
                // NExt take DC_SourceByTake
                SourceByTakeCount = BitConverter.ToInt32(_ByteData, StartCounter);
                // Skips the 4 count bytes just read with BitConverter, matching the layout ToByte
                // writes.
                StartCounter = StartCounter + 4;

                // The list is created only when at least one source follows, so a count of 0
                // leaves SourceByTakeList null rather than empty, the same state ToByte writes as
                // 0.
                this.m_SourceByTakeList = null;

                // For a count of 2, the position has already moved past the take and the 4 count
                // bytes, and then advances past each of the two sources in order.
                for (int i = 0; i < SourceByTakeCount; i++)
                {
                    if (i == 0)
                    {
                        this.m_SourceByTakeList = new List<IDADC_SourceByTake>();
                    }
                    DCSBTCrt = DAFactory.Instance.CreateIDADC_SourceByTake("FromByte");
                    StartCounter = DCSBTCrt.FromByte(StartCounter, _ByteData);
                    this.m_SourceByTakeList.Add(DCSBTCrt);
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, e);
                // On failure the position jumps to the end of the buffer, so a caller reading
                // records in a loop stops instead of re-reading the same bytes.
                StartCounter = _ByteData.Length;
            }

            return (StartCounter);
        }
    }
}
