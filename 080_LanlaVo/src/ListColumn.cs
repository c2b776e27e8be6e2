using System;
using System.Collections.Generic;
using static RenlaNix.CIPRemoteConstants;

using IpdDataObject;

namespace LanlaVo
{
	/// <summary>
	/// Liste des colonnes de la même catégorie (ex: TypeAsModel, Model ou SubModel)
	/// </summary>
	public class ListColumn : List<Column>, IListType, IDisposable, ICloneable
	{
		private int m_level = -1;
		private bool m_isDisplay = false;
		private GridElementType m_elementType = GridElementType.ModelTypeAsModel;
		private bool m_isLastLevel = false;
		private int m_LogType = 121;


		/// <summary>
		/// Niveau de la catégorie (ex ModalType 1 et SOT 2 pour CD)
		/// </summary>
		public int Level
		{
			get { return m_level; }
		}

		/// <summary>
		/// Type d'affichage de la catégorie
		/// </summary>
		public GridElementType Type
		{
			get { return m_elementType; }
		}

		/// <summary>
		/// Catégorie affichée
		/// </summary>
		public bool IsDisplay
		{
			get { return m_isDisplay; }
			set { m_isDisplay = value; }
		}

		/// <summary>
		/// Dernier niveau de la liste des colonnes
		/// </summary>
		public bool IsLastLevel
		{
			get { return m_isLastLevel; }
			set { m_isLastLevel = value; }
		}
		/// <summary>
		/// Adds a column; a name the catalogue does not hold (ColumnFactory.GetColumn gives null) is left out.
		/// </summary>
		public new void Add(Column _Column)
		{
			if (_Column != null)
				base.Add(_Column);
		}

		/// <summary>
		/// Constructeur.
		/// </summary>
		/// <param name="_level"></param>
		/// <param name="_type"></param>
		/// <param name="_isDisplay"></param>
		public ListColumn(int _level, GridElementType _type, bool _isDisplay)
		{
			try
			{
				m_level = _level;
				m_elementType = _type;
				m_isDisplay = _isDisplay;
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		#region IDisposable Membres

		/// <summary>
		/// Remettre à zéro.
		/// </summary>
		public void Dispose()
		{
			try
			{
				this.Clear();
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		#endregion

		#region ICloneable Membres

		/// <summary>
		/// Méthode de clonage.
		/// </summary>
		/// <returns></returns>
		public object Clone()
		{
			ListColumn returnValue = null;

			try
			{
				returnValue = new ListColumn(m_level, m_elementType, m_isDisplay);
				returnValue.IsLastLevel = m_isLastLevel;

				foreach (Column column in this)
				{
					returnValue.Add((Column)column.Clone());
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
			return returnValue;
		}

		#endregion

		/// <summary>
		/// Always returns an empty list, whatever the columns hold.
		/// </summary>
		public List<ColumnSaved> GetColumnSaved()
		{
			List<ColumnSaved> listColSaved = new List<ColumnSaved>();

			return listColSaved;
		}
		/// <summary>
		/// Approprie les réglages associés aux colonnes actuelles au profit d'un nouveau jeu de colonnes.
		/// </summary>
		/// <param name="_NewListColumn">Nouvelle liste de colonnes</param>
		public void SetListColumn(ListColumn _NewListColumn)
		{
			bool found = false;
			try
			{
				// Parcours des colonnes actuelles
				for (int _i = 0; _i < Count; _i++)
				{
					// Si visible
					if (this[_i].Visible)
					{
						// Recherche dans la nouvelle liste la présence de la colonne visible
						found = false;
						// Stops at the first match, so only the first visible column with a given
						// name receives the settings.
						for (int _j = 0; _j < _NewListColumn.Count && !found; _j++)
						{
							if (_NewListColumn[_j].Visible && _NewListColumn[_j].Name == this[_i].Name)
							{
								// Remplacer les informations
								_NewListColumn[_j].Order = this[_i].Order;
								_NewListColumn[_j].OrderName = this[_i].OrderName;
								_NewListColumn[_j].FilterData = this[_i].FilterData;
								_NewListColumn[_j].IsMovable = this[_i].IsMovable;
								_NewListColumn[_j].IsSortableInternal = this[_i].IsSortableInternal;
								_NewListColumn[_j].IsSpecialThumbnailColumn = this[_i].IsSpecialThumbnailColumn;

								found = true;
							}
						}
					}
				}

				// Clearing first matters when _NewListColumn is this list: AddRange would then add
				// nothing, leaving the list empty.
				Clear();
				// The Column objects are shared with _NewListColumn, not cloned, so later edits to
				// either list's columns show in both.
				AddRange(_NewListColumn);
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Vérification de la présence d'une colonne UF dans la liste des colonnes.
		/// </summary>
		/// <param name="_Id"></param>
		/// <returns></returns>
		public bool ContainsUFColumn(int _Id)
		{
			bool returnValue = false;
			
			try
			{
				// A UserfieldColumn whose ID has no value throws; the exception is logged and the
				// result stays false.
				for (int _i = 0; _i < this.Count && !returnValue; _i++)
				{
					if (this[_i] is UserfieldColumn && ((UserfieldColumn)this[_i]).UFDefinition.ID.Value == _Id)
					{
						returnValue = true;
					}
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
			return returnValue;
		}

		/// <summary>
		/// Suppression des colonnes UF (en cas de changement d'affichage).
		/// </summary>
		public void RemoveUFColumn()
		{
			int _i = 0;
			try
			{
				// The index only advances on non-UF columns because RemoveAt shifts the next
				// column into place.
				while (_i < this.Count)
				{
					if (this[_i] is UserfieldColumn)
					{
						RemoveAt(_i);
					}
					else
					{
						_i++;
					}
				}
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Retourne l'index de la première colonne déplaçable, -1 si aucune colonne déplaçable
		/// </summary>
		/// <returns>IEX : -1 en cas d'exception</returns>
		public int FirstMovableColumnIndex
		{
			get
			{
				try
				{
					return this.FindIndex(delegate(Column c) { return c.IsMovable; });
				}
				catch (Exception ex)
				{
					Log.CLog.Log.AddException(m_LogType, ex);
					return -1;
				}
			}
		}
	}
}
