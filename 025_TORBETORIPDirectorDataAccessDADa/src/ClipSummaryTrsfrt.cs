using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Class definissant les infos necessaire pour un transfert de clip
    /// </summary>
    [Serializable]
    internal class ClipSummaryTrsfrt : IDAClipSummaryTrsfrt
    {
        #region Properties

        // Attributs obligatoires pour connaitre le type d'operation attendu
        /// <summary>
        /// Type d'operation attendu
        /// </summary>
        public CIPRemoteConstants.OperationAskedFrom OperationAskedFrom { get; set; }

        /// <summary>
        /// Get/Set ClipSourceItemID
        /// </summary>
        public Int32? ClipSourceItemID { get; set; }

        /// <summary>
        /// Get/Set IP Clip ID
        /// </summary>
        public DataPrimitif<Int32> IPClipID { get { return m_IPClipID; } }

        /// <summary>
        /// Nom du clip sur le lsm destination
        /// </summary>
        public DataPrimitif<String> ClipName { get { return m_ClipName; } }

        /// <summary>
        /// Get/set le lsmKey Id.
        /// </summary>
        public DataPrimitif<String> SourceLouthID { get { return m_SourceLouthID; } }

        /// <summary>
        /// Clef d'affichage du LSM source du clip
        /// </summary>
        public DataPrimitif<String> SourceName { get { return m_SourceName; } }

        #region Lsm

        // Pour les LSM reel
        /// <summary>
        /// Clef d'affichage du LSM source du clip
        /// </summary>
        public DataPrimitif<String> DisplayLsmKey { get { return m_DisplayLsmKey; } }

        /// <summary>
        /// Get/Set le lsmID.
        /// </summary>
        public DataPrimitif<Int16> LsmID { get { return m_LsmID; } }

        /// <summary>
        /// Set/Get Camera, if null then 0
        /// </summary>
        public DataPrimitif<String> Camera { get { return m_Camera; } }

        /// <summary>
        /// Get/Set le LsmSerialNum.
        /// </summary>
        public DataPrimitif<UInt32> LsmSerialNum { get { return m_LsmSerialNum; } }

        // Pour les LSM Virtualise
        /// <summary>
        /// Clef d'affichage du LSM source du clip
        /// </summary>
        public DataPrimitif<String> VirtualDisplayLsmKey { get { return m_VirtualDisplayLsmKey; } }

        /// <summary>
        /// Get/Set le lsmID.
        /// </summary>
        public DataPrimitif<Int16> VirtualLsmID { get { return m_VirtualLsmID; } }
        
        /// <summary>
        /// Set/Get Camera, if null then 0
        /// </summary>
        public DataPrimitif<String> VirtualCamera { get { return m_VirtualCamera; } }

        /// <summary>
        /// Get/Set le LsmSerialNum.
        /// </summary>
        public DataPrimitif<UInt32> VirtualLsmSerialNum { get { return m_VirtualLsmSerialNum; } }

        #endregion

        // Attributs informatif
        /// <summary>
        /// Get/Set le format Video
        /// </summary>
        public DataPrimitif<byte> VideoFormat { get { return m_VideoFormat; } }

        /// <summary>
        /// Get/Set le Var Id.
        /// </summary>
        public DataPrimitif<String> VarID { get { return m_VarID; } }

        /// <summary>
        /// Get/set le louth.
        /// </summary>
        public DataPrimitif<String> LouthID { get { return m_LouthID; } }

        #endregion

        /// <summary>
        /// Not serialized data; only used as the log category when packing or unpacking fails.
        /// </summary>
        private string m_LogType = "ClipSummaryTrsfrt";

        #region Attributs

        /// <summary>
        /// <see cref="IPClip.ID"/>
        /// </summary>
        protected DataPrimitif<Int32> m_IPClipID = new DataPrimitif<Int32>();

        /// <summary>
        /// Nom du clip sur le lsm destination <see cref="IPClip.Name"/>
        /// </summary>
        protected DataPrimitif<String> m_ClipName = new DataPrimitif<String>();

        /// <summary>
        /// Clef du Louth.
        /// </summary>
        protected DataPrimitif<String> m_SourceLouthID = new DataPrimitif<String>();

        /// <summary>
        /// la source du clip
        /// </summary>
        protected DataPrimitif<String> m_SourceName = new DataPrimitif<String>();

        #region Lsm

        //Pour les LSM reel
        /// <summary>
        /// Clef d'affichage du LSM source du clip
        /// </summary>
        protected DataPrimitif<String> m_DisplayLsmKey = new DataPrimitif<String>();

        /// <summary>
        /// Lsm ID
        /// </summary>
        protected DataPrimitif<Int16> m_LsmID = new DataPrimitif<short>();

        /// <summary>
        /// Camera (if null: 0)
        /// </summary>
        protected DataPrimitif<String> m_Camera = new DataPrimitif<String>();

        /// <summary>
        /// Lsm serial num
        /// </summary>
        protected DataPrimitif<UInt32> m_LsmSerialNum = new DataPrimitif<UInt32>();

        //Pour les LSM virtualise
        /// <summary>
        /// Clef d'affichage du LSM virtualise
        /// </summary>
        protected DataPrimitif<String> m_VirtualDisplayLsmKey = new DataPrimitif<String>();

        /// <summary>
        /// Lsm ID Virtualise
        /// </summary>
        protected DataPrimitif<Int16> m_VirtualLsmID = new DataPrimitif<short>();

        /// <summary>
        /// Camera (if null: 0) du Lsm virtualise
        /// </summary>
        protected DataPrimitif<String> m_VirtualCamera = new DataPrimitif<String>();

        /// <summary>
        /// Lsm serial num du LSM virtualise
        /// </summary>
        protected DataPrimitif<UInt32> m_VirtualLsmSerialNum = new DataPrimitif<UInt32>();

        #endregion

        // Attributs informatif
        /// <summary>
        /// Format Video
        /// </summary>
        protected DataPrimitif<byte> m_VideoFormat = new DataPrimitif<byte>();

        /// <summary>
        /// VarID
        /// </summary>
        protected DataPrimitif<String> m_VarID = new DataPrimitif<String>();

        /// <summary>
        /// LouthID
        /// </summary>
        protected DataPrimitif<String> m_LouthID = new DataPrimitif<String>();

        #endregion

        /// <summary>
        /// Constructeur
        /// </summary>
        public ClipSummaryTrsfrt()
        {

        }

        /// <summary>
        /// Conversion de la class en tableau de bytes
        /// </summary>
        public byte[] ToByte()
        {
            // Bytes are appended field by field; the order below is the wire format and must match
            // FromByte exactly.
            List<byte> l_ByteResult = new List<byte>();

            try
            {
                // Only the DataPrimitif fields are packed. OperationAskedFrom and ClipSourceItemID
                // are never written to the byte form.
                l_ByteResult.AddRange(m_IPClipID.ToByte());
                l_ByteResult.AddRange(m_ClipName.ToByte());

                l_ByteResult.AddRange(m_SourceLouthID.ToByte());
                l_ByteResult.AddRange(m_SourceName.ToByte());

                // Real Lsm
                l_ByteResult.AddRange(m_DisplayLsmKey.ToByte());
                // Real LSM fields are followed by the informative fields, and only then by the
                // virtual LSM fields; the order does not follow the property declarations.
                l_ByteResult.AddRange(m_LsmID.ToByte());
                l_ByteResult.AddRange(m_Camera.ToByte());
                l_ByteResult.AddRange(m_LsmSerialNum.ToByte());

                // VideoFormat, VarID and LouthID sit between the real and virtual LSM blocks;
                // moving them breaks data already packed by the other side.
                l_ByteResult.AddRange(m_VideoFormat.ToByte());
                l_ByteResult.AddRange(m_VarID.ToByte());
                l_ByteResult.AddRange(m_LouthID.ToByte());

                // Virtualize Lsm
                l_ByteResult.AddRange(m_VirtualDisplayLsmKey.ToByte());
                l_ByteResult.AddRange(m_VirtualLsmID.ToByte());
                l_ByteResult.AddRange(m_VirtualCamera.ToByte());
                // The virtual LSM block is written last, so a reader must consume all earlier
                // fields first.
                l_ByteResult.AddRange(m_VirtualLsmSerialNum.ToByte());
            }
            catch (Exception e)
            {
                // On failure the bytes gathered so far are still returned, so the caller may
                // receive a truncated buffer without any error signal.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return l_ByteResult.ToArray();
        }

        /// <summary>
        /// Conversion du tableau de byte en class 
        /// </summary>
        /// <param name="_ByteData">Les données à transformer</param>
        /// <returns>Le positionnement à la fin de la conversion</returns>
        public int FromByte(params byte[] _ByteData)
        {
            // Starts reading at offset 0; use the other overload to read several objects one after
            // another from a shared buffer.
            return FromByte(0, _ByteData);
        }

        /// <summary>
        /// Conversion du tableau de byte en class 
        /// </summary>
        /// <param name="_StartCounterSource">Le positionnement de départ</param>
        /// <param name="_ByteData">Les données à transformer</param>
        /// <returns>Le positionnement à la fin de la conversion</returns>
        public int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            // Each field returns the position just past itself, which becomes the start of the
            // next field.
            int l_Position = _StartCounterSource;
            try
            {
                // The reading order must mirror ToByte field for field, or every later field is
                // read from the wrong offset.
                l_Position = m_IPClipID.FromByte(l_Position, _ByteData);
                l_Position = m_ClipName.FromByte(l_Position, _ByteData);

                l_Position = m_SourceLouthID.FromByte(l_Position, _ByteData);
                l_Position = m_SourceName.FromByte(l_Position, _ByteData);

                // Real Lsm
                l_Position = m_DisplayLsmKey.FromByte(l_Position, _ByteData);
                l_Position = m_LsmID.FromByte(l_Position, _ByteData); 
                l_Position = m_Camera.FromByte(l_Position, _ByteData);
                l_Position = m_LsmSerialNum.FromByte(l_Position, _ByteData);

                // The informative fields are read between the real and virtual LSM blocks,
                // matching their place in ToByte.
                l_Position = m_VideoFormat.FromByte(l_Position, _ByteData);
                l_Position = m_VarID.FromByte(l_Position, _ByteData);
                l_Position = m_LouthID.FromByte(l_Position, _ByteData);

                // Virtualize Lsm
                l_Position = m_VirtualDisplayLsmKey.FromByte(l_Position, _ByteData);
                l_Position = m_VirtualLsmID.FromByte(l_Position, _ByteData);
                l_Position = m_VirtualCamera.FromByte(l_Position, _ByteData); 
                // The returned position lets a caller decode the next object from the same buffer.
                l_Position = m_VirtualLsmSerialNum.FromByte(l_Position, _ByteData);
            }
            catch (Exception e)
            {
                // Fields read before the failure keep their new values, and later fields keep
                // their old ones.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);

                // Moving the position to the end of the buffer stops a caller that loops on the
                // returned position from reading further bytes.
                l_Position = _ByteData.Length;
            }
            return l_Position;   
        }
    }
}
