/*
 * Converts a multicam capacity record to and from a compact byte payload whose contents are chosen
 * by m_FieldSelector. Four Int32 totals are each written only when their selector bit is raised.
 * Up to six per-train capacity objects follow, picked by the bits of m_FieldSelector[0]. ToByte
 * and FromByte walk the fields in exactly the same order, and FromByte reads four bytes per value,
 * so any change to one method's order or sizes must be made in the other too. The binding
 * dictionaries and table name are static, so every MulticamCapacity instance shares them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Xml.Serialization;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	[Serializable()]
	[TableDBNameAttribute("NO_TABLE")]
	internal class MulticamCapacity : DataObjectBase<IDAMulticamCapacity, MulticamCapacity>, IDAMulticamCapacity
	{
		/// <summary>
		/// Structure qui décrit la signification des bits du champ FieldSelector
		/// </summary>
		internal class FIELD_SELECTOR_POS_V1
		{
			/// <summary>
			/// Bit positions in m_FieldSelector tested through IPD_IsBitRised; positions 15 to 12
			/// each gate one Int32 total, and those totals appear in the payload in this descending
			/// order.
			/// </summary>
			public const int CapacitéTotale = 15;
			public const int CapacitéTotaleRéelle = 14;
			public const int CapacitéLibre = 13;
			public const int CapacitéTotalClip = 12;

			public const int TrainCapacityList = 11;
			/// <summary>
			/// Positions 10 to 8 each gate one kind of per-train value; which trains contribute is
			/// decided separately by the bits of m_FieldSelector[0], so both conditions must hold
			/// for a train value to be written or read.
			/// </summary>
			public const int TrainCapacitéRéelleInstantanée = 10;
			public const int TrainCapacitéThéorique = 9;
			public const int TrainCapacitéThéoriqueEstimée = 8;
		}

		#region Membres de DataObjectBase

		/// <summary>
		/// Static, so one dictionary is shared by all MulticamCapacity instances, and assigning
		/// through the property replaces it for every instance at once.
		/// </summary>
		private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
		internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
		{
			get { return s_PropertiesBinding; }
			set { s_PropertiesBinding = value; }
		}

		private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
		public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
		{
			get { return s_DBPropertiesBinding; }
			set { s_DBPropertiesBinding = value; }
		}

		/// <summary>
		/// Also static and shared by every instance; starts empty until the property is assigned.
		/// </summary>
		private static string s_TableName = String.Empty;
		public override String TableName
		{
			get { return s_TableName; }
			set { s_TableName = value; }
		}


		#endregion

		#region Propriétés de l'objet

		///<summary>
		/// Capcacité totale en Frame
		///</summary>
		protected DataPrimitif<Int32> m_CapaciteTotale = new DataPrimitif<Int32>();
		///<summary>
		///Capcacité totale en Frame
		///</summary>
		[FieldDBNameAttribute(false, "", false, false, false, false, false)]
		public DataPrimitif<Int32> CapaciteTotale
		{
			get { return m_CapaciteTotale; }
		}

		///<summary>
		/// Capcacité totale réelle en Frame, hors conflits train calcul
		///</summary>
		protected DataPrimitif<Int32> m_CapaciteTotaleReelle = new DataPrimitif<Int32>();
		///<summary>
		///Capcacité totale réelle en Frame, hors conflits train calcul
		///</summary>
		[FieldDBNameAttribute(false, "", false, false, false, false, false)]
		public DataPrimitif<Int32> CapaciteTotaleReelle
		{
			get { return m_CapaciteTotaleReelle; }
		}

		///<summary>
		/// Capcacité Libre en Frame
		///</summary>
		protected DataPrimitif<Int32> m_CapaciteLibre = new DataPrimitif<Int32>();
		///<summary>
		///Capcacité Libre en Frame
		///</summary>
		[FieldDBNameAttribute(false, "", false, false, false, false, false)]
		public DataPrimitif<Int32> CapaciteLibre
		{
			get { return m_CapaciteLibre; }
		}

		///<summary>
		/// Capcacité totale en Clip
		///</summary>
		protected DataPrimitif<Int32> m_CapaciteTotalClip = new DataPrimitif<Int32>();
		///<summary>
		///Capcacité totale en Clip
		///</summary>
		[FieldDBNameAttribute(false, "", false, false, false, false, false)]
		public DataPrimitif<Int32> CapaciteTotalClip
		{
			get { return m_CapaciteTotalClip; }
		}

		///<summary>
		///Liste des train disponibles
		///</summary>
		protected DataObject<IDATrainCapacity>[] m_TrainCapacityList = new DataObject<IDATrainCapacity>[6];
		///<summary>
		///Liste des train disponibles
		///</summary>
		[FieldDBNameAttribute(false, "", false, false, false, false, false)]
		public DataObject<IDATrainCapacity>[] TrainCapacityList
		{
			get { return m_TrainCapacityList; }
		}

		#endregion

		#region Constructeurs

		/// <summary>
		/// Prepares all six train slots up front so that ToByte and FromByte can dereference each
		/// slot's Value without a null check.
		/// </summary>
		public MulticamCapacity()
			: base("MulticamCapacity", 1, 0)
		{
			for (int i = 0; i < m_TrainCapacityList.Length; ++i)
			{
				m_TrainCapacityList[i] = new DataObject<IDATrainCapacity>();
				// Each slot wraps its own IDATrainCapacity obtained from the DAFactory singleton,
				// so the trains do not share state with each other.
				m_TrainCapacityList[i].Value = DAFactory.Instance.CreateIDATrainCapacity("MulticamCapacity");
			}
		}

		#endregion

		#region METHODES

		/// <summary>
		/// Builds the payload for the selected fields only, so its length depends entirely on the
		/// selector bits; a receiver needs the same selector to decode it.
		/// </summary>
		public override Byte[] ToByte()
		{
			List<Byte> bytes = new List<byte>();

			try
			{
				// Byte 0 of the selector serves as the train mask: bit i set means train i takes
				// part, for i from 0 to 5.
				Byte oldFSTrain = m_FieldSelector[0]; // vu qu'on a moins de 8 train, on utilse que le premier byte

				// Totals go first, in the order total, real total, free, total clip, each appended
				// only when its bit is raised.
				if (m_FieldSelector.IPD_IsBitRised(FIELD_SELECTOR_POS_V1.CapacitéTotale)) bytes.AddRange(m_CapaciteTotale.Value.IPD_ToByteArray());
				if (m_FieldSelector.IPD_IsBitRised(FIELD_SELECTOR_POS_V1.CapacitéTotaleRéelle)) bytes.AddRange(m_CapaciteTotaleReelle.Value.IPD_ToByteArray());
				if (m_FieldSelector.IPD_IsBitRised(FIELD_SELECTOR_POS_V1.CapacitéLibre)) bytes.AddRange(m_CapaciteLibre.Value.IPD_ToByteArray());
				if (m_FieldSelector.IPD_IsBitRised(FIELD_SELECTOR_POS_V1.CapacitéTotalClip)) bytes.AddRange(m_CapaciteTotalClip.Value.IPD_ToByteArray());

				// Example: totals bits 15 and 13 raised, bit 9 raised, and byte 0 equal to 5
				// (trains 0 and 2) gives 4 + 4 + 2 × 4 = 16 bytes, assuming four bytes per Int32.
				for (int i = 0; i < m_TrainCapacityList.Length; ++i)
				{
					// For i from 0 to 5, 1 << i is 1 to 32, so the conversion to Byte always fits.
					Byte current_bit = Convert.ToByte(1 << i);

					if ((oldFSTrain & current_bit) != 0
						&& m_FieldSelector.IPD_IsBitRised(FIELD_SELECTOR_POS_V1.TrainCapacitéRéelleInstantanée))
					{
						bytes.AddRange(m_TrainCapacityList[i].Value.CapaciteReelleInstantanee.Value.IPD_ToByteArray());
					}
				}

				// Values are grouped by kind, not by train: every selected train's instantaneous
				// real capacity comes before any theoretical capacity, and FromByte relies on this
				// grouping.
				for (int i = 0; i < m_TrainCapacityList.Length; ++i)
				{
					Byte current_bit = Convert.ToByte(1 << i);

					if ((oldFSTrain & current_bit) != 0
						&& m_FieldSelector.IPD_IsBitRised(FIELD_SELECTOR_POS_V1.TrainCapacitéThéorique))
					{
						bytes.AddRange(m_TrainCapacityList[i].Value.CapaciteTheorique.Value.IPD_ToByteArray());
					}
				}

				// Estimated theoretical capacities come last, again in train index order.
				for (int i = 0; i < m_TrainCapacityList.Length; ++i)
				{
					Byte current_bit = Convert.ToByte(1 << i);

					if ((oldFSTrain & current_bit) != 0
						&& m_FieldSelector.IPD_IsBitRised(FIELD_SELECTOR_POS_V1.TrainCapacitéThéoriqueEstimée))
					{
						bytes.AddRange(m_TrainCapacityList[i].Value.CapaciteTheoriqueEstimee.Value.IPD_ToByteArray());
					}
				}
			}
			catch (Exception e)
			{
				// On any exception the error is logged and the bytes gathered so far are still
				// returned, so the result may be shorter than the selector implies.
				TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
			}

			return bytes.ToArray();
		}

		#endregion

		#region METHODES SPECIFIQUES

		/// <summary>
		/// Convenience overload that decodes from the start of the buffer.
		/// </summary>
		public override Int32 FromByte(params byte[] _ByteData)
		{
			return FromByte(0, _ByteData);
		}

		/// <summary>
		/// Decodes in the same order ToByte writes and returns the index just past the last byte
		/// consumed, so a caller can continue parsing the next object from that position.
		/// </summary>
		public override int FromByte(int _StartCounterSource, Byte[] _ByteData)
		{
			
			Int32 currentIndex = _StartCounterSource; // Position courante dans le bytes[] à traiter
			try
			{
				// The same byte 0 mask as in ToByte picks which trains are read; the selector must
				// already hold the sender's value before this call.
				Byte oldFSTrain = m_FieldSelector[0]; // vu qu'on a moins de 8 train, on utilse que le premier byte

				if (m_FieldSelector.IPD_IsBitRised(FIELD_SELECTOR_POS_V1.CapacitéTotale))
				{
					// Every field takes exactly four bytes starting at currentIndex; a buffer too
					// short for the selected fields throws an IndexOutOfRangeException, which the
					// catch below handles.
					m_CapaciteTotale.ForceValue = m_CapaciteTotale.ForceValue.IPD_FromByteArray(new Byte[] { _ByteData[currentIndex],
                                                                                                            _ByteData[currentIndex + 1],
                                                                                                            _ByteData[currentIndex + 2],
                                                                                                            _ByteData[currentIndex + 3] });
					currentIndex += 4;
				}

				if (m_FieldSelector.IPD_IsBitRised(FIELD_SELECTOR_POS_V1.CapacitéTotaleRéelle))
				{
					m_CapaciteTotaleReelle.ForceValue = m_CapaciteTotaleReelle.ForceValue.IPD_FromByteArray(new Byte[] { _ByteData[currentIndex],
                                                                                                                    _ByteData[currentIndex + 1],
                                                                                                                    _ByteData[currentIndex + 2],
                                                                                                                    _ByteData[currentIndex + 3] });
					currentIndex += 4;
				}


				if (m_FieldSelector.IPD_IsBitRised(FIELD_SELECTOR_POS_V1.CapacitéLibre))
				{
					m_CapaciteLibre.ForceValue = m_CapaciteLibre.ForceValue.IPD_FromByteArray(new Byte[] { _ByteData[currentIndex],
                                                                                                        _ByteData[currentIndex + 1],
                                                                                                        _ByteData[currentIndex + 2],
                                                                                                        _ByteData[currentIndex + 3] });
					currentIndex += 4;
				}

				if (m_FieldSelector.IPD_IsBitRised(FIELD_SELECTOR_POS_V1.CapacitéTotalClip))
				{
					m_CapaciteTotalClip.ForceValue = m_CapaciteTotalClip.ForceValue.IPD_FromByteArray(new Byte[] { _ByteData[currentIndex],
                                                                                                                _ByteData[currentIndex + 1],
                                                                                                                _ByteData[currentIndex + 2],
                                                                                                                _ByteData[currentIndex + 3] });

					currentIndex += 4;
				}


				// Example: with byte 0 equal to 6 and bit 10 raised, trains 1 and 2 are read and
				// currentIndex grows by 8.
				for (int i = 0; i < m_TrainCapacityList.Length; ++i)
				{
					Byte current_bit = Convert.ToByte(1 << i);

					if ((oldFSTrain & current_bit) != 0
						&&  m_FieldSelector.IPD_IsBitRised(FIELD_SELECTOR_POS_V1.TrainCapacitéRéelleInstantanée))
					{
						m_TrainCapacityList[i].Value.CapaciteReelleInstantanee.ForceValue = 
                            m_TrainCapacityList[i].Value.CapaciteReelleInstantanee.ForceValue.IPD_FromByteArray(new Byte[] { _ByteData[currentIndex],
                                                                                                                            _ByteData[currentIndex + 1],
                                                                                                                            _ByteData[currentIndex + 2],
                                                                                                                            _ByteData[currentIndex + 3] });
						currentIndex += 4;
					}
				}

				for (int i = 0; i < m_TrainCapacityList.Length; ++i)
				{
					Byte current_bit = Convert.ToByte(1 << i);

					if ((oldFSTrain & current_bit) != 0
						&& m_FieldSelector.IPD_IsBitRised(FIELD_SELECTOR_POS_V1.TrainCapacitéThéorique))
					{
						m_TrainCapacityList[i].Value.CapaciteTheorique.ForceValue = 
                            m_TrainCapacityList[i].Value.CapaciteTheorique.ForceValue.IPD_FromByteArray(new Byte[] { _ByteData[currentIndex],
                                                                                                                    _ByteData[currentIndex + 1],
                                                                                                                    _ByteData[currentIndex + 2],
                                                                                                                    _ByteData[currentIndex + 3] });
						currentIndex += 4;
					}
				}

				for (int i = 0; i < m_TrainCapacityList.Length; ++i)
				{
					Byte current_bit = Convert.ToByte(1 << i);

					if ((oldFSTrain & current_bit) != 0
						&& m_FieldSelector.IPD_IsBitRised(FIELD_SELECTOR_POS_V1.TrainCapacitéThéoriqueEstimée))
					{
						m_TrainCapacityList[i].Value.CapaciteTheoriqueEstimee.ForceValue = 
                            m_TrainCapacityList[i].Value.CapaciteTheoriqueEstimee.ForceValue.IPD_FromByteArray(new Byte[] { _ByteData[currentIndex],
                                                                                                                            _ByteData[currentIndex + 1],
                                                                                                                            _ByteData[currentIndex + 2],
                                                                                                                            _ByteData[currentIndex + 3] });
						currentIndex += 4;
					}
				}
			}
			catch (Exception e)
			{
				TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
				// After a failure the index jumps to the end of the buffer, so a caller sees the
				// rest of the data as consumed; fields assigned before the failure keep their new
				// values.
				currentIndex = _ByteData.Length;
			}
			// With no selector bits raised nothing is read and the start index comes back
			// unchanged.
			return currentIndex;
		}
		#endregion
	}
}
