using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Log.CLog;
using CLog = Log.CLog;
using IpdDataGridControl;
using LanlaVo;
using ScreenManager;
namespace IpdClientDB
{
	/// <summary>
	/// QuickTextSearch use Tool / Form and Grid information 
	/// </summary>
	/// <remarks>
	/// Ce gestionnaire est utilisé dans le ComboBox de la
	/// QuickTextSearch pour la sauvegarde des colonnes de l'accueil du client
	/// </remarks>
	public class QuickTextSearch : IDisposable
	{
		#region DECLARATION
		int m_LogType = 121;

		private RefreshAskedHandler f;
		public event RefreshAskedHandler RefreshAsked
		{
			add
			{
				f += value;
			}
			remove
			{
				f -= value;
			}
		}
		/// <summary>
		/// This second event accessor uses the same delegate field as RefreshAsked, with
		/// synchronized add and remove.
		/// </summary>
		private event RefreshAskedHandler privateRefreshAsked
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				f = (RefreshAskedHandler)System.Delegate.Combine(f, value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				f = (RefreshAskedHandler)System.Delegate.Remove(f, value);
			}
		}
		public delegate void RefreshAskedHandler();

		/// <summary>
		/// Handles  RefreshAsked  event
		/// </summary>
		protected void PerformRefreshAsked()
		{
			try
			{
				// Any exception thrown by a subscriber is logged and stops the handlers that
				// follow it.
				if (f != null)
				{
					f();
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		//colonne active en cours
		private ListColumn m_ListColumn;
		//grid currente où les filtres vont s'appliquer
		private IpdGridView m_GridView;
		//combobox pour la saisie de la recherche rapide
		private ToolStripComboBox m_ComboBox;
		//détection du filte de recherche
		private DetectFormat m_DetectFormat;
		//dernier filtre valide
		private string m_CurrentFilter = "";
		//plugin en cours 
		private RenlaNix.CIPRemoteConstants.PluginGridType m_CurrentPluginType = RenlaNix.CIPRemoteConstants.PluginGridType.LastPlugin;
		//state pour chaque plugin de recherche et de colonnes pour la qts
		private Dictionary<RenlaNix.CIPRemoteConstants.PluginGridType, ListColumn> m_SavedColumnQTSearch;
		private Dictionary<RenlaNix.CIPRemoteConstants.PluginGridType, string> m_StringQTSearch;
		#endregion

		#region INITIALISATION
		/// <summary>
		/// QuickTextSearch appelé pour le client
		/// </summary>
		public QuickTextSearch(ToolStripComboBox _ComboBox, IpdGridView _GridView)
		{
			try
			{
				//Met à jour la comobox du tool quicktextsearch
				if (_ComboBox != null)
				{
					m_ComboBox = _ComboBox;
					m_ComboBox.Leave += new EventHandler(ComboBox_Leave);
					m_ComboBox.KeyPress += new KeyPressEventHandler(ComboBox_KeyPress);
					m_ComboBox.Enter += new EventHandler(ComboBox_Enter);
					m_ComboBox.SelectedIndexChanged += new EventHandler(ComboBox_SelectedIndexChanged);
					m_ComboBox.TextChanged += new EventHandler(ComboBox_TextChanged);
				}

				//detecteur de filtre
				m_DetectFormat = new DetectFormat(DetectFormatMode.QuickTextSearch);

				//initilisation des state par plugin de recherche et colonne pour la qts
				m_SavedColumnQTSearch = new Dictionary<RenlaNix.CIPRemoteConstants.PluginGridType, ListColumn>();

				//set grid
				m_GridView = _GridView;
				m_GridView.PluginChanged += new IpdGridView.PluginChangedEventHandler(m_GridView_PluginChanged);
				//colonne par défaut == colonne en cours
				m_ListColumn = (ListColumn)m_GridView.Modele.GetCurrentListColumn().Clone(); ;
				m_CurrentPluginType = m_GridView.CurrentPlugin;
				m_StringQTSearch = new Dictionary<RenlaNix.CIPRemoteConstants.PluginGridType, string>();
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Sauvegarde les informations de colonnes pour chaque plugin
		/// </summary>
		private void SaveState(RenlaNix.CIPRemoteConstants.PluginGridType _Plugin)
		{
			try
			{
				// LastPlugin means "no plugin yet" and is never stored as a key.
				if (_Plugin != RenlaNix.CIPRemoteConstants.PluginGridType.LastPlugin)
				{
					if (m_StringQTSearch.ContainsKey(_Plugin))
					{
						m_StringQTSearch.Remove(_Plugin);
					}
					m_StringQTSearch.Add(_Plugin, m_CurrentFilter);

					if (m_SavedColumnQTSearch.ContainsKey(_Plugin))
					{
						m_SavedColumnQTSearch.Remove(_Plugin);
					}
					// The list itself is stored, not a copy, so later changes to m_ListColumn also
					// change the saved entry.
					m_SavedColumnQTSearch.Add(_Plugin, this.ListColumn);
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Charge les informations de colonnes pour chaque plugin
		/// </summary>
		private void LoadState()
		{
			try
			{
				if (m_StringQTSearch.ContainsKey(m_GridView.CurrentPlugin))
				{
					SetState(m_StringQTSearch[m_GridView.CurrentPlugin]);
				}
				else
				{
					SetState("");
				}

				if (m_SavedColumnQTSearch.ContainsKey(m_GridView.CurrentPlugin))
				{
					//colonne en cours = la colonne sauvegardée
					m_ListColumn = m_SavedColumnQTSearch[m_GridView.CurrentPlugin];
				}
				else
				{
					//colonne par défaut == colonne en cours
					m_ListColumn = (ListColumn)m_GridView.Modele.GetCurrentListColumn().Clone();
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Met à jour la recherche en fonction des données
		/// </summary>
		private void SetState(string _Data)
		{
			try
			{
				if (_Data != null && _Data != "" && m_ComboBox != null)
				{
					// Leading spaces are removed before validation; trailing ones are removed by
					// ValidateQuickTextSearch.
					m_ComboBox.Text = _Data.TrimStart(new char[] { ' ' });
					ValidateQuickTextSearch(true);
					// The filter is copied from the box after validation, so it holds the trimmed
					// text even if validation rejected it.
					m_CurrentFilter = m_ComboBox.Text;
				}
				else
				{
					m_CurrentFilter = "";
					// This branch also runs when m_ComboBox is null, which throws here and is
					// logged.
					m_ComboBox.Text = "";
					m_ComboBox.BackColor = System.Drawing.Color.White;
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Efface les filtres en cours
		/// </summary>
		/// <remarks>
		/// Pour que le timecode de la fonction timecode reflete celui de la fenetre
		/// </remarks>
		public void Clear()
		{
			try
			{
				m_CurrentFilter = "";
				m_ComboBox.BackColor = System.Drawing.Color.White;
				m_ComboBox.Text = "";
				//Mets à 0 la variable de lancement de la rmt lorsqu'on clic sur click
				m_GridView.CurrentTimeCodeFilter = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode.Empty;
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}


		/// <summary>
		/// Lance la commande pour afficher les filtres les plus récents
		/// </summary>
		private void ValidateQuickTextSearch(bool _Force)
		{
			bool needRefreshGrid = false; // Indique si on doit avertir le parent de l'acceptation d'un nouveau filtre
			string TrimmedString = "";

			try
			{
				if (m_ComboBox != null)
				{
					TrimmedString = m_ComboBox.Text.TrimEnd();

					//si c'est le filtre courant on ne le rejoue pas sauf si on y est poussé
					if (m_CurrentFilter == TrimmedString && !_Force)
					{
						m_ComboBox.BackColor = System.Drawing.Color.Green;
					}
					else
					{
						//reset des filtres 
						m_GridView.Modele.FiltersReset(enumFiltersOrigin.QuickTextSearch);

						// An empty query clears the search and still asks for a refresh so the
						// grid shows all rows again.
						if (TrimmedString == String.Empty)
						{
							needRefreshGrid = true;
							m_ComboBox.BackColor = System.Drawing.Color.White;
							m_ComboBox.Text = TrimmedString;
							m_CurrentFilter = TrimmedString;
						}
						else
						{
							// on vérifie d'abord que le filtre est légal
							if (m_DetectFormat.VerifQuickTextSearchSyntaxe(TrimmedString))
							{
								//parse du filter
								Token mToken = m_DetectFormat.Parse(TrimmedString, DetectFormatType.QuickTextSearch, TokenOperator.And, true);
								// A null token leaves the filter reset but m_CurrentFilter
								// unchanged, and no refresh is asked.
								if (mToken != null)
								{
									//filtres sur la grid
									m_GridView.Modele.FilterQuickTextSearch(mToken);

									//ajoute au combobox
									if (!m_ComboBox.Items.Contains(TrimmedString))
									{
										m_ComboBox.Items.Add(TrimmedString);
									}
									m_CurrentFilter = TrimmedString;
									m_ComboBox.BackColor = System.Drawing.Color.Green;
									needRefreshGrid = true;
								}
							}
							else // Message d'erreur si la syntaxe du filtre n'est pas légale
							{
								TORVOLINMessageBox.ZensaRo.MessageBox.Show("The text you enter cannot contain apostrophe nor quotation mark on their own.  A word like Dall' Orto should be written \"Dall' Orto\"", "Text search : Syntax error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);

								// The shortcuts are switched off again after the message box,
								// since focus moving away from the combo box can turn them back
								// on.
								if (RenlaNix.StaticMatrixFunction.matrix != null)
								{
									RenlaNix.StaticMatrixFunction.matrix.DeactivateShortcut();
								}
							}
						}
					}

					if (needRefreshGrid)
					{
						PerformRefreshAsked();
					}
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}
		#endregion

		#region ACCESSORS
		/// <summary>
		/// obtient et modifie les colonnes de la quicktextsearch
		/// </summary>
		public ListColumn ListColumn
		{
			get
			{
				return m_ListColumn;
			}
			set
			{
				// The setter clones its value, so the caller's list is not shared; the getter
				// returns the live list.
				m_ListColumn = (ListColumn)value.Clone();
			}
		}

		/// <summary>
		/// Modifie le filtre courant
		/// </summary>
		public string CurrentFilter
		{
			get
			{
				return m_CurrentFilter;
			}
			set
			{
				m_CurrentFilter = value;
				if (m_ComboBox != null)
				{
					m_ComboBox.Text = value;
				}

				// Setting the filter always reapplies it, even when the text is unchanged.
				ValidateQuickTextSearch(true);
			}
		}

		public DetectFormatMode DetectFormat
		{
			get
			{
				return m_DetectFormat.Mode;
			}
		}
		#endregion

		#region DATABASE
		/// <summary>
		/// Vide le dictionnaire 
		/// </summary>
		private void ClearQTSave()
		{
			try
			{
				if (m_SavedColumnQTSearch == null)
				{
					m_SavedColumnQTSearch = new Dictionary<RenlaNix.CIPRemoteConstants.PluginGridType, ListColumn>();
				}
				else
				{
					m_SavedColumnQTSearch.Clear();
				}
				if (m_StringQTSearch == null)
				{
					m_StringQTSearch = new Dictionary<RenlaNix.CIPRemoteConstants.PluginGridType, string>();
				}
				else
				{
					m_StringQTSearch.Clear();
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Sauvegarde les state de tous les plugins pour la quicktextsearch en DB
		/// </summary>
		/// <param name="_GUID"></param>
		public void SaveAllQTinDB(Guid _GUID)
		{
			int Retcode = -1;
			IpdDataObject.ColumnSaved colonne = null;

			try
			{
				//Save des colonnes avant la save
				SaveState(m_CurrentPluginType);

				// Juste pour créer un objet afin de purger la table des playlist client (elles seront recréées juste en dessous)
				colonne = new IpdDataObject.ColumnSaved();
				colonne.DataGridGuid.Value = _GUID;
				colonne.Origin.Value = RenlaNix.CIPRemoteConstants.ColumnSavedOrigin.QuickTextSearch;
				// All QuickTextSearch rows of this grid are deleted before being re-inserted, so
				// plugins no longer in the dictionary do not leave stale rows behind.
				colonne.DeleteFromDB(out Retcode);

				LanlaVo.ListColumn sColomns = null;
				foreach (KeyValuePair<RenlaNix.CIPRemoteConstants.PluginGridType, ListColumn> pair in m_SavedColumnQTSearch)
				{
					sColomns = pair.Value;
					for (int i = 0; i < sColomns.Count; i++)
					{
						colonne = sColomns[i].GetColumnSaved();
						colonne.DataGridGuid.Value = _GUID;
						colonne.PluginGridType.Value = pair.Key;
						colonne.Origin.Value = RenlaNix.CIPRemoteConstants.ColumnSavedOrigin.QuickTextSearch;
						// Only the column layout is stored for the quick search; filter values are
						// nulled so a saved column never carries a filter with it.
						colonne.FilterData.IsNull = true;
						colonne.FilterDataDisplay.IsNull = true;
						colonne.FilterDataSQL.IsNull = true;
						// Position is the index in the list, which is what the Position sort
						// restores on load.
						colonne.Position.Value = i;
						colonne.SaveIntoDB(false);
					}
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Charge en DB le fichier des colonnes sélectionnées
		/// </summary>
		/// <param name="_GUID"></param>
		public void LoadAllQTinDB(Guid _GUID)
		{
			IpdDataObject.ColumnSaved colJerry = null;

			try
			{
				// Both dictionaries are emptied before reading, because the Add calls below throw
				// on a key already present; the exception would be logged and the rest of the load
				// skipped.
				ClearQTSave();

				colJerry = new IpdDataObject.ColumnSaved();
				colJerry.Origin.Value = RenlaNix.CIPRemoteConstants.ColumnSavedOrigin.QuickTextSearch;
				colJerry.DataGridGuid.Value = _GUID;

				IpdDataObject.orderBy<IpdDataObject.ColumnSaved> oOrderby = new IpdDataObject.orderBy<IpdDataObject.ColumnSaved>();
				// The sort order matters: grouping below relies on rows of one plugin being
				// adjacent, and Position keeps columns in their saved order inside a group.
				oOrderby.Add(colJerry, colJerry.PluginGridType, IpdDataObject.OrderType.Ascending);
				oOrderby.Add(colJerry, colJerry.Level, IpdDataObject.OrderType.Ascending);
				oOrderby.Add(colJerry, colJerry.GridElementType, IpdDataObject.OrderType.Ascending);
				oOrderby.Add(colJerry, colJerry.Position, IpdDataObject.OrderType.Ascending);
				List<IpdDataObject.ColumnSaved> qt = colJerry.SelectFromDB<IpdDataObject.ColumnSaved>(false, oOrderby);

				LanlaVo.ListColumn sColomns = null;
				RenlaNix.CIPRemoteConstants.GridElementType cetype = RenlaNix.CIPRemoteConstants.GridElementType.NotDefined;
				// LastPlugin works as a "no group yet" marker, so the first row always opens a new
				// list.
				RenlaNix.CIPRemoteConstants.PluginGridType compare = RenlaNix.CIPRemoteConstants.PluginGridType.LastPlugin;
				if (qt != null && qt.Count > 0)
				{
					for (int i = 0; i < qt.Count; i++)
					{
						if (compare != qt[i].PluginGridType.Value)
						{
							compare = qt[i].PluginGridType.Value;
							cetype = qt[i].GridElementType.Value;
							sColomns = new ListColumn(qt[i].Level.Value, cetype, true);
							m_SavedColumnQTSearch.Add(compare, sColomns);
						}
						sColomns.Add(ColumnFactory.GetColumn(qt[i]));
					}
				}

				// LoadState runs after the dictionaries are rebuilt, so the combo box and the
				// active columns reflect the loaded state of the current plugin.
				LoadState();
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Sauvegarde les colonnes pour la recherche en DB
		/// </summary>
		/// <param name="_PluginGrid"></param>
		/// <param name="_Origin"></param>
		/// <param name="_OriginID"></param>
		/// <returns>la requete de la quicktexsearch en cours</returns>
		public string SaveOnPlugin(RenlaNix.CIPRemoteConstants.PluginGridType _PluginGrid, RenlaNix.CIPRemoteConstants.ColumnSavedOrigin _Origin, int _OriginID)
		{
			string returnvalue = "";
			IpdDataObject.ColumnSaved colonne = null;

			try
			{
				//colonnes visibles
				for (int i = 0; i < m_ListColumn.Count; i++)
				{
					if (m_ListColumn[i].Visible)
					{
						colonne = m_ListColumn[i].GetColumnSaved();
						colonne.PluginGridType.Value = _PluginGrid;
						colonne.Origin.Value = RenlaNix.CIPRemoteConstants.ColumnSavedOrigin.QuickTextSearch;
						if (_Origin == RenlaNix.CIPRemoteConstants.ColumnSavedOrigin.Bin)
						{
							colonne.BinID.Value = _OriginID;
						}
						else
						{
							colonne.SavedFilterID.Value = _OriginID;
						}
						colonne.FilterData.IsNull = true;
						colonne.FilterDataDisplay.IsNull = true;
						colonne.FilterDataSQL.IsNull = true;
						colonne.Position.Value = i;
						colonne.SaveIntoDB(false);
					}
				}

				//la requete de la qts
				returnvalue = m_CurrentFilter;
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
			return returnvalue;
		}

		/// <summary>
		/// Charge les colonnes pour la recherche en DB
		/// </summary>
		/// <param name="_Text"></param>
		/// <param name="_PluginGrid"></param>
		/// <param name="_Origin"></param>
		/// <param name="_OriginID"></param>
		/// <param name="_Merge">les colonnes sont-ils ajoutées aux colonnes en cours ?</param>
		public void LoadOnPlugin(string _Text, RenlaNix.CIPRemoteConstants.PluginGridType _PluginGrid, RenlaNix.CIPRemoteConstants.ColumnSavedOrigin _Origin, int _OriginID, bool _Merge)
		{
			IpdDataObject.ColumnSaved colJerry = null;

			try
			{
				colJerry = new IpdDataObject.ColumnSaved();
				colJerry.PluginGridType.Value = _PluginGrid;
				colJerry.Origin.Value = RenlaNix.CIPRemoteConstants.ColumnSavedOrigin.QuickTextSearch;
				if (_Origin == RenlaNix.CIPRemoteConstants.ColumnSavedOrigin.Bin)
				{
					colJerry.BinID.Value = _OriginID;
				}
				else
				{
					colJerry.SavedFilterID.Value = _OriginID;
				}

				IpdDataObject.orderBy<IpdDataObject.ColumnSaved> oOrderby = new IpdDataObject.orderBy<IpdDataObject.ColumnSaved>();
				oOrderby.Add(colJerry, colJerry.PluginGridType, IpdDataObject.OrderType.Ascending);
				oOrderby.Add(colJerry, colJerry.Level, IpdDataObject.OrderType.Ascending);
				oOrderby.Add(colJerry, colJerry.GridElementType, IpdDataObject.OrderType.Ascending);
				oOrderby.Add(colJerry, colJerry.Position, IpdDataObject.OrderType.Ascending);
				List<IpdDataObject.ColumnSaved> qt = colJerry.SelectFromDB<IpdDataObject.ColumnSaved>(false, oOrderby);
				LanlaVo.ListColumn sColumns = null;
				RenlaNix.CIPRemoteConstants.GridElementType cetype = RenlaNix.CIPRemoteConstants.GridElementType.NotDefined;
				RenlaNix.CIPRemoteConstants.PluginGridType compare = RenlaNix.CIPRemoteConstants.PluginGridType.LastPlugin;
				if (qt != null && qt.Count > 0)
				{
					for (int i = 0; i < qt.Count; i++)
					{
						// Rows are grouped per plugin as in LoadAllQTinDB; an existing entry for
						// that plugin is replaced rather than added, so repeated loads do not
						// throw on a duplicate key.
						if (compare != qt[i].PluginGridType.Value)
						{
							compare = qt[i].PluginGridType.Value;
							cetype = qt[i].GridElementType.Value;
							sColumns = new ListColumn(qt[i].Level.Value, cetype, true);
							if (m_SavedColumnQTSearch.ContainsKey(compare))
							{
								m_SavedColumnQTSearch.Remove(compare);
							}
							m_SavedColumnQTSearch.Add(compare, sColumns);
						}
						sColumns.Add(ColumnFactory.GetColumn(qt[i]));
					}
				}

				//merge ou non avec les colonnes visibles 
				if (_Merge)
				{
					bool isunicolumn = false;
					// When merging, the loaded query text is appended to the current one with a
					// space, and SetState trims the leading space when the current filter is
					// empty.
					SetState(m_CurrentFilter + " " + _Text);
					for (int i = 0; i < sColumns.Count; i++)
					{
						isunicolumn = false;
						for (int j = 0; j < m_ListColumn.Count && !isunicolumn; j++)
						{
							// A column counts as already present when both Origin and Name match;
							// it is then made visible if either copy is visible, and not added
							// twice.
							if (m_ListColumn[j].Origin == sColumns[i].Origin && m_ListColumn[j].Name == sColumns[i].Name)
							{
								isunicolumn = true;
								m_ListColumn[j].Visible |= sColumns[i].Visible;
							}
						}
						if (!isunicolumn)
						{
							m_ListColumn.Add(sColumns[i]);
						}
					}
				}
				else
				{
					// Without merge the loaded list replaces the active columns outright and is
					// not cloned.
					m_ListColumn = sColumns;
					SetState(_Text);
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// supprime de la base de donnée en fonction des nodes/plugins tout ce qui existe pour la quicktextsearch
		/// </summary>
		/// <param name="_PluginGrid"></param>
		/// <param name="_Origin"></param>
		/// <param name="_OriginID"></param>
		public void RemoveOnPlugin(RenlaNix.CIPRemoteConstants.PluginGridType _PluginGrid, RenlaNix.CIPRemoteConstants.ColumnSavedOrigin _Origin, int _OriginID)
		{
			int Retcode = -1;
			IpdDataObject.ColumnSaved colonne = null;

			try
			{
				colonne = new IpdDataObject.ColumnSaved();
				colonne.PluginGridType.Value = _PluginGrid;
				colonne.Origin.Value = RenlaNix.CIPRemoteConstants.ColumnSavedOrigin.QuickTextSearch;
				if (_Origin == RenlaNix.CIPRemoteConstants.ColumnSavedOrigin.Bin)
				{
					colonne.BinID.Value = _OriginID;
				}
				else
				{
					colonne.SavedFilterID.Value = _OriginID;
				}
				colonne.DeleteFromDB(out Retcode);
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}
		#endregion

		#region EVENTS
		/// <summary>
		/// permet de connaitre lorsqu'il y a modification en cours
		/// </summary>
		private void ComboBox_TextChanged(System.Object sender, EventArgs e)
		{
			try
			{
				//passage du texte en rouge ou en blanc en fonction des cas
				if (m_CurrentFilter == m_ComboBox.Text)
				{
					if (m_CurrentFilter != "")
					{
						if (m_ComboBox.BackColor != System.Drawing.Color.Green)
						{
							m_ComboBox.BackColor = System.Drawing.Color.Green;
						}
					}
					else if (m_ComboBox.BackColor != System.Drawing.Color.White)
					{
						m_ComboBox.BackColor = System.Drawing.Color.White;
					}
				}
				else if (m_ComboBox.BackColor != System.Drawing.Color.Red)
				{
					m_ComboBox.BackColor = System.Drawing.Color.Red;
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// lors d'une touche entré dans la quicktextsearch on lance une recherche si c'est return
		/// </summary>
		private void ComboBox_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			try
			{
				// Key code 13 is Enter.
				if (m_GridView != null && e.KeyChar == 13)
				{
					ValidateQuickTextSearch(false);
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// on perd l'entré de la quicktextsearch
		/// </summary>
		private void ComboBox_Leave(System.Object sender, EventArgs e)
		{
			try
			{
				//matrice on réactive les raccourcis
				if (RenlaNix.StaticMatrixFunction.matrix != null)
				{
					RenlaNix.StaticMatrixFunction.matrix.ActivateShortcut();
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// on rentre dans la quicktextsearch
		/// </summary>
		private void ComboBox_Enter(System.Object sender, EventArgs e)
		{
			try
			{
				//matrice on désactive les raccourcis
				if (RenlaNix.StaticMatrixFunction.matrix != null)
				{
					RenlaNix.StaticMatrixFunction.matrix.DeactivateShortcut();
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// on en fait une nouvelle sélection
		/// </summary>
		private void ComboBox_SelectedIndexChanged(System.Object sender, EventArgs e)
		{
			try
			{
				if (m_GridView != null)
				{
					ValidateQuickTextSearch(false);
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// changement de plugin, gestion sauvegarde/chargement du filtre de la recherche rapide
		/// </summary>
		private void m_GridView_PluginChanged(object sender, RenlaNix.CIPRemoteConstants.PluginGridType _Plugin)
		{
			try
			{
				// Order matters: the old plugin is saved under its previous type before
				// m_CurrentPluginType is updated, then the new plugin's state is loaded and
				// reapplied.
				SaveState(m_CurrentPluginType);
				m_CurrentPluginType = _Plugin;
				LoadState();
				ValidateQuickTextSearch(true);
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// clear des filtres
		/// </summary>
		public void Clear_Click(System.Object sender, System.EventArgs e)
		{
			try
			{
				if (m_GridView != null)
				{
					m_GridView.Modele.FilterQuickTextSearchClear();
					m_CurrentFilter = "";
					m_ComboBox.BackColor = System.Drawing.Color.White;
					m_ComboBox.Text = "";
					PerformRefreshAsked();
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// help form
		/// </summary>
		public void Help_Click(System.Object sender, System.EventArgs e)
		{
			try
			{
				LanlaVo.QuickTextSearchHelp oHelp = new LanlaVo.QuickTextSearchHelp();
				ScreenManager.ScreenManager.SetFormLocation(oHelp);
				oHelp.ShowDialog();
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// permet la sélection de colonnes pour la recherche rapide
		/// </summary>
		public void SelectColumn_Click(System.Object sender, System.EventArgs e)
		{
			try
			{
				if (m_GridView != null)
				{
					frmSelectColumn FMscl = new frmSelectColumn(enumSelectColumnType.ColumnForQTS, m_GridView.CurrentPlugin);
					ScreenManager.ScreenManager.SetFormLocation(FMscl);
					FMscl.ListColumn = m_ListColumn;
					FMscl.DefaultListColumn = m_GridView.Modele.GetCurrentListColumn();

					System.Windows.Forms.DialogResult dr = FMscl.ShowDialog();
					if (dr == DialogResult.OK)
					{
						m_ListColumn = FMscl.ListColumn;
						ValidateQuickTextSearch(true);
					}
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}
		#endregion

		#region DISPOSE
		/// <summary>
		/// Clean
		/// </summary>
		public void Dispose()
		{
			try
			{
				if (m_ComboBox != null)
				{
					m_ComboBox.Leave -= new EventHandler(ComboBox_Leave);
					m_ComboBox.KeyPress -= new KeyPressEventHandler(ComboBox_KeyPress);
					m_ComboBox.Enter -= new EventHandler(ComboBox_Enter);
					m_ComboBox.SelectedIndexChanged -= new EventHandler(ComboBox_SelectedIndexChanged);
					m_ComboBox = null;
				}
				if (m_SavedColumnQTSearch != null)
				{
					m_SavedColumnQTSearch.Clear();
					m_SavedColumnQTSearch = null;
				}
				if (m_GridView != null)
				{
					m_GridView = null;
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}
		#endregion
	}
}
