/*
 * Holds a serial number, a name and an optional user number, and turns them into display text.
 * XTChoiceSettingCell adds these strings as its drop-down items.
 */
using System;
using RenlaNix;
using CLog = Log.CLog;

namespace IP_Director_User_Manager
{
	/// <summary>
	/// Summary description for LSMItem.
	/// </summary>
	public class LSMItem : ICloneable
	{
		int m_SerialNum;
		string m_Name;
		string m_NumUser;

		public int SerialNum{
			set{m_SerialNum = value;}
			get{return m_SerialNum;}
		}
		public string Name
		{
			set{m_Name = value;}
			get{return m_Name;}
		}
		public string NumUser
		{
			set{m_NumUser = value;}
			get{return m_NumUser;}
		}

		public LSMItem(int _SerialNum, string _Name)
		{
			m_SerialNum = _SerialNum;
			m_Name = _Name;
		}

		public LSMItem(int _SerialNum, string _Name, string _numUser)
		{
			m_SerialNum = _SerialNum;
			m_Name = _Name;
			m_NumUser = _numUser;
		}

		/// <summary>
		/// The default item has serial -1 and empty strings, so ToString gives the "(#-1)" form.
		/// </summary>
		public LSMItem()
		{
			m_SerialNum = -1;
			m_Name = "";
			m_NumUser = "";
		}

		/// <summary>
		/// There are three forms. A name equal to the localized "NONE" string is returned as is.
		/// With no user number, the result is name plus serial, e.g. "A (#12)". Otherwise, e.g.
		/// NumUser "3" and Name "A" give "03_A". Errors are logged and give "".
		/// </summary>
		public override string ToString()
		{
			try
			{
				if(Name == JallaDex.JallaDex.RsxMgr.GetString("NONE"))
				{
					return Name;
				}
				else if (NumUser == null || m_NumUser == "")
				{
					return Name + " (#" + SerialNum + ")";
				}
				else
				{
					// Only a one-character number is padded with "0"; "12" gives "12_A" unchanged.
					if(NumUser.Length < 2)
					{
						return "0" + NumUser + "_" + Name;
					}
					else
					{
						return NumUser + "_" + Name;
					}
				}
			}
			catch(Exception e)
			{
				CLog.Log.AddException(32,e);
			}
			return "";
		}


		#region ICloneable Membres

		/// <summary>
		/// Copies all three fields into a new item.
		/// </summary>
		public object Clone()
		{
			LSMItem item = new LSMItem();
			item.m_Name = this.m_Name;
			item.m_NumUser = this.m_NumUser;
			item.m_SerialNum = this.m_SerialNum;
			return item;

		}

		#endregion
	}
}
