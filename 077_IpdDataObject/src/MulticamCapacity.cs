using System;
using System.Collections.Generic;
using System.Linq;
using static RenlaNix.CManageBitmap;
using static RenlaNix.CConvert;


namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	/// <summary>
	/// Carries the total, real, free and clip capacities plus six per-train capacities. Each field
	/// is sent only when its field-selector bit is raised.
	/// </summary>
	[Serializable()]
	public class MulticamCapacity : DataObjectBase
	{
		
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return MulticamCapacity.s_PropertiesBinding; }
            set { MulticamCapacity.s_PropertiesBinding = value; }
        }

        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return MulticamCapacity.s_DBPropertiesBinding; }
            set { MulticamCapacity.s_DBPropertiesBinding = value; }
        }
        public override string TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }

		#region Liste des propriétés

		[FieldDBName(false, "", false, false, false, false, false)]
		public DataPrimitif<int> CapacitéTotale
		{
			get { return m_CapacitéTotale; }
		}


		[FieldDBName(false, "", false, false, false, false,false)]
		public DataPrimitif<int> CapacitéTotaleRéelle
		{
			get { return m_CapacitéTotaleRéelle; }
		}


		[FieldDBName(false, "", false, false, false, false, false)]
		public DataPrimitif<int> CapacitéLibre
		{
			get { return m_CapacitéLibre; }
		}


		[FieldDBName(false, "", false, false, false, false, false)]
		public DataPrimitif<int> CapacitéTotalClip
		{
			get { return m_CapacitéTotalClip; }
		}


		[FieldDBName(false, "", false, false, false, false, false)]
		public DataObject<TrainCapacity>[] TrainCapacityList
		{
			get { return m_TrainCapacityList; }
		}

		#endregion

		#region membres
		/// <summary>
		/// Every scalar starts as an empty wrapper, so the serializers can read .Value without a
		/// null check.
		/// </summary>
		protected DataPrimitif<int> m_CapacitéTotale = new DataPrimitif<int>();
		protected DataPrimitif<int> m_CapacitéTotaleRéelle = new DataPrimitif<int>();
		protected DataPrimitif<int> m_CapacitéLibre = new DataPrimitif<int>();
		protected DataPrimitif<int> m_CapacitéTotalClip = new DataPrimitif<int>();
		/// <summary>
		/// The length of 6 fixes the train count. Bits 0 to 5 of the first field-selector byte pick
		/// which trains go on the wire, so this must stay at most 8.
		/// </summary>
		protected DataObject<TrainCapacity>[] m_TrainCapacityList = new DataObject<TrainCapacity>[6];
		#endregion

		#region constructeur,  enregistrement, et destructeur
		/// <summary>
		/// Fills every slot so the train loops below can dereference m_TrainCapacityList[i].Value
		/// for any selected train.
		/// </summary>
		public MulticamCapacity()
			: base("MulticamCapacity", 1, 0)
		{
			for (int i = 0; i < this.m_TrainCapacityList.Length; i++)
			{
				this.m_TrainCapacityList[i] = new DataObject<TrainCapacity>();
			}
		}
		#endregion

		#region YY: Fonctions des objets de Base. Elles doivent etre implémentées par les objets dérivés.

		/// <summary>
		/// Sérialisation en binaire pour envoi réseau
		/// </summary>
		/// <returns>La valeur sérialisé sous forme de tableau de byte</returns>
		public override byte[] ToByte()
		{
			// On an exception the bytes written so far are still returned. The log holds the only
			// trace of the failure.
			List<byte> byteData = new List<byte>();
			try
			{
				// Only the low six bits of this byte are used here, one per train: bit i selects
				// train i.
				byte bFieldSelector = m_FieldSelector[0];
				//Serialisation binaire
				#region Sérialisation binaire
				// rajout du champ 'CapacitéTotale'
					if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.CapacitéTotale, m_FieldSelector))
					{
						// Scalars are written in bit order 15, 14, 13, 12. FromByte reads them in
						// that same order, so the two must change together.
						byteData.AddRange(RenlaNix.CConvert.Converter.Int32ToByteArray(m_CapacitéTotale.Value));
					}
				// rajout du champ 'CapacitéTotaleRéelle'
					if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.CapacitéTotaleRéelle, m_FieldSelector))
					{
						byteData.AddRange(RenlaNix.CConvert.Converter.Int32ToByteArray(m_CapacitéTotaleRéelle.Value));
					}
				// rajout du champ 'CapacitéLibre'
					if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.CapacitéLibre, m_FieldSelector))
					{
						byteData.AddRange(RenlaNix.CConvert.Converter.Int32ToByteArray(m_CapacitéLibre.Value));
					}
				// rajout du champ 'CapacitéTotalClip'
					if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.CapacitéTotalClip, m_FieldSelector))
					{
						byteData.AddRange(RenlaNix.CConvert.Converter.Int32ToByteArray(m_CapacitéTotalClip.Value));
					}
				// rajout du champ 'Train 0 à 5'
					{
						// The train data is grouped by field, not by train. First comes the
						// instantaneous value for every selected train, then the theoretical value
						// for each, then the estimated value for each. Example: all field bits
						// raised and trains 0 and 2 selected gives 16 + 3 × 2 × 4 = 40 bytes.
						for (int i = 0; i < this.m_TrainCapacityList.Length; i++)
						{
				            //on teste si le champ est pris en compte
                            byte indice = System.Convert.ToByte(1 << i);
                            // A train is skipped entirely when its bit is clear, so the stream
                            // never holds a gap or placeholder for it.
                            if ((bFieldSelector & indice) != 0)
                            {
						        // rajout du champ 'CapacitéRéelleInstantanée'
							        if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.TrainCapacitéRéelleInstantanée, m_FieldSelector))
							        {
								        byteData.AddRange(RenlaNix.CConvert.Converter.Int32ToByteArray(m_TrainCapacityList[i].Value.CapacitéRéelleInstantanée.Value));
							        }
                            }
						}
					}
					{
						// This second pass must follow the first. The reader consumes the three
						// per-train blocks in this exact sequence.
						for (int i = 0; i < this.m_TrainCapacityList.Length; i++)
						{
							//on teste si le champ est pris en compte
							byte indice = System.Convert.ToByte(1 << i);
							if ((bFieldSelector & indice) != 0)
							{
								// rajout du champ 'CapacitéThéorique'
								if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.TrainCapacitéThéorique, m_FieldSelector))
								{
									byteData.AddRange(RenlaNix.CConvert.Converter.Int32ToByteArray(m_TrainCapacityList[i].Value.CapacitéThéorique.Value));
								}
							}
						}
					}
					{
						// Third and last block. Changing the order of the three passes breaks
						// every existing reader.
						for (int i = 0; i < this.m_TrainCapacityList.Length; i++)
						{
							//on teste si le champ est pris en compte
							byte indice = System.Convert.ToByte(1 << i);
							if ((bFieldSelector & indice) != 0)
							{
								// rajout du champ 'CapacitéThéoriqueEstimée'
								if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.TrainCapacitéThéoriqueEstimée, m_FieldSelector))
								{
									byteData.AddRange(RenlaNix.CConvert.Converter.Int32ToByteArray(m_TrainCapacityList[i].Value.CapacitéThéoriqueEstimée.Value));
								}
							}
						}
					}
				#endregion
			}
			catch (Exception e)
			{
				global::Log.CLog.Log.AddException(m_LogType, e);
			}
			return byteData.ToArray();
		}

		/// <summary>
		/// ConvertFrom - Charge les valeurs à partir d'un tableau de byte dans les dispositions spécifiées
		/// </summary>
		/// <param name="_ByteData">La source de donnée à utiliser.</param>
		/// <returns>Le nombre de byte pris dans le tableau source.</returns>
		public override int FromByte(params byte[] _ByteData)
		{
			return FromByte(0, _ByteData);
		}

		/// <summary>
		/// ConvertFrom - Charge les valeurs à partir d'un tableau de byte dans les dispositions spécifiées
		/// </summary>
		/// <param name="_ByteData">La source de donnée à utiliser.</param>
		/// <param name="_StartCounterSource">Indice de départ a utiliser pour la lecture du tableau source.</param>
		/// <returns>Le nombre de byte pris dans le tableau source.</returns>
		public override int FromByte(int _StartCounterSource, byte[] _ByteData)
		{
			// The cursor only advances for fields whose bit is raised. The sender and receiver
			// must therefore hold the same m_FieldSelector before this runs.
			int StartCounterSource = _StartCounterSource;
			try
			{
				// This is the same train mask used in ToByte. A mismatch shifts every later read
				// by four bytes per train.
				byte bFieldSelector = m_FieldSelector[0];
				#region Désérialisation binaire
				// lecture du champ 'CapacitéTotale'
					if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.CapacitéTotale, m_FieldSelector))
					{
						// Each int32 takes exactly four bytes starting at the cursor. A buffer too
						// short raises IndexOutOfRange, which the catch below handles.
						m_CapacitéTotale.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToInt32(new byte[] { _ByteData[StartCounterSource], _ByteData[StartCounterSource + 1], _ByteData[StartCounterSource + 2], _ByteData[StartCounterSource + 3] });
						StartCounterSource += 4;
					}
				// lecture du champ 'CapacitéTotaleRéelle'
					if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.CapacitéTotaleRéelle, m_FieldSelector))
					{
						m_CapacitéTotaleRéelle.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToInt32(new byte[] { _ByteData[StartCounterSource], _ByteData[StartCounterSource + 1], _ByteData[StartCounterSource + 2], _ByteData[StartCounterSource + 3] });
						StartCounterSource += 4;
					}
				// lecture du champ 'CapacitéLibre'
					if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.CapacitéLibre, m_FieldSelector))
					{
						m_CapacitéLibre.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToInt32(new byte[] { _ByteData[StartCounterSource], _ByteData[StartCounterSource + 1], _ByteData[StartCounterSource + 2], _ByteData[StartCounterSource + 3] });
						StartCounterSource += 4;
					}
				// lecture du champ 'CapacitéTotalClip'
					if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.CapacitéTotalClip, m_FieldSelector))
					{
						m_CapacitéTotalClip.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToInt32(new byte[] { _ByteData[StartCounterSource], _ByteData[StartCounterSource + 1], _ByteData[StartCounterSource + 2], _ByteData[StartCounterSource + 3] });
						StartCounterSource += 4;
					}
				// lecture du champ 'Train 0 à 5'
					{
						// The loops mirror the three passes of ToByte: all instantaneous values,
						// then all theoretical values, then all estimated values.
						for (int i = 0; i < this.m_TrainCapacityList.Length; i++)
						{
							//on teste si le champ est pris en compte
							byte indice = System.Convert.ToByte(1 << i);
							if ((bFieldSelector & indice) != 0)
							{
								// lecture du champ 'CapacitéRéelleInstantanée'
								if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.TrainCapacitéRéelleInstantanée, m_FieldSelector))
								{
									m_TrainCapacityList[i].Value.CapacitéRéelleInstantanée.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToInt32(new byte[] { _ByteData[StartCounterSource], _ByteData[StartCounterSource + 1], _ByteData[StartCounterSource + 2], _ByteData[StartCounterSource + 3] });
									StartCounterSource += 4;
								}
							}
						}
					}
					{
						for (int i = 0; i < this.m_TrainCapacityList.Length; i++)
						{
							//on teste si le champ est pris en compte
							byte indice = System.Convert.ToByte(1 << i);
							if ((bFieldSelector & indice) != 0)
							{
								// lecture du champ 'CapacitéThéorique'
								if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.TrainCapacitéThéorique, m_FieldSelector))
								{
									m_TrainCapacityList[i].Value.CapacitéThéorique.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToInt32(new byte[] { _ByteData[StartCounterSource], _ByteData[StartCounterSource + 1], _ByteData[StartCounterSource + 2], _ByteData[StartCounterSource + 3] });
									StartCounterSource += 4;
								}
							}
						}
					}
					{
						for (int i = 0; i < this.m_TrainCapacityList.Length; i++)
						{
							//on teste si le champ est pris en compte
							byte indice = System.Convert.ToByte(1 << i);
							if ((bFieldSelector & indice) != 0)
							{
								// lecture du champ 'CapacitéThéoriqueEstimée'
								if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.TrainCapacitéThéoriqueEstimée, m_FieldSelector))
								{
									m_TrainCapacityList[i].Value.CapacitéThéoriqueEstimée.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToInt32(new byte[] { _ByteData[StartCounterSource], _ByteData[StartCounterSource + 1], _ByteData[StartCounterSource + 2], _ByteData[StartCounterSource + 3] });
									StartCounterSource += 4;
								}
							}
						}
					}
				#endregion
			}
			catch (Exception e)
			{
				global::Log.CLog.Log.AddException(m_LogType, e);
				// On any failure the cursor jumps to the end of the buffer. A caller walking
				// several objects in one buffer then stops instead of parsing misaligned data.
				StartCounterSource = _ByteData.Length;
			}
			return StartCounterSource;
		}
		#endregion

		#region statique
		private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
		private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
		private static string s_TableName = "";
		#endregion

		#region Structures de positions des attributs dans le field selector.

		/// <summary>
		/// Bit positions count down from 15 within the field selector. Position 11
		/// (TrainCapacityList) is not tested by the serializers, which use the per-field bits 10 to
		/// 8 together with the train mask.
		/// </summary>
		public class FIELD_SELECTOR_POS_V1
		{
			public const int CapacitéTotale = 15;
			public const int CapacitéTotaleRéelle = 14;
			public const int CapacitéLibre = 13;
			public const int CapacitéTotalClip = 12;
			public const int TrainCapacityList = 11;
			public const int TrainCapacitéRéelleInstantanée = 10;
			public const int TrainCapacitéThéorique = 9;
			public const int TrainCapacitéThéoriqueEstimée = 8;
		}
		#endregion
	}
}
