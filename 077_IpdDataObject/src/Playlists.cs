/*
 * Decodes a stream of typed records into a list of PlaylistElemTransfert wrappers. Each record
 * starts with a one-byte header: 0x20, 0x21 and 0x22 select PlaylistItem, PlaylistElem or
 * PlaylistTag, which decodes the bytes that follow and returns the next index, and 0xFF ends the
 * stream. The decoded list replaces PLElems on each call, and the binding dictionaries and table
 * name are static and shared.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using CLog = global::Log.CLog;
using RenlaNix;


namespace IpdDataObject
{
	[Serializable()]
	public class Playlists : DataObjectBase
	{
		#region Variables

		private List<PlaylistElemTransfert> m_PLElems;

		#endregion

		#region Redefinition abstract

		private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
		internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
		{
			get { return s_PropertiesBinding; }
			set { s_PropertiesBinding = value; }
		}

		private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
		internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
		{
			get { return s_DBPropertiesBinding; }
			set { s_DBPropertiesBinding = value; }
		}

		private static string s_TableName = "";
		[Browsable(false)]
		public override string TableName
		{
			get { return s_TableName; }
			set { s_TableName = value; }
		}

		#endregion

		#region Constantes

		/// <summary>
		/// Header values compared against each record's first byte in FromByte.
		/// </summary>
		public static readonly byte TYPE_PLAYLIST = 0x20; // -- 32
		public static readonly byte TYPE_ELEM = 0x21; // -- 33
		public static readonly byte TYPE_TAG = 0x22; // -- 34

		#endregion

		#region Constructeur

		public Playlists()
			: base("Playlists")
		{
		}

		#endregion

		#region Variables

		public List<PlaylistElemTransfert> PLElems
		{
			get { return m_PLElems; }
			set { m_PLElems = value; }
		}
		#endregion

		#region Operators Methodes
		/// <summary>
		/// Encodage des données au format adequat.
		/// </summary>
		/// <returns></returns>
		public override byte[] ToByte()
		{
			return null;
		}

		/// <summary>
		/// Decode le tableau de byte envoyé en parametre. Pret à l'emploi. 
		/// </summary>
		/// <param name="_ByteData"></param>
		/// <returns></returns>
		public override int FromByte(params byte[] _ByteData)
		{
			return FromByte(0, _ByteData);
		}

		public override int FromByte(int _StartCounterSource, byte[] _ByteData)
		{
			int counter = _StartCounterSource;
			bool valide = true;

			try
			{
				// Resets the inherited m_UnicodeFlag to a single zero byte before decoding starts.
				m_UnicodeFlag = new byte[1];
				m_PLElems = new List<PlaylistElemTransfert>();
				while (valide)
				{
					PlaylistElemTransfert p = new PlaylistElemTransfert();
					p.Type = _ByteData[counter];
					counter++;
					// -- Si on est a la fin on quitte
					if (p.Type == 0xFF)
					{
						// The 0xFF terminator is itself added as an element with no PLObject, so a
						// decoded list ends with it; for example, 0x22, tag bytes, 0xFF gives two
						// elements, and the returned index points just past the 0xFF.
						m_PLElems.Add(p);
						valide = false;
					}
					else
					{
						if (p.Type == TYPE_PLAYLIST)
						{
							p.PLObject = new PlaylistItem();
							counter = ((PlaylistItem)p.PLObject).FromByte(counter, _ByteData);
						}
						else if (p.Type == TYPE_ELEM)
						{
							p.PLObject = new PlaylistElem();
							counter = ((PlaylistElem)p.PLObject).FromByte(counter, _ByteData);
						}
						else if (p.Type == TYPE_TAG)
						{
							p.PLObject = new PlaylistTag();
							counter = ((PlaylistTag)p.PLObject).FromByte(counter, _ByteData);
						}
						else
						{
							// An unknown header is logged with its own position, since counter was
							// already advanced; it is not added to the list, and the index moves
							// to the array end so callers stop reading.
							CLog.Log.AddCritical(m_LogType, "Playlist>Invalid header found at index "+ (counter - 1) + " and has a value of " + p.Type);
							counter = _ByteData.Length;
							break;
						}
						
						m_PLElems.Add(p);
					}
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
				// Reaching the array end before any 0xFF throws when the next header is read;
				// elements already decoded stay in PLElems, and the index jumps to the end.
				counter = _ByteData.Length;
			}
			return counter;
		}

		#endregion
	}
}
