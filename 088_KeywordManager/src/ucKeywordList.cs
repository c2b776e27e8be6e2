using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using IpdDataObject;
using RenlaNix;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using LanlaVo;
using CommandQueuing;
using CLog = Log.CLog;


namespace KeywordManager
{
    public partial class ucKeywordList : KeywordDataBase, IMessageFilter
    {
		#region Properties

		/// <summary>
		/// Correspond au decalage avec le debit de la liste en cours de traitment. utilise principalement pour le scrollbar
		/// </summary>
		private int m_KeywordOffset = 0;
		
		/// <summary>
		/// Nombre de ligne en fonction de la hauteur et de la taille accorder aux mot cles
		/// </summary>
		private int m_NbRows = 0;
		
		/// <summary>
		/// nombre de colone en fonction de la hauteur et de la taille accorder aux mot cles
		/// </summary>
		private int m_NbColumns = 0;
		
		/// <summary>
		/// Tokens correspond au token deja selectionne par le filtre courant.
		/// Permet de colorier la selection des mot cles automatiquement
		/// </summary>
		private List<Token> m_Tokens;
		
		/// <summary>
		/// Liste des mot cles.
		/// On essaye de faire en sorte que cette liste n'ait pas trop d'element.
		/// pour les premiers kw (alphabetique).
		/// Ensuite lorsque l'on fait une recherche on ajoute les nouveau mot cle mais sans supprimer les premier.
		/// </summary>
		public static List<KeywordListItem> m_KeywordList = new List<KeywordListItem>();
		
		/// <summary>
		/// liste de kw resultant de la dernier recherche
		/// </summary>
		private List<KeywordListItem> m_KeywordListInSearch = new List<KeywordListItem>();
		
		/// <summary>
		/// taille d'un mot cle
		/// </summary>
		private Size m_KeywordSize = new Size(150, 10);
		
		/// <summary>
		/// brush correspond a la couleur donner aux fond par de manner a savoir quel kw est selectionne.
		/// </summary>
		private SolidBrush m_SelectedSolidBrush = new SolidBrush(Color.FromArgb(128, Color.PaleGreen));
		
		/// <summary>
		/// interuptor, permet de savoir si on doit stoper les requetes
		/// </summary>
		private DataObjectBase.AbortObject m_AbortObject = new IpdDataObject.DataObjectBase.AbortObject();
		
		/// <summary>
		/// permet de connaitre le type de log applique a cette instance
		/// </summary>
		private int m_LogType = 121;
		
		/// <summary>
		/// chaine de caractere correspond a ce que tappe l'utilisateur dans le match
		/// </summary>
		private string m_SearchString = "";
		#endregion
		
		
		/// <summary>
		/// construit le controle
		/// </summary>
		public ucKeywordList()
			: this(new List<Token>(), "")
		{
		}
		
		
        #region Constructor

		public ucKeywordList(List<Token> _Tokens, string _SearchString)
		{

			InitializeComponent();
			
			m_Tokens = _Tokens;
			m_SearchString = _SearchString;
			
			hScroll.TrackPositionChanged += new LorviDor.IpdScrollBar.IpdHScrollBar.TrackPositionChangedHandler(hScroll_TrackPositionChanged);
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.Selectable, true);
			Dock = DockStyle.Fill;
			hScroll.Visible = false;

			// The static list is shared by all instances, so a new control starts with whatever
			// any earlier instance has already loaded.
			m_KeywordListInSearch.AddRange(m_KeywordList.ToArray());
			
			// The filter is application-wide, and Dispose must remove it so a disposed control no
			// longer receives key messages.
			Application.AddMessageFilter(this);
		}
		#endregion
		
		#region GUI BaseKeyword
		/// <summary>
		/// permet de vider le controle 
		/// </summary>
		public override void Clear()
		{
			
			try
			{
				for (int j = 0; j < m_KeywordListInSearch.Count; j++)
				{
					if(m_KeywordListInSearch[j].IsSelected.Value)
					{
						m_KeywordListInSearch[j].IsSelected.Value = false;
						PerformKeywordRemoved(m_KeywordListInSearch[j]);
					}
				}
				this.Invalidate();
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}
		
		
		/// <summary>
		/// permet de refresh le keywordList
		/// </summary>
		public void RefreshKeywordList()
		{
			try
			{
				CommandQueue.GlobalInstance.Enqueue(new Command("RefreshKeywordList", m_LogType, delegate()
				{
					DoRefreshKeywordList();
				},
				new Command.CallbackDelegate(DoRefreshKeywordListCallBack)));
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}
		
		/// <summary>
		/// recupere tout les mot cles de la base.
		/// </summary>
		public void DoRefreshKeywordList()
		{
			try
			{
				int numberOfKeywords = 0;
				// Only the last assignment counts: each batch is fixed at 5000 rows whatever the
				// grid size, so the two earlier values of max have no effect.
				int max = (1000);
				max = m_NbColumns * m_NbRows;
				max = (5000);
				// Both lists are emptied before the first query so the background batches that
				// follow can rely on m_KeywordList being sorted by Value and holding only rows
				// already fetched.
				m_KeywordList.Clear();
				m_KeywordListInSearch.Clear();
				
				// The total is read once, before any batch, and passed along to every later batch
				// as the stop condition. Keywords added to the table after this point are not
				// counted.
				numberOfKeywords = GetNumberOfKeywords();
				
				KeywordListItem boKeyword = new KeywordListItem();
				List<KeywordListItem> bboKeyword;
				boKeyword.SelectFromDB("SELECT TOP " + max.ToString() + " * FROM Keyword order by Value Asc", new object[0], false, out bboKeyword, ref m_AbortObject);
				
				m_KeywordList.AddRange(bboKeyword);
				m_KeywordListInSearch.AddRange(bboKeyword);
				
				ColorActualSelection();
				InitDrawing();
				// This method runs on the command queue, so the layout step is handed back with
				// BeginInvoke rather than called directly. Without a handle there is no window to
				// marshal to, and the next resize will run the layout anyway.
				if(IsHandleCreated)
					StaticMatrixFunction.DoBeginInvoke(new CCShowDelegate.DelegateDo(InitGuiDrawing));
				
				// The rest of the table is loaded by a chain of queued commands, one batch each,
				// so no single query blocks the queue. Example: 12000 keywords gives 5000 here,
				// then 5000 and 2000 in two more commands.
				CommandQueue.GlobalInstance.Enqueue(new Command("DoRefreshKeywordListSuite", m_LogType, delegate()
				{
					DoRefreshKeywordListSuite(numberOfKeywords);
				},
				new Command.CallbackDelegate(DoRefreshKeywordListCallBack)));
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}
		
		/// <summary>
		/// permet de verifier si la liste en memoire est a jour.
		/// </summary>
		/// <returns></returns>
		public bool CheckModifyKW()
		{
			CIpRemoteDb.CIpRemoteDb RemoteDb = null;
			SqlDataReader sqlDR = null;
			bool bRet = false;
			
			try
			{
				object Count = null;
				if (m_KeywordList.Count == 0)
				{
					return GetNumberOfKeywords() != 0;
				}
				RemoteDb = new CIpRemoteDb.CIpRemoteDb("CheckModifyKW", m_LogType);
				// The query matches every loaded Value. It returns true when the database holds a
				// different number of them, for example after a rename or a delete.
				string query = "Select Count(0) from Keyword where Value IN("; 
				foreach (KeywordListItem iplArticle in m_KeywordList)
				{
					// Quotes are doubled so that a value containing an apostrophe stays inside its
					// SQL string literal.
					query += "'"+ iplArticle.Value.Value.ToString().Replace("'", "''") +"',";
				}
				// This removes the trailing comma. The list is not empty here, so a comma is
				// always present.
				query = query.Remove(query.Length - 1, 1)+")";
	            if (RemoteDb.Scalar(ref Count, query) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK && Count != DBNull.Value && Count != null && Count is int)
	            {
	                if(m_KeywordList.Count != (int)Count)
	                {
	                    bRet = true;
	                }
	            }
			}
			catch(Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
			finally
			{
				try
				{
					if (sqlDR != null)
					{
						sqlDR.Close();
						sqlDR = null;
					}
					if (RemoteDb != null)
					{
						RemoteDb.Destroy();
						RemoteDb = null;
					}
				}
				catch (Exception e)
				{
					CLog.Log.AddException(m_LogType, e);
				}
			}

			
			return bRet;
		}

		public int CompareKWCount()
		{
			CIpRemoteDb.CIpRemoteDb RemoteDb = null;
			SqlDataReader sqlDR = null;
			int bRet = 0;
			
			try
			{
				if(m_KeywordList.Count > 0)
				{
    				object Count = null;
    				RemoteDb = new CIpRemoteDb.CIpRemoteDb("CompareKWCount", m_LogType);
    				string query = "Select count(0) FROM Keyword"; 
    	            if (RemoteDb.Scalar(ref Count, query) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK && Count != DBNull.Value && Count != null && Count is int)
    	            {
    	                if(m_KeywordList.Count != (int)Count)
    	                {
    	                    // A positive result means the database has more keywords than are
    	                    // loaded, and a negative result means it has fewer. Zero is returned
    	                    // when the counts match or the query fails.
    	                    return (((int)Count) - m_KeywordList.Count);
    	                }
    	            }
				}
				else
				{
				    // When nothing is loaded, a full synchronous reload replaces the comparison
				    // and 0 is returned.
				    DoRefreshKeywordList();
				}
			}
			catch(Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
			finally
			{
				try
				{
					if (sqlDR != null)
					{
						sqlDR.Close();
						sqlDR = null;
					}
					if (RemoteDb != null)
					{
						RemoteDb.Destroy();
						RemoteDb = null;
					}
				}
				catch (Exception e)
				{
					CLog.Log.AddException(m_LogType, e);
				}
			}

			return bRet;
		}

		
		/// <summary>
		/// action de recuperation suite a l'action precedente.
		/// (ex : refresh ->doRefreshKeywordList ->doRefreshKeywordListSuite)
		/// </summary>
		/// <param name="_NumberOfKeywords"></param>
		public void DoRefreshKeywordListSuite(int _NumberOfKeywords)
		{
			int max = (2000);
			KeywordListItem boKeyword = new KeywordListItem();
			List<KeywordListItem> bboKeyword = new List<KeywordListItem>();
			
			try
			{
				// The chain stops once the loaded count reaches the total read at the start, or
				// when the abort flag is raised.
				if (m_KeywordList.Count < _NumberOfKeywords && !m_AbortObject.Interupt)
				{
					if(IsHandleCreated && ParentForm != null)
					{
						max = (60 * m_NbColumns * m_NbRows);
					}
					else
					{
						max = (5 * m_NbColumns * m_NbRows);
					}
					
					// As in DoRefreshKeywordList, only this value is used; the grid-based values
					// above are overwritten.
					max = 5000;
					
					// This is keyset paging: the next batch starts strictly after the last Value
					// already loaded. It needs m_KeywordList to be non-empty and sorted ascending
					// by Value. Rows sharing that exact Value are skipped.
					boKeyword.SelectFromDB("SELECT TOP " + max.ToString() + " * FROM Keyword WHERE Value>@1 order by Value Asc", new object[]{m_KeywordList[m_KeywordList.Count - 1].Value.Value}, false, out bboKeyword, ref m_AbortObject);
					
					m_KeywordList.AddRange(bboKeyword);
					m_KeywordListInSearch.AddRange(bboKeyword);
					
					InitDrawing();
					
					if(IsHandleCreated && ParentForm != null && !ParentForm.IsDisposed)
						StaticMatrixFunction.DoBeginInvoke(new CCShowDelegate.DelegateDo(InitGuiDrawing));
					
					// A new command is queued only while rows remain, so each command re-checks
					// the count and the abort flag before queueing the next.
					if (bboKeyword.Count > 0 && m_KeywordList.Count < _NumberOfKeywords && !m_AbortObject.Interupt)
					{
						CommandQueue.GlobalInstance.Enqueue(new Command("DoRefreshKeywordListSuite", m_LogType, delegate()
						{
							DoRefreshKeywordListSuite(_NumberOfKeywords);
						},
						new Command.CallbackDelegate(DoRefreshKeywordListCallBack)));
					}
				}
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}
		
		/// <summary>
		/// fonction de callback pour doRefreshKeywordListSuite()
		/// </summary>
		/// <param name="_Command"></param>
		private void DoRefreshKeywordListCallBack(Command _Command)
		{
			try
			{
				// The callback can run after the form has closed, so the redraw is queued only
				// while there is still a handle and a parent form.
				if (!m_AbortObject.Interupt && IsHandleCreated && ParentForm != null)
				{
					StaticMatrixFunction.DoBeginInvoke(new CCShowDelegate.DelegateDo(InitGuiDrawing));
				}
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}
		
		/// <summary>
		/// permet de colorer les kw deja selectionne. utile principalement pour les filtres
		/// </summary>
		private void ColorActualSelection()
		{
			try
			{
				if (m_Tokens != null)
				{
					for (int i = 0; i < m_Tokens.Count; i++)
					{
						// Only foreign-key tokens carry a keyword ID, so every other token type is
						// ignored.
						if (m_Tokens[i].Type == DetectFormatType.DetectForeignKey)
						{
							int kwID = -1;
							
							if (m_Tokens[i].Type == DetectFormatType.DetectForeignKey)
							{
								kwID = (int)m_Tokens[i].Value;
							}
							else
							{
								kwID = -1;
							}
							
							
							for (int j = 0; j < m_KeywordListInSearch.Count; j++)
							{
								
								// The loop breaks at the first unselected match, so each token
								// marks at most one item. A keyword that is already selected is
								// never reported again.
								if (m_KeywordListInSearch[j].ID.Value == kwID && !m_KeywordListInSearch[j].IsSelected.Value)
								{
									m_KeywordListInSearch[j].IsSelected.Value = true;
									break;
								}
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}
		
		/// <summary>
		/// permet de rafraichir le graphique a partir d'une modification des token.
		/// </summary>
		/// <param name="_Tokens">list de token avec les nouvelles valeurs</param>
		public void RefreshGraphics(List<Token> _Tokens)
		{
			try
			{
				m_Tokens = _Tokens;
				
				InitDrawing();
				InitGuiDrawing();
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}
		
		/// <summary>
		/// initialise la dimention du mot cle en fonction de sa taille en caractere
		/// </summary>
		private void InitDrawing()
		{
			try
			{
				int max = 0;
				for (int i = 0; i < m_KeywordListInSearch.Count; i++)
				{
					if (m_KeywordListInSearch[i].Value.Value.Length > max)
					{
						max = m_KeywordListInSearch[i].Value.Value.Length;
					}
				}
				// This assumes about 10 pixels per character on a 15-pixel row. Example: a longest
				// value of 12 characters gives cells 120 by 15.
				m_KeywordSize = new Size(10 * max, 15);
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}
		
		/// <summary>
		/// permet de construire le GUI, comme la gestion du scrolbar, les dimentions du control.
		/// </summary>
		private void InitGuiDrawing()
		{
			try
			{
				// A first pass without the scrollbar checks whether every keyword fits on one
				// page.
				m_NbRows = this.Height / m_KeywordSize.Height;
				m_NbColumns = this.Width / m_KeywordSize.Width;
				
				// The fit test here uses the full list, while the scroll range below uses the
				// filtered list.
				if (m_NbRows * m_NbColumns < m_KeywordList.Count)
				{
					// Once scrolling is needed, the rows are recomputed from the height left over
					// when the scrollbar is visible. One row is then dropped, which keeps the last
					// row clear of the bar.
					m_NbRows = GetClientHeight() / m_KeywordSize.Height;
					m_NbRows--;
					m_NbColumns = this.Width / m_KeywordSize.Width;
					// Columns are filled top to bottom, so the scroll range counts columns.
					// Example: 95 items with 20 rows gives 5 tracks.
					int trackCount = (int)decimal.Ceiling((decimal)m_KeywordListInSearch.Count / (decimal)m_NbRows);
					hScroll.NbTrackToDisplay = m_NbColumns;
					hScroll.NbTrackMax = trackCount;
					hScroll.Visible = true;
				}
				else
				{
					hScroll.Visible = false;
				}
				ColorActualSelection();
				
				// A refresh reapplies any active filter so that newly loaded batches follow what
				// the user has typed.
				if(m_SearchString != "")
				{
					SearchForKeyword(m_SearchString);
				}
				this.Invalidate();
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}
		
		/// <summary>
		/// permet d'initialier le gui en partant du principe que la liste de keyword a ete modifie avec la recherche
		/// </summary>
		private void InitGuiDrawingForSearch()
		{
			try
			{
				m_NbRows = this.Height / m_KeywordSize.Height;
				m_NbColumns = this.Width / m_KeywordSize.Width;
				
				if (m_NbRows * m_NbColumns < m_KeywordListInSearch.Count)
				{
					m_NbRows = GetClientHeight() / m_KeywordSize.Height;
					m_NbRows--;
					m_NbColumns = this.Width / m_KeywordSize.Width;
					int trackCount = (int)decimal.Ceiling((decimal)m_KeywordListInSearch.Count / (decimal)m_NbRows);
					hScroll.NbTrackToDisplay = m_NbColumns;
					hScroll.NbTrackMax = trackCount;
					hScroll.Visible = true;
				}
				else
				{
					hScroll.Visible = false;
				}
				ColorActualSelection();
				this.Invalidate();
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}
		#endregion
		
		#region Control override

		/// <summary>
		/// Permet d'afficher les mot cles
		/// </summary>
		/// <param name="e">eventargs donne par windows</param>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			StringFormat stringFormat = null;
			SolidBrush foreBrush = null;
			Pen cursorPen = null;
			try
			{
				using (SolidBrush backBrush = new SolidBrush(IpdColors.ListViewBackColor))
				{
					e.Graphics.FillRectangle(backBrush, this.ClientRectangle);
				}
				stringFormat = new StringFormat();
				foreBrush = new SolidBrush(IpdColors.ListViewForeColor);
				cursorPen = new Pen(Color.Black);
				stringFormat.Alignment = StringAlignment.Near;
				stringFormat.LineAlignment = StringAlignment.Center;
				
				bool haveValise = false;
				// The loop draws one column beyond the visible ones so that a partly visible
				// column at the right edge is still painted.
				for (int i = m_KeywordOffset; i < m_KeywordListInSearch.Count && i < m_KeywordOffset + (m_NbColumns + 1) * m_NbRows; i++)
				{
					if (m_KeywordListInSearch[i].IsInTheSearch.Value)
					{
						haveValise = false;
						if (m_KeywordListInSearch[i].Type.Value == CIPRemoteConstants.KeywordType.Keyword)
						{
							// Items of type Keyword get an icon in the left square of their cell,
							// and their text is shifted right by the cell height to make room.
							e.Graphics.DrawImageUnscaled(LorviDor.IpdImages.ipdImage.ImageList16x16.Images[11], GetRelativeRectangle(i - m_KeywordOffset));
							haveValise = true;
						}
						e.Graphics.DrawString(m_KeywordListInSearch[i].Value.Value, this.Font, foreBrush, GetRelativeRectangleF(i - m_KeywordOffset, haveValise), stringFormat);
						if (m_KeywordListInSearch[i].IsSelected.Value)
						{
							// The translucent brush is laid over the text after it is drawn, so
							// the text still shows through the highlight.
							e.Graphics.FillRectangle(m_SelectedSolidBrush, GetRelativeRectangleF(i - m_KeywordOffset));
						}
						if (m_KeywordListInSearch[i].IsCursor.Value)
						{
							e.Graphics.DrawRectangle(cursorPen, GetRelativeRectangle(i - m_KeywordOffset));
						}
					}
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
			finally
			{
				if (cursorPen != null)
					cursorPen.Dispose();
				if (foreBrush != null)
					foreBrush.Dispose();
				if (stringFormat != null)
					stringFormat.Dispose();
			}
		}
		
		/// <summary>
		/// surcharge du Sizechanged du control
		/// </summary>
		/// <param name="e">Eventargs donne pas windows</param>
		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			try
			{
				InitGuiDrawing();
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}
		
		/// <summary>
		/// surcharge du mouseclick
		/// </summary>
		/// <param name="e">Eventargs donne par windows</param>
		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			try
			{
				if (e.Button == MouseButtons.Left)
				{
					KeywordListItem kwTreeValue = GetKeywordListItemAtPoint(e.X, e.Y);
					if (kwTreeValue != null)
					{
						// Only one item carries the cursor at a time, so the previous cursor is
						// cleared before the clicked item takes it.
						ResetCursor();
						
						kwTreeValue.IsSelected.Value = !kwTreeValue.IsSelected.Value;
						kwTreeValue.IsCursor.Value = true;
						
						if(kwTreeValue.IsSelected.Value)
						{
							PerformKeywordAdded(kwTreeValue);
						}
						else
						{
							PerformKeywordRemoved(kwTreeValue);
						}
						this.Invalidate();
					}
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}
		#endregion

		#region Coordonate into Rectangle convertion

		/// <summary>
		/// donne l'element de la liste dans la zone cliquable
		/// </summary>
		/// <param name="_X">coordonnee x en pixel</param>
		/// <param name="_y">coordonnee Y en pixel</param>
		/// <returns>retourne le keyWordListElement corespondant a la zone.</returns>
		private KeywordListItem GetKeywordListItemAtPoint(int _X, int _y)
		{
			KeywordListItem kwLE = null;
			try
			{
				int columnIndex = _X / m_KeywordSize.Width;
				int rowIndex = _y / m_KeywordSize.Height;
				// The item index is row + rows × column + scroll offset, matching the column-major
				// layout. Example: with 20 rows and an offset of 40, a click in column 2, row 3
				// gives item 83. A point past the last item returns null.
				int itemIndex = rowIndex + m_NbRows * columnIndex + m_KeywordOffset;
				if (rowIndex < m_NbRows && itemIndex < m_KeywordListInSearch.Count)
				{
					kwLE = m_KeywordListInSearch[itemIndex];
				}
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
			return kwLE;
		}
		
		/// <summary>
		/// permet d'avoir la position visuel du keyword a partir d'une position
		/// </summary>
		/// <param name="_RelativePosition">Position indexer (par rapport a l'index dans la liste)</param>
		/// <returns>retourne la position dans le control</returns>
		private RectangleF GetRelativeRectangleF(int _RelativePosition)
		{
			return GetRelativeRectangleF(_RelativePosition, false);
		}
		
		/// <summary>
		/// permet d'avoir la position visuel du keyword a partir d'une position
		/// </summary>
		/// <param name="_RelativePosition">Position indexer (par rapport a l'index dans la liste)</param>
		/// <returns>retourne la position dans le control</returns>
		private RectangleF GetRelativeRectangleF(int _RelativePosition, bool _DecalForParticipant)
		{
			RectangleF r = new RectangleF(10f, 10f, 10f, 10f);
			try
			{
				int rowIndex = 0;
				int columnIndex = 0;
				// Dividing by the row count gives the column, and the remainder gives the row.
				// Both divide by m_NbRows, so a zero row count throws and the placeholder
				// rectangle is returned instead.
				columnIndex = _RelativePosition / m_NbRows;
				rowIndex = _RelativePosition - columnIndex * m_NbRows;
				int rDecaleParticipant = 0;
				if (_DecalForParticipant)
				{
					rDecaleParticipant = m_KeywordSize.Height;
				}
				r = new RectangleF(columnIndex * m_KeywordSize.Width + rDecaleParticipant, rowIndex * m_KeywordSize.Height, m_KeywordSize.Width - rDecaleParticipant, m_KeywordSize.Height);
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
			return r;
		}
		
		/// <summary>
		/// permet d'avoir la position visuel du keyword a partir d'une position
		/// </summary>
		/// <param name="_RelativePosition">Position indexer (par rapport a l'index dans la liste)</param>
		/// <returns>retourne la position dans le control</returns>
		private Rectangle GetRelativeRectangle(int _RelativePosition)
		{
			Rectangle r = new Rectangle(10, 10, 10, 10);
			try
			{
				int rowIndex = 0;
				int columnIndex = 0;
				columnIndex = _RelativePosition / m_NbRows;
				rowIndex = _RelativePosition - columnIndex * m_NbRows;
				r = new Rectangle(columnIndex * m_KeywordSize.Width, rowIndex * m_KeywordSize.Height, m_KeywordSize.Width, m_KeywordSize.Height);
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
			return r;
		}
		#endregion

		#region event and special function
		
		/// <summary>
		/// surcharge de la fonction de notification de la scrollbar
		/// </summary>
		/// <param name="_Position"></param>
		private void hScroll_TrackPositionChanged(int _Position)
		{
			try
			{
				// One scrollbar track is one column, so the item offset moves by a whole column of
				// rows at a time.
				m_KeywordOffset = _Position * m_NbRows;
				this.Invalidate();
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}
		
		/// <summary>
		/// permet d'avoir la surface dessinable
		/// </summary>
		/// <returns>la surface dessinable</returns>
		private int GetClientHeight()
		{
			int heightClient = this.Height;
			try
			{
				if (hScroll.Visible)
				{
					heightClient -= hScroll.Height;
				}
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
			return heightClient;
		}

		/// <summary>
		/// return le nombre de keyword Tree Element dans la DB
		/// </summary>
		/// <returns></returns>
		public int GetNumberOfKeywords()
		{
			CIpRemoteDb.CIpRemoteDb RemoteDb = null;
			object Count = null;
			int keywordCount = 0;
			try
			{
				RemoteDb = new CIpRemoteDb.CIpRemoteDb("GetNumberOfKeywords", m_LogType);
				if (RemoteDb.Scalar(ref Count, "Select Count(0) FROM Keyword") == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK && Count != null && Count != DBNull.Value && Count is int)
				{
					keywordCount = (int)Count;
				}
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
			finally
			{
				try
				{
					if (RemoteDb != null)
					{
						RemoteDb.Destroy();
						RemoteDb = null;
					}
				}
				catch (Exception e2)
				{
					CLog.Log.AddException(m_LogType, e2);
				}
			}
			return keywordCount;
		}
		
		
		/// <summary>
		/// permet d'effectuer une recherche
		/// </summary>
		/// <param name="_SearchString">mot/phrase/partie de mot a chercher</param>
		public void SearchForKeyword(string _SearchString)
		{
			try
			{
				m_KeywordListInSearch.Clear();
				m_SearchString = _SearchString;
				
				int i = 0;
				bool resetInit = false;
				for (i = 0; i < m_KeywordList.Count; i++)
				{
					// The match is a case-insensitive substring test against the loaded keywords
					// only. Keywords not yet fetched by the background batches cannot match.
					if (m_KeywordList[i].Value.Value.ToUpper().Contains(_SearchString.ToUpper()))
					{
						if(!resetInit)
						{
							// The previous in-search flags are cleared only when at least one
							// keyword matches. With no match, the filtered list is empty and
							// OnPaint draws nothing.
							ResetSearchValue(false);
							resetInit = true;
						}
						m_KeywordList[i].IsInTheSearch.Value = true;
						m_KeywordListInSearch.Add(m_KeywordList[i]);
					}
				}
				// After the loop, i always equals the count, so this condition is always true.
				if (i <= m_KeywordList.Count)
				{
					InitGuiDrawingForSearch();
					this.Invalidate();
				}
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}
		
		/// <summary>
		/// permet de remettre a 0 la valeur IsCursor
		/// </summary>
		private void ResetCursor()
		{
			try
			{
				for (int i = 0; i < m_KeywordList.Count; i++)
				{
					if(m_KeywordList[i].IsCursor.Value)
					{
						m_KeywordList[i].IsCursor.Value = false;
					}
				}
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}
		
		/// <summary>
		/// permet de remettre a la valeur IsInTheSeach celle de _value
		/// Comme au dessus mais a pour value true ou false
		/// </summary>
		/// <param name="_value">value</param>
		private void ResetSearchValue(bool _value)
		{
			try
			{
				for (int i = 0; i < m_KeywordListInSearch.Count; i++)
				{
					// The flag is written only when it differs from the target value.
					if(m_KeywordListInSearch[i].IsInTheSearch.Value && !_value)
					{
						m_KeywordListInSearch[i].IsInTheSearch.Value = _value;
					}
					else if(!m_KeywordListInSearch[i].IsInTheSearch.Value)
					{
						if(_value)
							m_KeywordListInSearch[i].IsInTheSearch.Value = _value;
					}
				}
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}
		
		/// <summary>
		/// permet de remettre la valeur IsSelected a la valeur de _value
		/// </summary>
		/// <param name="_value">value</param>
		private void ResetSelected(bool _value)
		{
			try
			{
				for (int i = 0; i < m_KeywordListInSearch.Count; i++)
				{
					if(m_KeywordListInSearch[i].IsSelected.Value && !_value)
					{
						m_KeywordListInSearch[i].IsSelected.Value = _value;
					}
					else if(!m_KeywordListInSearch[i].IsSelected.Value)
					{
						if(_value)
							m_KeywordListInSearch[i].IsSelected.Value = _value;
					}
				}
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}
		 
		/// <summary>
		/// permet de faire en sorte que le pointeur soit visible par le scrollbar
		/// </summary>
		/// <param name="_Index">index du pointeur vers l'element</param>
		private void EnsureVisibilityOfIndex(int _Index)
		{
			try
			{
				if(hScroll.Visible)
				{
					// This converts the item index to its column so it can be compared with the
					// first visible track. The page is scrolled just enough to bring that column
					// back into view.
					int itemColumn = _Index / m_NbRows;
					int trackPosition = hScroll.TrackPosition;
					int lastVisibleTrack = trackPosition + m_NbColumns - 1;
					if (itemColumn < trackPosition)
					{
						hScroll.SetValue(itemColumn);
					}
					else if (itemColumn > lastVisibleTrack)
					{
						hScroll.SetValue(itemColumn - m_NbColumns + 1);
					}
				}
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}
		
		#endregion
		
		#region ToRemove

		public override void AddKeyword(KeywordTreeElem _TreeNode)
		{
		}

		public override void AddKeywordTreeNode(int _TreeNodeID)
		{
		}

		public override void RemoveKeywordTreeNode(int _TreeNodeID)
		{
		}
		#endregion
		
		#region Public Methodes

		/// <summary>
		/// permet d'ajouter un mot cle en mode selection
		/// </summary>
		/// <param name="_KeywordID">id du kw</param>
		public override void AddKeyword(int _KeywordID)
		{
			try
			{
				for (int i = 0; i < m_KeywordListInSearch.Count; i++)
				{
					// Every matching unselected item is marked and reported, whereas RemoveKeyword
					// below changes the flag without raising the removed event.
					if (m_KeywordListInSearch[i].ID.Value == _KeywordID && !m_KeywordListInSearch[i].IsSelected.Value)
					{
						m_KeywordListInSearch[i].IsSelected.Value = true;
						PerformKeywordAdded(m_KeywordListInSearch[i]);
					}
				}
				this.Invalidate();
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}

		public override void RemoveKeyword(int _KeywordID)
		{
			try
			{
				for (int i = 0; i < m_KeywordListInSearch.Count; i++)
				{
					if (m_KeywordListInSearch[i].ID.Value == _KeywordID && m_KeywordListInSearch[i].IsSelected.Value)
					{
						m_KeywordListInSearch[i].IsSelected.Value = false;
					}
				}
				this.Invalidate();
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}

		public void AddMessageToScrollBar(Message _m)
		{
			try
			{
				hScroll.AddMessage(_m);
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}

		#endregion
		#region Public Function For Token
        
		public List<Keyword> getSelectedKeyword(FilterData _keyword, FilterData _participant)
		{
			List<Keyword> retour = new List<Keyword>();
			
			try
			{
				if (_keyword != null)
				{
					for (int i = 0; i < _keyword.FilterToken.Sons.Count; i++)
					{
						if (_keyword.FilterToken.Sons[i].Type == DetectFormatType.DetectForeignKey)
						{
							int idk = (int)_keyword.FilterToken.Sons[i].Value;
							// With nothing loaded, each keyword is read from the database one by
							// one. Otherwise only loaded items that are not already selected are
							// returned.
							if(m_KeywordListInSearch.Count == 0)
							{
								Keyword k = new Keyword();
								k.ID.Value = idk;
								if(k.LoadFromDB(false))
								{
									retour.Add(k);
								}
							}
							else
							{
								for (int j = 0; j < m_KeywordListInSearch.Count; j++)
								{
									if (m_KeywordListInSearch[j].ID.Value == idk && !m_KeywordListInSearch[j].IsSelected.Value)
									{
										retour.Add(m_KeywordListInSearch[j]);
										break;
									}
								}
							}
						}
					}
				}
				if (_participant != null)
				{
					for (int i = 0; i < _participant.FilterToken.Sons.Count; i++)
					{
						if (_participant.FilterToken.Sons[i].Type == DetectFormatType.DetectForeignKey)
						{
							int idk = (int)_participant.FilterToken.Sons[i].Value;
							if (m_KeywordListInSearch.Count == 0)
							{
								Keyword k = new Keyword();
								k.ID.Value = idk;
								if (k.LoadFromDB(false))
								{
									retour.Add(k);
								}
							}
							else
							{
								for (int j = 0; j < m_KeywordListInSearch.Count; j++)
								{
									if (m_KeywordListInSearch[j].ID.Value == idk && !m_KeywordListInSearch[j].IsSelected.Value)
									{
										retour.Add(m_KeywordListInSearch[j]);
										break;
									}
								}
							}
						}
					}
				}
				
			}
			catch(Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
			
			return retour;
		}
		
		/// <summary>
		/// permet de recuperer l'arbre de keyword tree element a partir du token
		/// </summary>
		/// <param name="_keyword">token de recherche</param>
		/// <param name="_participant">token de recherche</param>
		/// <returns></returns>
		public List<KeywordTreeElem> getSelectedKeywordTreeElem(FilterData _keyword, FilterData _participant)
		{
			List<KeywordTreeElem> retour = new List<KeywordTreeElem>();
			
			try
			{
				if (_keyword != null)
				{
					for (int i = 0; i < _keyword.FilterToken.Sons.Count; i++)
					{
						if (_keyword.FilterToken.Sons[i].Type == DetectFormatType.DetectPrimaryKey)
						{
							KeywordTreeElem kte = new KeywordTreeElem();
							kte.ID.Value = (int)_keyword.FilterToken.Sons[i].Value;
							if(kte.LoadFromDBEx(false))
							{
								retour.Add(kte);
							}
						}
					}
				}
				if (_participant != null)
				{
					for (int i = 0; i < _participant.FilterToken.Sons.Count; i++)
					{
						if (_participant.FilterToken.Sons[i].Type == DetectFormatType.DetectPrimaryKey)
						{
							KeywordTreeElem kte = new KeywordTreeElem();
							kte.ID.Value = (int)_participant.FilterToken.Sons[i].Value;
							if(kte.LoadFromDBEx(false))
							{
								retour.Add(kte);
							}
						}
					}
				}
			}
			catch(Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
			
			return retour;
		}
		#endregion
		
		#region Stocked Function
		/// <summary>
		/// permet de recupere l'keywordID a partir du keywordTreeElemID
		/// </summary>
		/// <param name="_keywordTreeElemID"></param>
		/// <returns></returns>
		private int GetKeywordIDFromKeywordTreeElem(int _keywordTreeElemID)
		{
			CIpRemoteDb.CIpRemoteDb RemoteDb = null;
			SqlDataReader sqlDR = null;
			object valueIf = null;
			int idRetour = 0;
			
			try
			{
				RemoteDb = new CIpRemoteDb.CIpRemoteDb("GetKeywordIDFromKeywordTreeElem", m_LogType);
				string query = "Select KWID from KeywordTreeElem where ID = @1"; 
	            if (RemoteDb.Scalar(ref valueIf, query, new object[]{_keywordTreeElemID}) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK && valueIf != DBNull.Value && valueIf != null && valueIf is int)
	            {
	                idRetour = (int)valueIf;
	            }
			}
			catch(Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
			finally
			{
				try
				{
					if (sqlDR != null)
					{
						sqlDR.Close();
						sqlDR = null;
					}
					if (RemoteDb != null)
					{
						RemoteDb.Destroy();
						RemoteDb = null;
					}
				}
				catch (Exception ex)
				{
					CLog.Log.AddException(m_LogType, ex);
				}
			}
			return idRetour;
		}
		#endregion

        #region Key Management

        public bool PreFilterMessage(ref Message m)
        {
            try
            {
                // 0x0100 is WM_KEYDOWN. Navigation keys aimed at this control or its scrollbar are
                // handled here and swallowed, so the framework's default focus navigation never
                // sees them.
                if (m.Msg == 0x0100) // WM_KEYDOWN
                {
                	// Reading Handle creates the window if none exists yet. The message filter
                	// stays registered until Dispose removes it.
                	if(m.HWnd == this.Handle || m.HWnd == hScroll.Handle)
                	{
						// WParam carries the virtual key code, which matches the values of the
						// Keys enumeration.
						switch ((uint)(int)(IntPtr)m.WParam)
						{
							case (uint)Keys.Prior:
							case (uint)Keys.Next:
							case (uint)Keys.End:
							case (uint)Keys.Home:
							case (uint)Keys.Left:
							case (uint)Keys.Up:
							case (uint)Keys.Right:
							case (uint)Keys.Down:
							case (uint)Keys.Space:
							case (uint)Keys.Back:
							case (uint)Keys.Escape:
							case (uint)Keys.Enter:
							case (uint)Keys.Delete:
								TreatSpecialKey((Keys)(int)(IntPtr)m.WParam, Control.ModifierKeys);
								return true;
							default:
								break;
						}
                	}
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return false;
        }
        
        /// <summary>
        /// quand on utilise une touche
        /// </summary>
        /// <param name="_Keys"></param>
        /// <param name="_ModifierKeys"></param>
		public void TreatSpecialKey(Keys _Keys, Keys _ModifierKeys)
		{
			try
			{
				switch (_Keys)
				{
					case Keys.Right:
					case Keys.Left:
					case Keys.Up:
					case Keys.Down:
					case Keys.Next:
					case Keys.Prior:
					case Keys.Home:
					case Keys.End:
						MoveCursor(_Keys);
						break;
					// Keys.Return has the same value as Keys.Enter, so the Enter key caught in
					// PreFilterMessage reaches this case.
					case Keys.Return:
						GetCursorAndSelectKw();
						break;
					case Keys.Delete :
						
						break;
					case Keys.Escape :
						
						break;
				}
			}
			catch (Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}
        
		/// <summary>
		/// permet d'ajouter le keyword en selection
		/// </summary>
		private void GetCursorAndSelectKw()
		{
			int actIndex = -1;
			try
			{
				for (int i = 0; i < m_KeywordListInSearch.Count; i++)
				{
					if (m_KeywordListInSearch[i].IsCursor.Value)
					{
						actIndex = i;
						break;
					}
				}
				if(actIndex >= 0)
				{
					m_KeywordListInSearch[actIndex].IsSelected.Value = !m_KeywordListInSearch[actIndex].IsSelected.Value;
					m_KeywordListInSearch[actIndex].IsCursor.Value = true;
					if(m_KeywordListInSearch[actIndex].IsSelected.Value)
					{
						PerformKeywordAdded(m_KeywordListInSearch[actIndex]);
					}
					else
					{
						PerformKeywordRemoved(m_KeywordListInSearch[actIndex]);
					}
					this.Invalidate();
				}
			}
			catch(Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}
		
		/// <summary>
		/// deplace le cursor
		/// </summary>
		/// <param name="_Keys">Keys</param>
		private void MoveCursor(Keys _Keys)
		{
			// With no cursor set, movement starts from index 0.
			int actIndex = 0;
			try
			{
				int i = 0;
				for (i = 0; i < m_KeywordListInSearch.Count; i++)
				{
					if(m_KeywordListInSearch[i].IsCursor.Value)
					{
						actIndex = i;
						break;
					}
				}
				
				switch(_Keys)
				{
					case Keys.Right :
						
						actIndex += m_NbRows;
						break;
					case Keys.Left :
						
						actIndex -= m_NbRows;
						break;
					case Keys.Up :
						
						actIndex -= 1;
						break;
					case Keys.Down :
						
						actIndex += 1;
						break;
					case Keys.Home :
						
						actIndex = 0;
						break;
					case Keys.End :
						
						actIndex = m_KeywordListInSearch.Count - 1;
						break;
					case Keys.Next :
						
						actIndex += m_NbRows * m_NbColumns;
						break;
					case Keys.Prior :
						
						actIndex -= m_NbRows * m_NbColumns;
						break;
				}
				
				// The result is clamped to the filtered list. With an empty list it becomes -1 and
				// the indexer below throws, which the catch logs.
				if(actIndex < 0)
				{
					actIndex = 0;
				}
				else if(actIndex > m_KeywordListInSearch.Count - 1)
				{
					actIndex = m_KeywordListInSearch.Count - 1;
				}
				
				// When the clamped index already holds the cursor, nothing is redrawn or scrolled.
				if(!m_KeywordListInSearch[actIndex].IsCursor.Value)
				{
					ResetCursor();
					m_KeywordListInSearch[actIndex].IsCursor.Value = true;
					EnsureVisibilityOfIndex(actIndex);
					this.Invalidate();
				}
			}
			catch(Exception e)
			{
				CLog.Log.AddException(m_LogType, e);
			}
		}
		#endregion
    }
}
