/*
 * Decodes a byte array into a list of PlaylistTag objects by handing the array to one PlaylistTag
 * after another, each starting where the previous one stopped. The decoded list replaces
 * PlaylistTags on every call, and the static binding dictionaries and table name are shared by all
 * instances.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using CLog = global::Log.CLog;
using RenlaNix;


namespace IpdDataObject
{
	[Serializable()]
	public class PlaylistTagList : DataObjectBase
	{
		#region Variables

		private List<PlaylistTag> m_PlaylistTags;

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

		#region Constructeur

		public PlaylistTagList()
			: base("PlaylistTagList")
		{
		}

		#endregion

		#region Variables

		public List<PlaylistTag> PlaylistTags
		{
			get { return m_PlaylistTags; }
			set { m_PlaylistTags = value; }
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
			int _rcnt = _StartCounterSource;
			try
			{
				// A fresh list is created on each call, so tags from an earlier decode never mix
				// with the new ones.
				m_PlaylistTags = new List<PlaylistTag>();
				// Keeps decoding while at least two bytes remain from _rcnt; each
				// PlaylistTag.FromByte returns the index where the next tag begins.
				while (_rcnt < _ByteData.Length - 1)
				{
					PlaylistTag p = new PlaylistTag();
					// Each tag is given this list's CodageStyle before it decodes.
					p.CodageStyle = CodageStyle;
					_rcnt = p.FromByte(_rcnt, _ByteData);
					m_PlaylistTags.Add(p);
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
				// After a failure, the index is set to the array length, and tags decoded before
				// the failure stay in the list.
				_rcnt = _ByteData.Length;
			}
			return _rcnt;
		}

		#endregion
	}
}
