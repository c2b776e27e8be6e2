/*
 * Carries a clip summary as fifteen wrapped fields and converts it to and from bytes. The fields
 * are clip identity, source, LSM key, ID, camera and serial, their virtual counterparts, video
 * format, VarID and LouthID. ToByte appends each field's own bytes in a fixed sequence, and
 * FromByte reads them back in exactly that sequence, with each field's FromByte returning the
 * position where the next field starts. Both methods catch any exception and log it through CLog
 * with the m_LogType the class inherits. The binding and table-name overrides use static storage
 * shared by all instances.
 */
#region using

using System;
using System.Collections.Generic;



using RenlaNix;


using CLog = global::Log.CLog;

using IpdDataObject;


#endregion

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    [Serializable]
	public class CClipSummaryTrsfrt : DataObjectBase
	{
        #region Methode de gestion du DataBinding


        /// <summary>
        /// Backed by a static field, so the dictionary is shared by every CClipSummaryTrsfrt and
        /// stays null until assigned.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }

        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }


        /// <summary>
        /// Static storage as well, so a table name set through one instance applies to the whole
        /// class.
        /// </summary>
        public override string TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }

		#endregion
		#region Variables


		// Proprietes des de la classe dérivée
		#region IPClipID

		[FieldDBName(false,"",false, false, false, false, true)]
		public DataPrimitif<Int32> IPClipID 
		{
			get{return this.m_IPClipID;}
		}
		/// <summary>
		/// Every field in this class carries FieldDBName with false, an empty name string and the
		/// same five trailing flags.
		/// </summary>
		protected DataPrimitif<Int32> m_IPClipID  = new DataPrimitif<Int32>();
		#endregion
		#region ClipName

		[FieldDBName(false,"",false, false, false, false, true)]
		public DataPrimitif<String> ClipName 
		{
			get{return this.m_ClipName;}
		}
		protected DataPrimitif<String> m_ClipName  = new DataPrimitif<String>();
		#endregion

		#region SourceLouthID

		[FieldDBName(false,"",false, false, false, false, true)]
		public DataPrimitif<String> SourceLouthID 
		{
			get{return this.m_SourceLouthID;}
		}
		protected DataPrimitif<String> m_SourceLouthID  = new DataPrimitif<String>();
		#endregion

        #region SourceName

        [FieldDBName(false, "", false, false, false, false, true)]
        public DataPrimitif<String> SourceName
        {
            get { return this.m_SourceName; }
        }
        protected DataPrimitif<String> m_SourceName = new DataPrimitif<String>();


        #endregion


        #region DisplayLsmKey

        [FieldDBName(false,"",false, false, false, false, true)]
		public DataPrimitif<String> DisplayLsmKey 
		{
			get{return this.m_DisplayLsmKey;}
		}
		protected DataPrimitif<String> m_DisplayLsmKey  = new DataPrimitif<String>();
		#endregion
		#region LsmID

		[FieldDBName(false,"",false, false, false, false, true)]
		public DataPrimitif<Int16> LsmID 
		{
			get{return this.m_LsmID;}
		}
		protected DataPrimitif<Int16> m_LsmID  = new DataPrimitif<Int16>();
		#endregion
		#region Camera

		[FieldDBName(false,"",false, false, false, false, true)]
		public DataPrimitif<String> Camera 
		{
			get{return this.m_Camera;}
		}
		protected DataPrimitif<String> m_Camera  = new DataPrimitif<String>();
		#endregion
		#region LsmSerialNum

		[FieldDBName(false,"",false, false, false, false, true)]
		public DataPrimitif<Int32> LsmSerialNum 
		{
			get{return this.m_LsmSerialNum;}
		}
		protected DataPrimitif<Int32> m_LsmSerialNum  = new DataPrimitif<Int32>();
		#endregion

		#region VirtualDisplayLsmKey

		/// <summary>
		/// The four Virtual fields are declared here but serialized last, after LouthID. ToByte and
		/// FromByte must both keep that placement.
		/// </summary>
		[FieldDBName(false,"",false, false, false, false, true)]
		public DataPrimitif<String> VirtualDisplayLsmKey 
		{
			get{return this.m_VirtualDisplayLsmKey;}
		}
		protected DataPrimitif<String> m_VirtualDisplayLsmKey  = new DataPrimitif<String>();
		#endregion

		#region VirtualLsmID

		[FieldDBName(false,"",false, false, false, false, true)]
		public DataPrimitif<Int16> VirtualLsmID 
		{
			get{return this.m_VirtualLsmID;}
		}
		protected DataPrimitif<Int16> m_VirtualLsmID  = new DataPrimitif<Int16>();
		#endregion

		#region VirtualCamera

		[FieldDBName(false,"",false, false, false, false, true)]
		public DataPrimitif<String> VirtualCamera 
		{
			get{return this.m_VirtualCamera;}
		}
		protected DataPrimitif<String> m_VirtualCamera  = new DataPrimitif<String>();
		#endregion

		#region VirtualLsmSerialNum

		[FieldDBName(false,"",false, false, false, false, true)]
		public DataPrimitif<Int32> VirtualLsmSerialNum 
		{
			get{return this.m_VirtualLsmSerialNum;}
		}
		protected DataPrimitif<Int32> m_VirtualLsmSerialNum  = new DataPrimitif<Int32>();
		#endregion


		#region VideoFormat

		[FieldDBName(false,"",false, false, false, false, true)]
		public DataPrimitif<Byte> VideoFormat 
		{
			get{return this.m_VideoFormat;}
		}
		protected DataPrimitif<Byte> m_VideoFormat  = new DataPrimitif<Byte>();
		#endregion

		#region VarID

		[FieldDBName(false,"",false, false, false, false, true)]
		public DataPrimitif<String> VarID 
		{
			get{return this.m_VarID;}
		}
		protected DataPrimitif<String> m_VarID  = new DataPrimitif<String>();
		#endregion

		#region LouthID

		[FieldDBName(false,"",false, false, false, false, true)]
		public DataPrimitif<String> LouthID 
		{
			get{return this.m_LouthID;}
			}
		protected DataPrimitif<String> m_LouthID  = new DataPrimitif<String>();

		#endregion




		#endregion
        #region Variables

        /// <summary>
        /// Both dictionaries start null and are filled only through the PropertiesBinding and
        /// DBPropertiesBinding setters.
        /// </summary>
        static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        static string s_TableName = "";

        #endregion
        #region Constructeur
		/// <summary>
		/// Passes the class name as a literal to the base constructor, together with two zero
		/// arguments.
		/// </summary>
		public CClipSummaryTrsfrt():base("CClipSummaryTrsfrt",0, 0)
		{
		}
		#endregion
		#region Methodes publiques

		/// <summary>
		/// Serialisation des Donnees de l'Objet
		/// </summary>
		public override byte[] ToByte()
		{	List<byte> lByteEvoloAntenaData = new List<byte>();

			// The byte layout is the concatenation of each field's own encoding in this order.
			// FromByte must list the same fields in the same order, or every later field is read
			// from the wrong offset. If any field throws, the exception is logged and the bytes
			// gathered so far are still returned, so the array can then be shorter than a full
			// record.
			try
			{
				lByteEvoloAntenaData.AddRange(m_IPClipID.ToByte());
				lByteEvoloAntenaData.AddRange(m_ClipName.ToByte());
				lByteEvoloAntenaData.AddRange(m_SourceLouthID.ToByte());
                lByteEvoloAntenaData.AddRange(m_SourceName.ToByte());
				lByteEvoloAntenaData.AddRange(m_DisplayLsmKey.ToByte());
				lByteEvoloAntenaData.AddRange(m_LsmID.ToByte());
				lByteEvoloAntenaData.AddRange(m_Camera.ToByte());
				lByteEvoloAntenaData.AddRange(m_LsmSerialNum.ToByte());
				lByteEvoloAntenaData.AddRange(m_VideoFormat.ToByte());
				lByteEvoloAntenaData.AddRange(m_VarID.ToByte());
				lByteEvoloAntenaData.AddRange(m_LouthID.ToByte());
				// The virtual LSM fields go after LouthID rather than next to their non-virtual
				// counterparts.
				lByteEvoloAntenaData.AddRange(m_VirtualDisplayLsmKey.ToByte());
				lByteEvoloAntenaData.AddRange(m_VirtualLsmID.ToByte());
				lByteEvoloAntenaData.AddRange(m_VirtualCamera.ToByte());
				lByteEvoloAntenaData.AddRange(m_VirtualLsmSerialNum.ToByte());
			}
			catch(Exception ex)
			{  
				// Trace le message dans la log
				CLog.Log.AddException(m_LogType, ex);					
			}

			// retourne le tableau de byte
			return lByteEvoloAntenaData.ToArray();
	
		}



		
		/// <summary>
		/// Extractiondes Donnees de l'Objet
		/// </summary>
		public override int FromByte(params byte[] _ByteData)
		{
			// Starts reading at offset 0 of the given array.
			return this.FromByte(0, _ByteData);
		}

		/// <summary>
		/// Returns the position just past this object's bytes. A caller can therefore decode
		/// several objects from one buffer by passing each result into the next call.
		/// </summary>
		public override int FromByte(Int32 _StartCounterSource, byte[] _ByteData)
		{
			// Running cursor: each field's FromByte takes the current position and returns where
			// that field's bytes end.
			Int32 lStartCounterPos = _StartCounterSource;

			// On any exception the cursor jumps to _ByteData.Length, so a caller reading a
			// sequence treats the rest of the buffer as consumed. Fields read before the failure
			// keep their new values, and the remaining fields keep their old ones.
			try
			{
				lStartCounterPos = m_IPClipID.FromByte(lStartCounterPos, _ByteData);
				lStartCounterPos = m_ClipName.FromByte(lStartCounterPos, _ByteData);
				lStartCounterPos = m_SourceLouthID.FromByte(lStartCounterPos, _ByteData);
                lStartCounterPos = m_SourceName.FromByte(lStartCounterPos, _ByteData);
				lStartCounterPos = m_DisplayLsmKey.FromByte(lStartCounterPos, _ByteData);
				lStartCounterPos = m_LsmID.FromByte(lStartCounterPos, _ByteData);
				lStartCounterPos = m_Camera.FromByte(lStartCounterPos, _ByteData);
				lStartCounterPos = m_LsmSerialNum.FromByte(lStartCounterPos, _ByteData);
				lStartCounterPos = m_VideoFormat.FromByte(lStartCounterPos, _ByteData);
				lStartCounterPos = m_VarID.FromByte(lStartCounterPos, _ByteData);
				lStartCounterPos = m_LouthID.FromByte(lStartCounterPos, _ByteData);
				// Mirrors ToByte: the virtual fields come after LouthID here as well.
				lStartCounterPos = m_VirtualDisplayLsmKey.FromByte(lStartCounterPos, _ByteData);
				lStartCounterPos = m_VirtualLsmID.FromByte(lStartCounterPos, _ByteData);
				lStartCounterPos = m_VirtualCamera.FromByte(lStartCounterPos, _ByteData);
				lStartCounterPos = m_VirtualLsmSerialNum.FromByte(lStartCounterPos, _ByteData);
			}
			catch(Exception ex)
			{  
				// Trace le message dans la log
				CLog.Log.AddException(m_LogType, ex);

				// Cas d'error 
				lStartCounterPos = _ByteData.Length;
			}

			// For example, starting at position 10 with a complete record, the result is 10 plus
			// the summed byte lengths of all fifteen fields.
			return lStartCounterPos;
		}
		#endregion
	}
}
