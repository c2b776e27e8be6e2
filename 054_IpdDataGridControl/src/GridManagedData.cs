/*
 * Holds one grid row: its identity and place in the level hierarchy, a Hashtable of cell values
 * keyed by column name, a bit set of row states, and display colours. Loaders such as
 * CreateRowByReader fill Datas after construction. GetHashKey turns the row's type and level id
 * into a lookup key, Clone copies the row, and Dispose releases image cells.
 */
using System;
using System.Collections;
using System.Drawing;
using static ErrorManager.CErrorManager;
using Log.CLog;

using RenlaNix;
using LanlaVo;
using CLog = Log.CLog;

namespace IpdDataGridControl
{
	public class GridManagedData : IManagedData, IDisposable, ICloneable
	{
		private Int32						m_RowID											= -1;
		private Int32						m_Level											= -1;
		private Int32						m_LevelPosition									= -1;
		private Int32						m_Id											= -1;
		private Int32						m_SonNumber										= -1;

		/// <summary>
		/// Cell values keyed by column name, each a string or an Image array. Only the full
		/// constructor creates the table, so after the parameterless constructor Data or Datas must
		/// be set before use, or Dispose logs an exception.
		/// </summary>
		private	Hashtable					m_Datas											= null;
		private CIPRemoteConstants.GridElementType		m_Type										= CIPRemoteConstants.GridElementType.NO_ELEMENT;
		private CIPRemoteConstants.GridElementType		m_SonType									= CIPRemoteConstants.GridElementType.NO_ELEMENT;
		private GridManagedData				m_Father										= null;
		/// <summary>
		/// Bit flags of RowType; zero means no state is set.
		/// </summary>
		private RowType						m_RowStatus										= 0;
		private Color						m_RowColor										= new Color();
		private Color						m_RowColorLight									= new Color();

		private Int32						s_LogType										= 93;
		// INITIALISATION DE LA CLASSE
		#region INIT

		//*******************************************************************************************************************
		//*******************************************************************************************************************
		#region Propriétés

		public Int32 Id
		{
			get{return m_RowID;}
			set{m_RowID = value;}
		}
		public Int32 Level
		{
			get{return m_Level;}
			set{m_Level = value;}
		}

		/// <summary>
		/// A null or non-Hashtable value is ignored and keeps the current table, whereas Datas
		/// accepts any value, null included.
		/// </summary>
		public object Data
		{
			set
			{
				if (value != null && value is Hashtable)
				{
					m_Datas									= (Hashtable)value;
				}
			}
			get{return m_Datas;}
		}
		public Hashtable Datas
		{
			set{m_Datas = value;}
			get{return m_Datas;}
		}
		public Int32 LevelPosition
		{
			get{return m_LevelPosition;}
			set{m_LevelPosition = value;}
		}

		public Int32 LevelID
		{
			get{return m_Id;}
			set{m_Id = value;}
		}

		public Int32 SonNumber
		{
			get{return m_SonNumber;}
			set{m_SonNumber = value;}
		}

		public GridManagedData Father
		{
			get{return m_Father;}
			set{m_Father = value;}
		}

		public CIPRemoteConstants.GridElementType Type
		{
			get{return m_Type;}
			set{m_Type = value;}
		}

		public CIPRemoteConstants.GridElementType SonType
		{
			get{return m_SonType;}
			set{m_SonType = value;}
		}

		public RowType RowStatus
		{
			get{return m_RowStatus;}
			set{m_RowStatus = value;}
		}

		public Color RowColor
		{
			get{return m_RowColor;}
			set{m_RowColor = value;}
		}

		public Color RowColorLight
		{
			get	{return m_RowColorLight;}
			set	{m_RowColorLight = value;}
		}

		#endregion
		#endregion

		#region Constructeur / Create
		//*******************************************************************************************************************
		//*******************************************************************************************************************
		public GridManagedData(Int32 _rowID, bool _isExpended, bool _isFather, Int32 _level, Int32 _levelID, CIPRemoteConstants.GridElementType _type, CIPRemoteConstants.GridElementType _son)
		{
			try
			{
				m_RowID											= _rowID;
				// m_RowStatus starts at zero, so these two calls only add the requested flags.
				SetStatus(RowType.Expended, _isExpended);
				SetStatus(RowType.Father, _isFather);
				m_Level											= _level;
				m_Id											= _levelID;
				m_Datas											= new Hashtable();
				m_Type											= _type;
				m_SonType										= _son;
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(s_LogType, ex);
			}
		}
		
		public GridManagedData()
		{
		}
		#endregion

		#region Autre methodes

		//*******************************************************************************************************************
		//*******************************************************************************************************************
		public string GetHashKey()
		{
			String												l_HashKey								= "";
			try
			{
				l_HashKey										= GetHashKey(Type, m_Id);
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(s_LogType, ex);
			}

			return l_HashKey;
		}

		/// <summary>
		/// Asking for zero tests that no flag is set. Any other value needs all of its bits set, so
		/// a combined value returns false when only some of its bits are present.
		/// </summary>
		public bool GetStatus(RowType _type)
		{
			bool						l_Return										= false;
			try
			{
				if (_type == 0)
				{
					l_Return								= (m_RowStatus == _type);
				}
				else
				{
					l_Return								= ((m_RowStatus & _type) == _type);
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(s_LogType, ex);
			}
			return l_Return;
		}

		public void SetStatus(RowType _type, bool value)
		{
			try
			{
				// Passing zero clears every flag, whatever value says.
				if (_type == 0)
				{
					m_RowStatus								= _type;
				}
				else
				{
					if (value)
					{
						m_RowStatus							= m_RowStatus | _type;
					}
					else
					{
						// XOR runs only when all bits are present, so clearing an absent flag
						// never toggles it on.
						if (GetStatus(_type))
							m_RowStatus						= m_RowStatus ^ _type;
					}
				}

			}
			catch (Exception ex)
			{
				CLog.Log.AddException(s_LogType, ex);
			}

		}

		public string GetHashKey(CIPRemoteConstants.GridElementType _Type, int _Id)
		{
			return GetHashKeyStatic(_Type, _Id);
		}

		/// <summary>
		/// Builds "TypeName#Id": MAPPING_RULES with id 12 gives "MAPPING_RULES#12". NO_ELEMENT or a
		/// negative id gives an empty string.
		/// </summary>
		public static string GetHashKeyStatic(CIPRemoteConstants.GridElementType _Type, int _Id)
		{
			String							l_HashKey									= "";
			try
			{
				if (_Type != CIPRemoteConstants.GridElementType.NO_ELEMENT && _Id >= 0)
				{
					l_HashKey											= _Type.ToString() + "#" + _Id.ToString();
				}
			}
			catch
			{}
			return l_HashKey;
		}

		public object Clone()
		{
			GridManagedData			l_Clone												= null;
			try
			{
				l_Clone											= new GridManagedData(m_RowID, GetStatus(RowType.Expended), GetStatus(RowType.Father), m_Level, m_Id, m_Type, m_SonType);
				// Hashtable.Clone is shallow, so the copy shares cell objects, Image arrays
				// included; disposing either row disposes images the other still holds. Father is
				// shared as a reference too.
				l_Clone.m_Datas									= (m_Datas != null) ? (Hashtable)m_Datas.Clone() : null;
				l_Clone.m_LevelPosition							= m_LevelPosition;
				l_Clone.m_SonNumber								= m_SonNumber;
				l_Clone.m_Father								= m_Father;
				l_Clone.m_Type									= m_Type;
				// Overwrites the flags set by the constructor, so bits other than Expended and
				// Father are kept as well.
				l_Clone.m_RowStatus								= m_RowStatus;
				l_Clone.m_RowColor								= m_RowColor;
				l_Clone.m_RowColorLight							= m_RowColorLight;
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(s_LogType, ex);
			}
			return l_Clone;
		}

		/// <summary>
		/// Disposes only the Image arrays stored under THUMBNAIL and PLAYED_STATUS; other cells are
		/// left untouched. A value under those keys that is not an Image array, or a null element,
		/// throws; the exception is logged and stops the remaining disposals.
		/// </summary>
		public void Dispose()
		{
			try
			{
				Image[]					l_List													= null;
				if (m_Datas.ContainsKey(ColumnName.THUMBNAIL.ToString()))
				{
					l_List										= (Image[])m_Datas[ColumnName.THUMBNAIL.ToString()];
					if (l_List != null)
					{
						foreach(Image l_Image in l_List)
						{
							l_Image.Dispose();
						}
					}
				}
				if (m_Datas.ContainsKey(ColumnName.PLAYED_STATUS.ToString()))
				{
					l_List										= (Image[])m_Datas[ColumnName.PLAYED_STATUS.ToString()];
					if (l_List != null)
					{
						foreach(Image l_Image in l_List)
						{
							l_Image.Dispose();
						}
					}
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(s_LogType, ex);
			}
		}
		#endregion
	}
}
