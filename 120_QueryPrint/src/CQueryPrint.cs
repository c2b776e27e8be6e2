/*
 * Renders three kinds of printout through System.Drawing.Printing, each with its own entry method
 * and PrintPage handler. ShowPreviewAndPrint prints the rows of a SELECT as padded text lines,
 * ShowPreviewAndPrintGrid prints grid rows whose cells hold strings or images, and
 * ShowPreviewAndPrintLogSheet prints a log sheet header followed by one row per log. Each entry
 * method builds a new CDocumentDesigner for pen position, fonts and margins and a PageOrganizer
 * for column ranges, attaches its handlers and shows a print or preview dialog. The framework
 * calls PrintPage once per page, so progress between pages lives in fields: the next grid row and
 * column, DataRow states, and the Processed flags of the logs. Each handler sets HasMorePages and
 * resets that state when the document ends, so the same document can be run again; errors are
 * logged rather than thrown.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Data;
using System.Data.SqlClient;



namespace QueryPrint
{
    /// <summary>
    /// Print Content of Database server
    /// </summary>
    public partial class CQueryPrint
    {
        #region Constant
        /// <summary>
        /// Width of grid lines. Each grid line costs twice this in X, once before and once after
        /// the line, and the log sheet column layout reserves the same amount per column.
        /// </summary>
        private const  int          m_gridThickness = 1;
        #endregion
        #region Class attributes
        /// <summary>
        /// Column definitions for the grid printout, taken from Clone() of the caller's list;
        /// widths in it are widened or clamped in place while pages print, and those changes carry
        /// over to later pages.
        /// </summary>
        private LanlaVo.ListColumn                           m_colums;
        private List<IpdDataGridControl.GridManagedData>        m_GridData;
        /// <summary>
        /// Index of the first grid row for the next page; PrintDoc_BeginPrint sets it to 0, and
        /// PrintColumnsClientDB stores where each page stopped.
        /// </summary>
        private int                                             m_IndexData =0;
        private PrintParameters                                 m_clientDBParams;
        /// <summary>
        /// Index of the first column of the slice drawn on the current grid page; it moves forward
        /// once every row has been printed for the columns that fit.
        /// </summary>
        private int                                             m_indexColumnsTostart;
        /// <summary>
        /// When above 0, the grid header shows the log sheet's details instead of a plain title.
        /// </summary>
        private int                                             m_logSheetID;
        private IpdDataObject.Logsheet                          m_logSheet;
        private PrintLogsheetParameters                         m_printParams;
        private List<IpdDataObject.Log>                         m_logs;
        /// <summary>
        /// Set when a page ended because the break column changed, so the row that opens the next
        /// page is not compared with its predecessor again; it is cleared once that row has passed
        /// the check.
        /// </summary>
        private bool                                            m_IsNewPage;
        /// <summary>
        /// True when the current grid page starts at a different column than the previous page; the
        /// title and header code then redraw their separators at the recorded position.
        /// </summary>
        private bool                                            m_isNewCols;
        private Control                                         m_Parent;
        private CIpRemoteDb.CIpRemoteDb                         m_IpRemoteDb;
        private string                                          m_Query;
        private string                                          m_Title;
        private DataTable                                       m_DataTable;
        private CDocumentDesigner                               m_DocDesigner;
        private PageOrganizer                                   m_PageOrg;
        private LineSkipper                                     m_LineSkipper;
        private bool                                            m_TitleOnEachPage;
        private bool                                            m_HeadersOnEachPage;
        private bool                                            m_WithTORBETORLogo;
        private bool                                            m_WithLines;
        private bool                                            m_IsPortrait;
        private int                                             m_DocumentMargin;
        /// <summary>
        /// Rows whose concatenated cell text is shorter than this are skipped by the query
        /// printout; the constructor sets 10.
        /// </summary>
        private int                                             m_LineNotPrintedIfShorterThan;
        private Bitmap                                          m_LogoTorbetor;
        /// <summary>
        /// Y below the grid header block, recorded on pages that draw the header and reused on
        /// later pages that start a new column slice.
        /// </summary>
        private float                                           m_titleGridBottomYPosition;
        /// <summary>
        /// Starts at -1, so the first page, whose start column is 0, counts as a new column slice.
        /// </summary>
        private int                                             m_previousIndexColumnsTostart = -1;
        private static int                                      m_LogType = 144;
        /// <summary>
        /// Optional header texts by column ordinal for the query printout; columns beyond its count
        /// print their DataColumn name.
        /// </summary>
        public List<string>                                     Headers;
         #endregion
         #region CClientDBPrint            
        /// <summary>
        /// Same as the overload below, with no parent control for placing the preview.
        /// </summary>
        public void ShowPreviewAndPrintGrid(PrintParameters _printParam,LanlaVo.ListColumn   _colums,
            List<IpdDataGridControl.GridManagedData>    _GridData, PrintType _printType, int _logSheetID)
        {
            ShowPreviewAndPrintGrid(_printParam, _colums, _GridData, _printType, _logSheetID, null);
        }

        /// <summary>
        /// Prints or previews a grid of rows whose cells are strings, images or image arrays. The
        /// inputs go into fields, a designer titled "Client DB" and a page organizer are built from
        /// the column widths, the grid handlers are attached, and then either the print dialog or
        /// the preview is run through DoInvoke.
        /// </summary>
        public void ShowPreviewAndPrintGrid(PrintParameters _printParam,LanlaVo.ListColumn   _colums,
            List<IpdDataGridControl.GridManagedData>    _GridData, PrintType _printType, int _logSheetID, Control _Parent)
        {
            try
            {
                m_clientDBParams = _printParam;
                m_colums = (LanlaVo.ListColumn)_colums.Clone();
                m_GridData = _GridData;
                m_logSheetID = _logSheetID;
                m_Parent = _Parent;

                m_DocDesigner = new CDocumentDesigner("Client DB");
                // The chained assignment sets both the current font and the data font override to
                // the parameter font, so DataPrintFont still returns it after PrintFont changes.
                m_DocDesigner.PrintFont = m_DocDesigner.DataPrintFont = m_clientDBParams.Font;
                // The widths are the columns' own widths, in list order, hidden columns included.
                m_PageOrg = new PageOrganizer(m_DocDesigner, GetPrintClientDBColumnWidths());

                // PrintPage runs once per page, EndPrint records the page total, and BeginPrint
                // resets the row and column indexes so each run starts at the first row.
                m_DocDesigner.PrintDoc.PrintPage += new PrintPageEventHandler(OnPrintPageClientDB);
                m_DocDesigner.PrintDoc.EndPrint += new PrintEventHandler(OnEndPrintPageClientDB);
                m_DocDesigner.PrintDoc.DefaultPageSettings.Landscape = _printParam.PrintLandscape;
                //Handle beginPrint
                m_DocDesigner.PrintDoc.BeginPrint += new PrintEventHandler(PrintDoc_BeginPrint);

                // Any type other than PREVIEW goes straight to the print dialog.
                if (_printType != PrintType.PREVIEW)
                {
                    RenlaNix.StaticMatrixFunction.DoInvoke(new RenlaNix.CCShowDelegate.DelegateDo(PrintDialog));
                }
                else
                {
                    RenlaNix.StaticMatrixFunction.DoInvoke(new RenlaNix.CCShowDelegate.DelegateDo(PreviewDialog));
                }
            }
            catch(Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion
        #region Class properties

        /// <summary>
        /// Only drops the parent and grid data references; the document, dialogs and fonts are left
        /// as they are.
        /// </summary>
        public void Dispose()
        {
            try
            {
                m_Parent = null;
                m_GridData = null;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        public bool IsConnectedToDatabase
        {
            get 
            {
                // Status 1 counts as connected; a null remote db counts as not connected.
                return (m_IpRemoteDb != null && m_IpRemoteDb.Status == 1);
            }
        }

        public string Query
        {
            get 
            {
                return m_Query;
            }
            set
            {
                m_Query = value;
            }
        }

        public string Title
        {
            get 
            {
                return m_Title;
            }
            set
            {
                m_Title = value;
            }
        }

        public bool HeadersOnEachPage
        {
            get
            {
                return m_HeadersOnEachPage;
            }
            set
            {
                m_HeadersOnEachPage = value;
            }
        }
        public bool TitleOnEachPage
        {
            get
            {
                return m_TitleOnEachPage;
            }
            set
            {
                m_TitleOnEachPage = value;
            }
        }

        public bool WithTORBETORLogo
        {
            get
            {
                return m_WithTORBETORLogo;
            }
            set
            {
                m_WithTORBETORLogo = value;
            }
        }

        public bool WithLines
        {
            get
            {
                return m_WithLines;
            }
            set
            {
                m_WithLines = value;
            }
        }

        public bool IsPortrait
        {
            get
            {
                return m_IsPortrait;
            }
            set
            {
                m_IsPortrait = value;
            }
        }

        public int DocumentMargin
        {
            get
            {
                return m_DocumentMargin;
            }
            set
            {
                m_DocumentMargin = value;
            }
        }

        /// <summary>
        /// A value N makes the query printout add N blank lines after each printed row, because
        /// LineSkipper.Skip returns false N times before it returns true. Setting it does not
        /// restart the skipper's countdown; PrintColumns calls ReInit at the start of every page.
        /// </summary>
        public int SkipLinesForComments
        {
            set
            {
                m_LineSkipper.SetNbOfLinesToSkip(value);
            }
        }    

        /// <summary>
        /// Threshold used by IsRowEmpty.
        /// </summary>
        public int LineNotPrintedIfShorterThan
        {
            set
            {
                m_LineNotPrintedIfShorterThan = value;
            }
        }
        #endregion    
    
        #region Class methods
        /// <summary>
        /// Grid page handler. The margins come first because every later step reads them; the page
        /// number is raised next so the header and rows see 1 on the first page; the footer comes
        /// last because it places itself at the bottom margin wherever the rows ended.
        /// </summary>
        private void OnPrintPageClientDB(object sender, PrintPageEventArgs e)
        {
            try
            {
                //Get the desired margins
                m_DocDesigner.GetBoundaries(e, m_clientDBParams);

                //Draw a rectangle around page
                Rectangle	contour = 
                    new Rectangle((int)(m_DocDesigner.LeftMargin),
                    (int)m_DocDesigner.TopMargin, 
                    (int)(m_DocDesigner.RightMargin - m_DocDesigner.LeftMargin), 
                    (int)(m_DocDesigner.BottomMargin - m_DocDesigner.TopMargin));

                m_DocDesigner.PageNumber++;
                // Draw rectangle around the page			
                e.Graphics.DrawRectangle(new Pen(Color.Black, 2), contour);
                //Print title
                PrintTitleGrid(e);
                // Print columns first and then data
                PrintColumnsClientDB(e);
                //Print footer
                PrintFooter(e);
            }
            catch(Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Runs once per print run, before the first page, so a preview followed by printing starts
        /// again from the first row and column.
        /// </summary>
        private void PrintDoc_BeginPrint(object sender, PrintEventArgs e)
        {
            try
            {
                m_IndexData = 0;
                m_indexColumnsTostart = 0;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Stores the page count so the next run can show "n/total", and resets the numbering for
        /// that run.
        /// </summary>
        private void OnEndPrintPageClientDB(object sender, PrintEventArgs e)
        {
            try
            {
                m_DocDesigner.TotalPages = m_DocDesigner.PageNumber;
                m_DocDesigner.PageNumber = 0;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }


        /// <summary>
        /// Draws the grid page header: the log sheet block when m_logSheetID is set and the log
        /// sheet loads, otherwise the centered title, plus the printed-on line, the optional logo
        /// and a thick separator, and records the Y where the header ends. Pages without a header
        /// only get a separator at that Y, and only when they start a new column slice.
        /// </summary>
        private void PrintTitleGrid(PrintPageEventArgs e)
        {
            try
            {
                // Moves the pen to the top-left of the printable area on every page, even when no
                // header is drawn.
                m_DocDesigner.InitDocTitleClientDB();
                // Computed before the header decision, so pages that skip the header still learn
                // whether they start a new column slice.
                m_isNewCols = m_previousIndexColumnsTostart != m_indexColumnsTostart;
                m_previousIndexColumnsTostart = m_indexColumnsTostart;
                // The page handler has already raised PageNumber, so the first page reads 1 here.
                if (m_clientDBParams.HeaderOnEachPage || m_DocDesigner.PageNumber == 1)
                {// Here the header must be printer
                    // This is the width of the printable area, not an X coordinate.
                    float rightMarginPosition = m_DocDesigner.RightMargin - m_DocDesigner.LeftMargin;

                    // Compute font height
                    float fontHeight = m_DocDesigner.PrintFont.GetHeight(e.Graphics);
                    m_DocDesigner.XPosition += m_DocDesigner.TopMargin;

                    //Print logo if the preference is checked
                    if (WithTORBETORLogo)
                    {
                        m_DocDesigner.XPosition = m_DocDesigner.XPosition;
                        // The logo is drawn 2 units below the pen.
                        e.Graphics.DrawImage(m_LogoTorbetor, m_DocDesigner.XPosition, m_DocDesigner.YPosition + 2);
                    }
                    // Italic Arial at the current size for the printed-on line.
                    m_DocDesigner.InitDocPageClientDB();
                    // Print date and time
                    string strPrintInfo = JallaDex.JallaDex.RsxMgr.GetString("PRINTED_ON") + " " + DateTime.Now.ToShortDateString() + " " + JallaDex.JallaDex.RsxMgr.GetString("PRINTED_AT") + " " + DateTime.Now.ToShortTimeString();
                    SizeF size = e.Graphics.MeasureString(strPrintInfo, m_DocDesigner.PrintFont);
                    // Right-aligns the text so that it ends at rightMarginPosition; it is drawn 10
                    // units below the pen.
                    m_DocDesigner.XPosition = rightMarginPosition - size.Width;
                    e.Graphics.DrawString(strPrintInfo, m_DocDesigner.PrintFont, Brushes.Black,
                        m_DocDesigner.XPosition, m_DocDesigner.YPosition + 10, new StringFormat());

                    //ADD logsheet info
                    if (m_logSheetID > 0)
                    {
                        IpdDataObject.Logsheet tmpLogsheet = new IpdDataObject.Logsheet();
                        tmpLogsheet.ID.Value = m_logSheetID;
                        // The log sheet is reloaded from the database on every page that draws the
                        // header; if loading fails, this page's header has only the logo, the
                        // printed-on line and the separator.
                        if (tmpLogsheet.LoadFromDBEx(false))
                        {
                            m_logSheet = tmpLogsheet;
                            m_DocDesigner.InitDocPagePropertyName_LogSheet();

                            //Font height                        
                            fontHeight = m_DocDesigner.PrintFont.GetHeight(e.Graphics);

                            //LogSheetPosition
                            float startPos = 20;
                            // Splits the width into two columns starting 20 units in. Example:
                            // LeftMargin 15 and width 760 give startPos 35 and divPos 20 + 370 +
                            // 15 = 405.
                            float divPos = startPos + (rightMarginPosition - 20) / 2;
                            startPos = startPos + m_DocDesigner.LeftMargin;
                            divPos += m_DocDesigner.LeftMargin;
                            //Print title
                            size = e.Graphics.MeasureString(m_logSheet.Name.Value, m_DocDesigner.PrintFont);
                            // Centers the name on half the width; it is drawn 15 units below the
                            // pen.
                            m_DocDesigner.XPosition = (rightMarginPosition / 2) - (size.Width / 2);
                            e.Graphics.DrawString(m_logSheet.Name.Value, m_DocDesigner.PrintFont, Brushes.Black, m_DocDesigner.XPosition, m_DocDesigner.YPosition + 15, new StringFormat());


                            //draw rectangle around title
                            float recTop = m_DocDesigner.YPosition + 15 - (fontHeight / 2);
                            // The frame reaches 50 units past the text on each side and is two
                            // font heights tall, starting half a font height above the text.
                            Rectangle rectFrame = new Rectangle((int)m_DocDesigner.XPosition - 50, (int)recTop, (int)(size.Width + 100), (int)(fontHeight * 2));
                            e.Graphics.DrawRectangle(new Pen(Color.Black, 3), rectFrame);
                            if (WithTORBETORLogo)
                            {
                                // With the logo on, the property block starts below the logo plus
                                // 10 units.
                                m_DocDesigner.YPosition += m_LogoTorbetor.Height + 10;
                            }

                            // Both columns of the property block start at this Y.
                            float lastYposition = m_DocDesigner.YPosition;
                            //name print
                            string creationDate = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_PRINT_CREATION_DATE");
                            string ownerLabel = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_PRINT_OWNER");
                            string descriptionLabel = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_PRINT_DESCRIPTION");
                            string parentLabel = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_PRINT_PARENT");
                            string loggingProfileLabel = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_PRINT_LOGGING_PROFILE");
                            string keyWordsLabel = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_PRINT_KEYWORDS");
                            string relevantMediasLabel = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_PRINT_RELEVANT_RECORDERS");
                            //middle calcul
                            SizeF sizeCreationDate = e.Graphics.MeasureString(creationDate, m_DocDesigner.PrintFont);
                            SizeF sizeOwnerLabel = e.Graphics.MeasureString(ownerLabel, m_DocDesigner.PrintFont);
                            SizeF sizeDescriptionLabel = e.Graphics.MeasureString(descriptionLabel, m_DocDesigner.PrintFont);
                            SizeF sizeParentLabel = e.Graphics.MeasureString(parentLabel, m_DocDesigner.PrintFont);
                            SizeF sizeLoggingProfileLabel = e.Graphics.MeasureString(loggingProfileLabel, m_DocDesigner.PrintFont);
                            SizeF sizeKeyWordsLabel = e.Graphics.MeasureString(keyWordsLabel, m_DocDesigner.PrintFont);
                            SizeF sizeRelevantMediasLabel = e.Graphics.MeasureString(relevantMediasLabel, m_DocDesigner.PrintFont);

                            SizeF maxSize1 = new SizeF();
                            SizeF maxSize2 = new SizeF();

                            // The widest label of each column decides where that column's values
                            // start, so each label is right-aligned against it.
                            maxSize1 = sizeCreationDate;
                            if (sizeOwnerLabel.Width > maxSize1.Width) { maxSize1 = sizeOwnerLabel; }
                            if (sizeDescriptionLabel.Width > maxSize1.Width) { maxSize1 = sizeDescriptionLabel; }
                            if (sizeParentLabel.Width > maxSize1.Width) { maxSize1 = sizeParentLabel; }

                            maxSize2 = sizeLoggingProfileLabel;
                            if (sizeKeyWordsLabel.Width > maxSize2.Width) { maxSize2 = sizeKeyWordsLabel; }
                            if (sizeRelevantMediasLabel.Width > maxSize2.Width) { maxSize2 = sizeRelevantMediasLabel; }

                            //Compute size available for longer column
                            SizeF maxColumn1Size = new SizeF();
                            // Width left for first-column values: from the end of the widest label
                            // to the dividing X.
                            maxColumn1Size.Width = (divPos - (startPos + maxSize1.Width));

                            SizeF maxColumn2Size = new SizeF();
                            // LeftMargin + width - 20 lies 20 units inside the right margin, so
                            // second-column values wrap before that edge.
                            maxColumn2Size.Width = (m_DocDesigner.LeftMargin + rightMarginPosition - 20) - (divPos + maxSize2.Width);

                            // Wrapping is measured with PrintFont, so the value font must be
                            // active before GetNumberLines runs.
                            m_DocDesigner.InitDocPagePropertyValue_LogSheet();
                            //compute size of each element
                            string strKeywords = GetKeywords();
                            List<string> strListKeywords = null;
                            // Keywords and recorders wrap by width only; the description and the
                            // parent path also break at CRLF pairs.
                            int intNbRelKeywordsLines = GetNumberLines(e, maxColumn2Size, strKeywords, false, out strListKeywords);
                            string strRelevantMedias = GetRelevantRecorders();
                            List<string> listStrMedias = null;
                            GetNumberLines(e, maxColumn2Size, strRelevantMedias, false, out listStrMedias);
                            string strDesc = m_logSheet.Description.Value.Trim();
                            List<string> strListDesc = null;
                            int nbLinesDesc = GetNumberLines(e, maxColumn1Size, strDesc, true, out strListDesc);
                            List<string> strListParentPath = null;
                            GetNumberLines(e, maxColumn1Size, m_logSheet.GetPath(), true, out strListParentPath);

                            m_DocDesigner.InitDocPagePropertyName_LogSheet();



                            //print right side first column text
                            float startPosText = startPos + (maxSize1.Width - sizeCreationDate.Width);
                            // Example: a widest label 120 wide and a label 50 wide give
                            // startPosText = startPos + 70, so the label ends at startPos + 120.
                            e.Graphics.DrawString(creationDate, m_DocDesigner.PrintFont, Brushes.Black, startPosText, m_DocDesigner.YPosition, new StringFormat());
                            m_DocDesigner.YPosition += fontHeight * 2;

                            startPosText = startPos + (maxSize1.Width - sizeOwnerLabel.Width);
                            e.Graphics.DrawString(ownerLabel, m_DocDesigner.PrintFont, Brushes.Black, startPosText, m_DocDesigner.YPosition, new StringFormat());
                            m_DocDesigner.YPosition += fontHeight * 2;

                            startPosText = startPos + (maxSize1.Width - sizeDescriptionLabel.Width);
                            e.Graphics.DrawString(descriptionLabel, m_DocDesigner.PrintFont, Brushes.Black, startPosText, m_DocDesigner.YPosition, new StringFormat());
                            // Moves the parent label down by the description's line count plus
                            // one, matching the spacing of the description values drawn later.
                            m_DocDesigner.YPosition += nbLinesDesc * fontHeight + fontHeight;

                            startPosText = startPos + (maxSize1.Width - sizeParentLabel.Width);
                            e.Graphics.DrawString(parentLabel, m_DocDesigner.PrintFont, Brushes.Black, startPosText, m_DocDesigner.YPosition, new StringFormat());

                            //reset YPosition for second line of text
                            m_DocDesigner.YPosition = lastYposition;

                            // The second-column labels start again at the top of the block.
                            startPosText = divPos + (maxSize2.Width - sizeLoggingProfileLabel.Width);
                            e.Graphics.DrawString(loggingProfileLabel, m_DocDesigner.PrintFont, Brushes.Black, startPosText, m_DocDesigner.YPosition, new StringFormat());
                            m_DocDesigner.YPosition += fontHeight * 2;

                            startPosText = divPos + (maxSize2.Width - sizeKeyWordsLabel.Width);
                            e.Graphics.DrawString(keyWordsLabel, m_DocDesigner.PrintFont, Brushes.Black, startPosText, m_DocDesigner.YPosition, new StringFormat());
                            m_DocDesigner.YPosition += intNbRelKeywordsLines * fontHeight + fontHeight;

                            startPosText = divPos + (maxSize2.Width - sizeRelevantMediasLabel.Width);
                            e.Graphics.DrawString(relevantMediasLabel, m_DocDesigner.PrintFont, Brushes.Black, startPosText, m_DocDesigner.YPosition, new StringFormat());
                            int tmpCpt = 0;

                            // reset YPosition after first line
                            m_DocDesigner.YPosition = lastYposition;

                            // Values start right after the widest label of their column.
                            startPos += maxSize1.Width;
                            divPos += maxSize2.Width;



                            //print text
                            //Creation date
                            m_DocDesigner.InitDocPagePropertyValue_LogSheet();
                            e.Graphics.DrawString(m_logSheet.Date.Value.ToShortDateString(), m_DocDesigner.PrintFont, Brushes.Black, startPos, m_DocDesigner.YPosition, new StringFormat());
                            m_DocDesigner.YPosition += fontHeight * 2;

                            //Owner
                            e.Graphics.DrawString(m_logSheet.GetOwner(), m_DocDesigner.PrintFont, Brushes.Black, startPos, m_DocDesigner.YPosition, new StringFormat());
                            m_DocDesigner.YPosition += fontHeight * 2;

                            //Description
                            tmpCpt = 0;
                            for (; tmpCpt < strListDesc.Count; tmpCpt++)
                            {
                                e.Graphics.DrawString(strListDesc[tmpCpt], m_DocDesigner.PrintFont, Brushes.Black, startPos, m_DocDesigner.YPosition, new StringFormat());
                                m_DocDesigner.YPosition += fontHeight;
                            }
                            // An empty description still takes one line, so the parent value stays
                            // beside its label.
                            if (strListDesc.Count == 0)
                            {
                                m_DocDesigner.YPosition += fontHeight;
                            }

                            m_DocDesigner.YPosition += fontHeight;

                            //Parent
                            tmpCpt = 0;
                            for (; tmpCpt < strListParentPath.Count; tmpCpt++)
                            {
                                e.Graphics.DrawString(strListParentPath[tmpCpt], m_DocDesigner.PrintFont, Brushes.Black, startPos, m_DocDesigner.YPosition, new StringFormat());
                                m_DocDesigner.YPosition += fontHeight;
                            }
                            if (strListParentPath.Count == 0)
                            {
                                m_DocDesigner.YPosition += fontHeight;
                            }

                            m_DocDesigner.YPosition += fontHeight;

                            //save the max height position for column one
                            float maxFirstColumnPos = m_DocDesigner.YPosition;
                            /** COLUMN 2 **/
                            m_DocDesigner.YPosition = lastYposition;
                            //Log profile
                            IpdDataObject.Profile logProfile = new IpdDataObject.Profile();
                            logProfile.ID.Value = m_logSheet.ProfileID.Value;
                            // The profile is loaded by the log sheet's ProfileID; when loading
                            // fails its line stays blank, but the keyword rows still move down.
                            if (logProfile.LoadFromDB(false))
                            {
                                e.Graphics.DrawString(logProfile.Name.Value, m_DocDesigner.PrintFont, Brushes.Black, divPos, m_DocDesigner.YPosition, new StringFormat());
                            }

                            // Keywords
                            m_DocDesigner.YPosition += fontHeight * 2;
                            tmpCpt = 0;
                            for (; tmpCpt < strListKeywords.Count; tmpCpt++)
                            {
                                e.Graphics.DrawString(strListKeywords[tmpCpt], m_DocDesigner.PrintFont, Brushes.Black, divPos, m_DocDesigner.YPosition, new StringFormat());
                                m_DocDesigner.YPosition += fontHeight;
                            }
                            if (strListKeywords.Count == 0)
                            {
                                m_DocDesigner.YPosition += fontHeight;
                            }

                            m_DocDesigner.YPosition += fontHeight;

                            //Print relevant medias
                            tmpCpt = 0;
                            for (; tmpCpt < listStrMedias.Count; tmpCpt++)
                            {
                                e.Graphics.DrawString(listStrMedias[tmpCpt], m_DocDesigner.PrintFont, Brushes.Black, divPos, m_DocDesigner.YPosition, new StringFormat());
                                m_DocDesigner.YPosition += fontHeight;
                            }
                            if (listStrMedias.Count == 0)
                            {
                                m_DocDesigner.YPosition += fontHeight;
                            }

                            m_DocDesigner.YPosition += fontHeight;

                            //Set column position after longer column
                            if (maxFirstColumnPos > m_DocDesigner.YPosition)
                            {
                                // Y is taken from whichever column ended lower, so the separator
                                // sits below both.
                                m_DocDesigner.YPosition = maxFirstColumnPos;
                            }
                        }
                    }
                    else
                    {


                        //Print title
                        m_Title = m_DocDesigner.Title;
                        // m_Title has just been set to the designer's title, which the footer also
                        // prints; the title is centered on the width and drawn 10 units below the
                        // pen.
                        size = e.Graphics.MeasureString(m_DocDesigner.Title, m_DocDesigner.PrintFont);
                        float titleSize = size.Width;
                        m_DocDesigner.XPosition = (rightMarginPosition - titleSize) / 2;
                        e.Graphics.DrawString(m_Title, m_DocDesigner.PrintFont, Brushes.Black, m_DocDesigner.XPosition, m_DocDesigner.YPosition + 10, new StringFormat());
                        m_DocDesigner.YPosition += fontHeight;
                    }
                    // The log sheet path made room for the logo itself, so only the plain title
                    // path adds the logo height here.
                    if (m_logSheetID <= 0 && WithTORBETORLogo)
                    {
                        m_DocDesigner.YPosition += m_LogoTorbetor.Height;
                    }

                    // Recorded so later pages that skip the header can place their separator at
                    // the same Y.
                    m_titleGridBottomYPosition = m_DocDesigner.YPosition;
                    PrintSeparatorLine(e, 3, Color.Black);
                }
                else if (m_isNewCols)
                {
                    // We print here the position printed at the beginning of the line
                    m_DocDesigner.YPosition = m_titleGridBottomYPosition;
                    PrintSeparatorLine(e, 3, Color.Black);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Draws the grid body for one page: header names for the columns that fit, then rows from
        /// m_IndexData until the page is full, the break column changes, or the rows run out. It
        /// then sets HasMorePages and the row and column indexes for the next page: the remaining
        /// rows, the next slice of columns starting again at row 0, or the end of the document.
        /// </summary>
        private void PrintColumnsClientDB(PrintPageEventArgs e)
        {
            try
            {
                if (m_colums != null)
                {
                    // Must print columns in more pages
                    bool morePageToPrint = false;
                    int lastIndexCol = 0;
                    if (m_DocDesigner.PageNumber == 1)
                    {
                        // In this method the grid's column range is decided by the right-margin
                        // checks below; this call fills PageOrganizer's indexes.
                        m_PageOrg.ComputeNumberOfColPerPageLogSheet(e, m_clientDBParams.PrintGrid);

                    }
                    // The pen's X goes back to LeftMargin for the header row.
                    m_DocDesigner.InitDocDataClientDB();

                    // GetFooterHeightClientDB switches PrintFont to the footer font and leaves it
                    // set, so the header height below and the header names are measured and drawn
                    // in that font, while cell text uses DataPrintFont.
                    float footerHeight = GetFooterHeightClientDB(e);
                    float dataHeight = GetGeneralHeightForHeaderRow(e);
                    // Every row starts from this X.
                    float startXPosition = m_DocDesigner.XPosition;

                    #region compute too large column --->colmun changed in db?
                    foreach (LanlaVo.Column column in m_colums)
                    {
                        if (column.Visible == true)
                        {
                            // A visible column wider than the printable width minus 10 is cut to
                            // that width so it can fit in one slice. Example: width 760 and a
                            // column 900 wide give 750.
                            if (column.Width > m_DocDesigner.RightMargin - m_DocDesigner.LeftMargin - 10)
                                column.Width = (int)(m_DocDesigner.RightMargin - m_DocDesigner.LeftMargin) - 10;
                        }
                    }
                    #endregion

                    float xPosition = 0;
                    float yPosition = 0;

                    // Header names are drawn on the first page and, when ColumnHeadersOnEachPage
                    // is set, on every page.
                    if (m_clientDBParams.ColumnHeadersOnEachPage || m_DocDesigner.PageNumber == 1)
                    {
                        for (int i = m_indexColumnsTostart; i < m_colums.Count; i++)
                        {
                            if (m_colums[i].Visible == true)
                            {
                                // Measured with a layout width of the column plus 4, so long names
                                // wrap; a name wider than the column widens the column, and the
                                // new width stays for every later row and page.
                                SizeF size = e.Graphics.MeasureString(m_colums[i].DisplayedName, m_DocDesigner.PrintFont, m_colums[i].Width + 4);
                                float	CurrentHeight = size.Width;
                                if (CurrentHeight > m_colums[i].Width)
                                    m_colums[i].Width = (int)CurrentHeight;


                                // This column and the ones after it go to a later slice; no header
                                // is drawn for them on this page.
                                if (m_DocDesigner.XPosition + m_colums[i].Width > m_DocDesigner.RightMargin)
                                {
                                    break;
                                }

                                if (m_colums[i].Align == RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER)
                                {
                                    // Example: a column 100 wide and a name 60 wide put the name
                                    // 20 units in.
                                    xPosition = m_DocDesigner.XPosition + (m_colums[i].Width - size.Width) / 2;
                                }
                                else if (m_colums[i].Align == RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_RIGHT)
                                {
                                    xPosition = m_DocDesigner.XPosition + (m_colums[i].Width - size.Width);
                                }
                                else
                                {
                                    xPosition = m_DocDesigner.XPosition;
                                }

                                e.Graphics.DrawString(m_colums[i].DisplayedName, m_DocDesigner.PrintFont, Brushes.Black,
                                    new RectangleF(xPosition, m_DocDesigner.YPosition, size.Width, size.Height), new StringFormat());
                                m_DocDesigner.XPosition += m_colums[i].Width;

                                if (m_clientDBParams.PrintGrid)
                                {
                                    // The grid line sits one thickness after the column and spans
                                    // the header height, plus 1 above and 1 below.
                                    m_DocDesigner.XPosition += m_gridThickness;
                                    e.Graphics.DrawLine(new Pen(Color.Black, m_gridThickness), m_DocDesigner.XPosition, m_DocDesigner.YPosition - 1, m_DocDesigner.XPosition, m_DocDesigner.YPosition + dataHeight + 1);
                                    m_DocDesigner.XPosition += m_gridThickness;
                                }
                            }

                        }
                        // The header row is as tall as the tallest wrapped header name, and at
                        // least one line.
                        m_DocDesigner.YPosition += dataHeight;
                        PrintSeparatorLine(e, 2, Color.Black);
                        m_DocDesigner.YPosition += 1;
                    }
                    else if (m_isNewCols)
                    {// Here we are not at the first page but we are on a new page where we must print columns
                        // On a new column slice without repeated headers, the header height is
                        // still reserved and the separator drawn, but no names appear.
                        m_DocDesigner.YPosition += dataHeight;
                        PrintSeparatorLine(e, 2, Color.Black);
                        m_DocDesigner.YPosition += 1;
                    }

                    string data = "";

                    // Local cursor; m_IndexData is only updated when the page ends.
                    int indexData = m_IndexData;
                    for (; indexData < m_GridData.Count; indexData++)
                    {
                        m_DocDesigner.XPosition = startXPosition;

                        // Check whether the field used to break pages has changed
                        for (int j = m_indexColumnsTostart; j < m_colums.Count; j++)
                        {
                            // A value change forces a page break only when the option is on, this
                            // column is the break field, the cell is a string, the row is not the
                            // first, its text differs from the previous row's, and this page was
                            // not itself opened by such a break. The row is saved as the first of
                            // the next page, and Y is set to the bottom margin before returning.
                            if ( m_IsNewPage == false && m_clientDBParams.NewPageForLogDateOrAK == true && m_clientDBParams.FieldColumName == m_colums[j].Name && m_GridData[indexData].Datas[m_colums[j].Name] is string && indexData>0
                                && (string)m_GridData[indexData].Datas[m_colums[j].Name] != (string)m_GridData[indexData - 1].Datas[m_colums[j].Name])
                            {
                                if (indexData < m_GridData.Count)
                                {
                                    int index = m_indexColumnsTostart;
                                    m_IsNewPage = true;
                                    m_indexColumnsTostart = index;
                                    e.HasMorePages = true;
                                    m_PageOrg.ComputeNumberOfColPerPage(e);
                                    m_DocDesigner.YPosition = m_DocDesigner.BottomMargin;
                                    m_IndexData = indexData;
                                }
                                return;
                            }
                        }

                        if (m_IsNewPage == true)
                        {
                            m_IsNewPage = false;
                        }

                        // The height comes from the cache when this row has been measured before.
                        float rowHeight = GetGeneralHeightForThisRow(m_GridData[indexData], e);
                        if (m_GridData[indexData].RowColor != Color.Empty)
                        {
                            // The fill spans the printable width, from 1.5 units above the row to
                            // 2.5 units below its height.
                            e.Graphics.FillRectangle(new SolidBrush(m_GridData[indexData].RowColor), m_DocDesigner.XPosition+1, m_DocDesigner.YPosition-1.5f, m_DocDesigner.RightMargin - m_DocDesigner.LeftMargin - 2, rowHeight + 4);
                        }

                        // Print columns
                        for (int j = m_indexColumnsTostart; j < m_colums.Count; j++)
                        {
                            // Cells whose column key is missing from the row are skipped without
                            // moving X.
                            if (m_colums[j].Visible == true && m_GridData[indexData].Datas.ContainsKey(m_colums[j].Name))
                            {
                                // The first column that does not fit ends this row and is
                                // remembered as the start of the next column slice.
                                if (m_DocDesigner.XPosition + m_colums[j].Width > m_DocDesigner.RightMargin)
                                {
                                    lastIndexCol = j;
                                    break;
                                }


                                if (m_GridData[indexData].Datas[m_colums[j].Name] is string)
                                {
                                    SizeF size = e.Graphics.MeasureString((string)m_GridData[indexData].Datas[m_colums[j].Name], m_DocDesigner.PrintFont, m_colums[j].Width + 4);
                                    float totalWidth = size.Width;

                                    // Text measured wider than the whole printable width is cut
                                    // into equal-length chunks stacked in the column. Example: 250
                                    // characters measured 900 wide in a 300-wide column give
                                    // totalLine 4 and chunks of 62 characters; 248 characters go
                                    // into four chunks and the last 2 into one more, and each
                                    // chunk's height is added to rowHeight.
                                    if ((int)totalWidth > (m_DocDesigner.RightMargin - m_DocDesigner.LeftMargin))
                                    {
                                        xPosition = m_DocDesigner.XPosition + 1;
                                        yPosition = m_DocDesigner.YPosition;

                                        data = "";

                                        int totalLine = (int)(totalWidth / m_colums[j].Width) + 1;
                                        int index = 0;

                                        for (int i = 0; i < totalLine; i++)
                                        {
                                            data = ((string)m_GridData[indexData].Datas[m_colums[j].Name]).Substring(index, ((string)m_GridData[indexData].Datas[m_colums[j].Name]).Length / totalLine);
                                            size = e.Graphics.MeasureString(data, m_DocDesigner.PrintFont, m_colums[j].Width + 4);

                                            e.Graphics.DrawString(data, m_DocDesigner.PrintFont, Brushes.Black,
                                                new RectangleF(xPosition, yPosition, size.Width, size.Height), new StringFormat());

                                            yPosition += size.Height;
                                            rowHeight += size.Height;
                                            index += ((string)m_GridData[indexData].Datas[m_colums[j].Name]).Length / totalLine;
                                        }

                                        if (index < ((string)m_GridData[indexData].Datas[m_colums[j].Name]).Length)
                                        {
                                            data = ((string)m_GridData[indexData].Datas[m_colums[j].Name]).Substring(index, ((string)m_GridData[indexData].Datas[m_colums[j].Name]).Length - index);
                                            size = e.Graphics.MeasureString(data, m_DocDesigner.PrintFont, m_colums[j].Width + 4);
                                            e.Graphics.DrawString(data, m_DocDesigner.PrintFont, Brushes.Black,
                                                new RectangleF(xPosition, yPosition, size.Width, size.Height), new StringFormat());

                                            yPosition += size.Height;
                                            rowHeight += size.Height;
                                        }
                                    }
                                    else
                                    {
                                        // Same alignment rule as the header names, using the
                                        // text's measured width.
                                        if (m_colums[j].Align == RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER)
                                        {
                                            xPosition = m_DocDesigner.XPosition + (m_colums[j].Width - totalWidth) / 2;
                                        }
                                        else if (m_colums[j].Align == RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_RIGHT)
                                        {
                                            xPosition = m_DocDesigner.XPosition + (m_colums[j].Width - totalWidth);
                                        }
                                        else
                                        {
                                            xPosition = m_DocDesigner.XPosition + 1;
                                        }

                                        yPosition = m_DocDesigner.YPosition;

                                        // The trimmed text is drawn with DataPrintFont in a box of
                                        // its measured size, wrapping at the column width plus 4.
                                        string tmpString = ((string)m_GridData[indexData].Datas[m_colums[j].Name]).Trim();
                                        size = e.Graphics.MeasureString(tmpString, m_DocDesigner.DataPrintFont, m_colums[j].Width + 4);
                                        e.Graphics.DrawString(tmpString, m_DocDesigner.DataPrintFont, Brushes.Black,
                                            new RectangleF(xPosition, yPosition, size.Width, size.Height), new StringFormat());

                                    }
                                }
                                else if (m_GridData[indexData].Datas[m_colums[j].Name] is Image)// Here it is a cell with an image
                                {
                                    Image img = (Image)m_GridData[indexData].Datas[m_colums[j].Name];
                                    // A single image is drawn at its natural size at the cell's
                                    // top-left; the row height already includes it.
                                    e.Graphics.DrawImage(img, m_DocDesigner.XPosition, m_DocDesigner.YPosition);
                                }
                                else if (m_GridData[indexData].Datas[m_colums[j].Name] is Image[])// Here it is a cell with an multiple image
                                {
                                    // Except removes the listed transparent images and, being a
                                    // set operation, also collapses repeated images into one.
                                    List<Image> images = ((Image[])m_GridData[indexData].Datas[m_colums[j].Name]).Except(LorviDor.IpdImages.ipdImage.TransparentImages).ToList();
                                    if (images.Count > 0)
                                    {
                                        // The widths are summed, and the row height is raised to
                                        // the tallest image.
                                        int totalWidth = 0;
                                        foreach (var img in images)
                                        {
                                            totalWidth += img.Width;
                                            if (img.Height > rowHeight)
                                            {
                                                rowHeight = img.Height;
                                            }
                                        }

                                        if (m_colums[j].Align == RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_CENTER)
                                        {
                                            // Alignment uses the smaller of the strip width and
                                            // the column width, so an overflowing strip starts at
                                            // the column's left edge.
                                            xPosition = m_DocDesigner.XPosition + (m_colums[j].Width - Math.Min(totalWidth, m_colums[j].Width)) / 2;
                                        }
                                        else if (m_colums[j].Align == RenlaNix.CIPRemoteConstants.ColumnAlign.ALIGN_RIGHT)
                                        {
                                            xPosition = m_DocDesigner.XPosition + (m_colums[j].Width - Math.Min(totalWidth, m_colums[j].Width));
                                        }
                                        else
                                        {
                                            xPosition = m_DocDesigner.XPosition;
                                        }

                                        // When the strip is wider than the column, each following
                                        // image is pulled left by decal so the strip fits.
                                        // Example: three 40-wide images in a 100-wide column give
                                        // diff 20 and decal ceil(20 / 2) = 10, so the images start
                                        // at 0, 30 and 60 and the last ends at 100.
                                        int decal = 0;

                                        int diff = totalWidth - m_colums[j].Width;
                                        if (diff > 0)
                                        {
                                            decal = (int)Math.Ceiling(((double)diff / ((double)images.Count - 1)));
                                        }

                                        float tmpX = xPosition;

                                        foreach (var img in images)
                                        {
                                            e.Graphics.DrawImage(img, tmpX, m_DocDesigner.YPosition);
                                            tmpX += img.Width - decal;
                                        }

                                    }
                                }
                                // X advances by the column width whatever the cell held.
                                m_DocDesigner.XPosition += m_colums[j].Width;

                                if (m_clientDBParams.PrintGrid)
                                {
                                    m_DocDesigner.XPosition += m_gridThickness;
                                    e.Graphics.DrawLine(new Pen(Color.Black, m_gridThickness), m_DocDesigner.XPosition, m_DocDesigner.YPosition - 1, m_DocDesigner.XPosition, m_DocDesigner.YPosition + rowHeight + 1);
                                    m_DocDesigner.XPosition += m_gridThickness;
                                }
                            }
                        }

                        // The next row starts one unit below this row.
                        m_DocDesigner.YPosition += rowHeight;
                        m_DocDesigner.YPosition += 1;

                        // After each row, CommentLines blank lines are added, each only while
                        // another row of this height and the footer still fit above the bottom
                        // margin; with the grid on, a thin gray line comes first.
                        if (m_clientDBParams.CommentLines > 0)
                        {
                            if (m_clientDBParams.PrintGrid)
                            {
                                float thickness = 0;
                                PrintSeparatorLine(e, thickness, Color.Gray);
                            }
                            for (int i = 0; i < m_clientDBParams.CommentLines; i++)
                            {
                                if (m_DocDesigner.YPosition + rowHeight + footerHeight < m_DocDesigner.BottomMargin)
                                {
                                    PrintBlankLine(e);
                                }
                            }
                        }

                        if (m_clientDBParams.PrintGrid)
                        {
                            // Checks for room for the 3-unit grid separator above the footer. When
                            // there is none, the page ends here and the next page starts at the following row.
                            if (m_DocDesigner.YPosition + 3 + footerHeight > m_DocDesigner.BottomMargin)
                            {
                                m_DocDesigner.YPosition = m_DocDesigner.TopMargin;
                                indexData++;
                                break;
                            }
                            else
                            {
                                // With room left, a grid line closes the row.
                                PrintSeparatorLine(e, m_gridThickness, Color.Black);
                            }
                        }

                        // The next row is assumed to be as tall as this one; if it and the footer
                        // would cross the bottom margin, the page ends and the next page starts at
                        // the following row.
                        if (morePageToPrint || m_DocDesigner.YPosition + rowHeight + footerHeight > m_DocDesigner.BottomMargin)
                        {
                            m_DocDesigner.YPosition = m_DocDesigner.TopMargin;
                            indexData++;
                            break;
                        }
                    }

                    // Every row was printed for this slice and some column did not fit, so the
                    // next page starts a new column slice from row 0. Example: with columns 0 to 9
                    // and column 6 the first that did not fit, the next page starts at column 6.
                    if (indexData == m_GridData.Count && lastIndexCol > 0 && lastIndexCol < m_colums.Count)
                    {
                        // When the cut column is not ahead of the current start, the start moves
                        // on by one so each slice makes progress.
                        if (m_indexColumnsTostart >= lastIndexCol)
                        {
                            m_indexColumnsTostart++;
                        }
                        else
                        {
                            m_indexColumnsTostart = lastIndexCol;
                        }
                        e.HasMorePages = true;
                        m_PageOrg.ComputeNumberOfColPerPage(e);
                        m_DocDesigner.YPosition = m_DocDesigner.BottomMargin;
                        m_IndexData = 0;
                    }
                    else
                    {
                        // When rows remain, the next page continues with them on the same columns;
                        // otherwise the page organizer is reset and printing stops.
                        m_IndexData = indexData;
                        if (m_IndexData >= m_GridData.Count)
                        {
                            m_PageOrg.m_EndColIndex = 0;
                            m_PageOrg.m_StartColIndex = 0;
                            m_PageOrg.m_WholePageFits = false;
                            e.HasMorePages = false;

                        }
                        else
                        {
                            e.HasMorePages = true;
                            m_PageOrg.ComputeNumberOfColPerPage(e);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }



        /// <summary>
        /// Print Footer
        /// </summary>
        /// <param name="e"></param>
        private void PrintFooter(PrintPageEventArgs e)
        {
            // Draws the grid footer: the title centered in bold Courier New two font heights above
            // the bottom margin, a frame from half a font height above it down to the bottom
            // margin, and the page label right-aligned on the same line. The frame covers the 2.5
            // font heights that GetFooterHeightClientDB reserves.
            try
            {
                m_DocDesigner.InitDocFooter_ClientDB(true);
                if (null == m_DocDesigner)
                {
                    return;
                }

                // Compute font height
                float fontHeight = m_DocDesigner.PrintFont.GetHeight(e.Graphics);

                //Compute widht of page area
                float availableWidth = m_DocDesigner.RightMargin - m_DocDesigner.LeftMargin;

                // Compute the origin position of the text of the footer
                float footerYPos = m_DocDesigner.BottomMargin - (fontHeight * 2);
                m_DocDesigner.YPosition = footerYPos;

                //Compute the center to write the text of the footer
                SizeF size = e.Graphics.MeasureString(m_DocDesigner.Title, m_DocDesigner.PrintFont);
                float titleSize = size.Width;
                // Centers the text inside the printable area, measured from LeftMargin.
                m_DocDesigner.XPosition = m_DocDesigner.LeftMargin + (availableWidth - titleSize) / 2;

                //Write text of the footer
                e.Graphics.DrawString(m_Title, m_DocDesigner.PrintFont, Brushes.Black, m_DocDesigner.XPosition, m_DocDesigner.YPosition, new StringFormat());

                // Draw line upper the footer text and upper the footer rect
                float frameTopYPos = m_DocDesigner.YPosition - fontHeight / 2;
                Rectangle footerFrame = new Rectangle((int)m_DocDesigner.LeftMargin, (int)frameTopYPos, (int)(m_DocDesigner.RightMargin - m_DocDesigner.LeftMargin), (int)(m_DocDesigner.BottomMargin - frameTopYPos));
                e.Graphics.DrawRectangle(new Pen(Color.Black, 2), footerFrame);


                m_DocDesigner.InitDocPageClientDB();
                // Print page number
                string currentPageNb = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_PRINT_PAGENB") + Convert.ToString(m_DocDesigner.PageNumber);
                // The total appears only after a finished run has stored it.
                if (m_DocDesigner.TotalPages > 0)
                {
                    currentPageNb = currentPageNb + "/" + Convert.ToString(m_DocDesigner.TotalPages);
                }

                size = e.Graphics.MeasureString(currentPageNb, m_DocDesigner.PrintFont);
                m_DocDesigner.YPosition = footerYPos;
                m_DocDesigner.XPosition = m_DocDesigner.LeftMargin + (availableWidth - size.Width);
                e.Graphics.DrawString(currentPageNb, m_DocDesigner.PrintFont, Brushes.Black,
                    m_DocDesigner.XPosition, m_DocDesigner.YPosition, new StringFormat());


            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Widths of all columns in list order, hidden ones included; on an error the widths
        /// gathered so far are returned.
        /// </summary>
        private int[] GetPrintClientDBColumnWidths()
        {
            List<int>	widths = new List<int>();

            try
            {
                for (int i = 0; i < m_colums.Count; i++)
                {
                    widths.Add(m_colums[i].Width);
                }
            }
            catch(Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return widths.ToArray();
        }

        /// <summary>
        /// Height of a data row, taken from the cache when available.
        /// </summary>
        protected float GetGeneralHeightForThisRow(IpdDataGridControl.GridManagedData _data, PrintPageEventArgs e)
        {
            return GetGeneralHeightForThisRow(false, _data, e);
        }
        /// <summary>
        /// Height of the header row; it is not cached.
        /// </summary>
        protected float GetGeneralHeightForHeaderRow(PrintPageEventArgs e)
        {
            return GetGeneralHeightForThisRow(true, null, e);
        }

        //Dictionary for caching the heights of the rows
        Dictionary<IpdDataGridControl.GridManagedData, float> m_rowHeightCache = new Dictionary<IpdDataGridControl.GridManagedData, float>();

        /// <summary>
        /// Height of a row: at least one line of PrintFont, raised to the tallest visible cell,
        /// whether string text wrapped at the column width plus 4 in DataPrintFont, a single image
        /// or any image of an array. The first result for a data row is stored in m_rowHeightCache
        /// under the row object and returned on every later call for that row. A non-header call
        /// with null data returns 0.
        /// </summary>
        private float GetGeneralHeightForThisRow(bool _header, IpdDataGridControl.GridManagedData _data, PrintPageEventArgs e)
        {
            float height = 0;
            try
            {
                if (!_header && _data == null)
                {
                    return height;
                }
                if (!_header && m_rowHeightCache.ContainsKey(_data))
                {
                    return m_rowHeightCache[_data];
                }

                // Compute font height
                height = m_DocDesigner.PrintFont.GetHeight(e.Graphics);
                for (int i = 0; i < m_colums.Count; i++)
                {
                    if (m_colums[i].Visible)
                    {
                        if (!_header && _data.Datas.ContainsKey(m_colums[i].Name))
                        {
                            if (_data.Datas[m_colums[i].Name] is string)
                            {
                                SizeF size = e.Graphics.MeasureString((string)_data.Datas[m_colums[i].Name], m_DocDesigner.DataPrintFont, m_colums[i].Width + 4);
                                height = Math.Max(height, size.Height);
                            }
                            else if (_data.Datas[m_colums[i].Name] is Image)
                            {
                                height = Math.Max(height, ((Image)_data.Datas[m_colums[i].Name]).Height);
                            }
                            else if (_data.Datas[m_colums[i].Name] is Image[])
                            {
                                foreach (Image im in (Image[])_data.Datas[m_colums[i].Name])
                                {
                                    height = Math.Max(height, im.Height);
                                }
                            }
                        }
                        else if (_header)
                        {
                            // The header height uses the display names in PrintFont with the same
                            // wrapping width.
                            SizeF size = e.Graphics.MeasureString(m_colums[i].DisplayedName, m_DocDesigner.PrintFont, m_colums[i].Width + 4);
                            height = Math.Max(height, size.Height);
                        }
                    }
                }
                if (!_header)
                {
                    m_rowHeightCache.Add(_data, height);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return height;
        }

        /// <summary>
        /// On OK the chosen printer settings go into the document, and Print runs the whole page
        /// loop before it returns; the dialog is disposed either way.
        /// </summary>
        private void PrintDialog()
        {
            try
            {
                System.Windows.Forms.PrintDialog printDlg = new System.Windows.Forms.PrintDialog();
                printDlg.Document = m_DocDesigner.PrintDoc;
                if (printDlg.ShowDialog(RenlaNix.StaticMatrixFunction.FormMatrix) == DialogResult.OK)
                {
                    //Set the print dialog Settings to the print document
                    m_DocDesigner.PrintDoc.PrinterSettings = printDlg.PrinterSettings;
                    m_DocDesigner.PrintDoc.PrintController = new System.Drawing.Printing.StandardPrintController();
                    //Sending data to the printer
                    m_DocDesigner.PrintDoc.Print();
                }
                printDlg.Dispose();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// One preview window, reused by every grid preview from this instance.
        /// </summary>
        private PrintPreviewDialog m_previewDialog = new PrintPreviewDialog();

        /// <summary>
        /// Sizes the preview by orientation, keeps it on top, places it relative to the parent
        /// control when one was given, and shows it modally; showing the preview runs the grid page
        /// handlers to render it.
        /// </summary>
        private void PreviewDialog()
        {
            try
            {
                m_previewDialog.Document = m_DocDesigner.PrintDoc;

                m_previewDialog.TopMost = true;

                if (!m_clientDBParams.PrintLandscape)
                {
                    m_previewDialog.ClientSize = new System.Drawing.Size(600, 800);
                }
                else
                {
                    m_previewDialog.ClientSize = new System.Drawing.Size(800, 600);
                }

                if (m_Parent != null)
                {
                    ScreenManager.ScreenManager.SetFormLocation(m_previewDialog, m_Parent);
                }
                else
                {
                    ScreenManager.ScreenManager.SetFormLocation(m_previewDialog);
                }

                m_previewDialog.ShowDialog();
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }
        #endregion    

        #region Query Print

        /// <summary>
        /// Defaults: header and title on each page, logo and lines on, margin 15, rows shorter than
        /// 10 characters skipped, no blank lines between rows, and an empty title.
        /// </summary>
        public CQueryPrint(CIpRemoteDb.CIpRemoteDb ipRemoteDb)
        {
            try
            {
                m_IpRemoteDb = ipRemoteDb;
                m_DataTable = new DataTable();
                Headers = new List<string>();
                m_HeadersOnEachPage = true;
                m_TitleOnEachPage = true;
                m_WithTORBETORLogo = true;
                m_WithLines = true;
                m_DocumentMargin = 15;
                m_LineNotPrintedIfShorterThan = 10;
                m_LineSkipper = new LineSkipper(0);
                m_Title = "";
                m_LogoTorbetor = IpdDataGridControl.Properties.Resources.logoTORBETOR;
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Runs a SELECT and previews its rows as a text table. Only queries that start with
        /// "select", in any case, are accepted; any other query, or a null one, ends in a logged
        /// exception. A failed query shows a message with the query put in place of "%1".
        /// </summary>
        public void ShowPreviewAndPrint(string query)
        {
            try
            {
                if ((query.Length == 0) || (query.ToLower().StartsWith("select") == false))
                {
                    throw new ApplicationException("Invalid Query in ShowPreviewAndPrint: " + query);
                }

                // Re-initialise dataTable and the query	
                m_DataTable = new DataTable();
                // The trimmed text is kept for column selection in PrintColumns, while RunQuery
                // receives the query as passed.
                m_Query = query.Trim();
                if (RunQuery(query, ref m_DataTable) == false)
                {
                    TORVOLINMessageBox.ZensaRo.MessageBox.Show(JallaDex.JallaDex.RsxMgr.GetString("PROBLEM_QUERY").Replace("%1", query),
                        JallaDex.JallaDex.RsxMgr.GetString("PRINT_ERROR"));
                    return;
                }

                // Uses the Title and DocumentMargin values as they are at this call.
                m_DocDesigner = new CDocumentDesigner(m_Title, m_DocumentMargin);
                // These widths are character counts, unlike the grid and log sheet printouts,
                // whose widths are in drawing units.
                m_PageOrg = new PageOrganizer(m_DocDesigner, GetColumnWidths(m_DataTable));

                m_DocDesigner.PrintDoc.PrintPage += new PrintPageEventHandler(OnPrintPage);
                m_DocDesigner.PrintDoc.DefaultPageSettings.Landscape = !IsPortrait;

                PrintPreviewDialog previewDialog = new PrintPreviewDialog();
                previewDialog.Document = m_DocDesigner.PrintDoc;
                if (m_IsPortrait == true)
                {
                    previewDialog.ClientSize = new System.Drawing.Size(600, 800);
                }
                else
                {
                    previewDialog.ClientSize = new System.Drawing.Size(800, 600);
                }
                // Blocks until the preview closes; the page handler runs during this call.
                previewDialog.ShowDialog();

                previewDialog.Dispose();
                // Detaching stops a later run of this document from calling OnPrintPage.
                m_DocDesigner.PrintDoc.PrintPage -= new PrintPageEventHandler(OnPrintPage);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Query page handler: margins once per document, then the page number, the frame, the
        /// title and the rows. Unlike the grid and log sheet handlers it draws no footer.
        /// </summary>
        private void OnPrintPage(object sender, PrintPageEventArgs e)
        {
            try
            {
                if (null == m_DocDesigner)
                {
                    return;
                }

                //Get the desired margins
                m_DocDesigner.GetBoundaries(e);

                //Draw a rectangle around page
                Rectangle	contour =
                    new Rectangle((int)(m_DocDesigner.LeftMargin),
                    (int)m_DocDesigner.TopMargin,
                    (int)(m_DocDesigner.RightMargin - m_DocDesigner.LeftMargin),
                    (int)(m_DocDesigner.BottomMargin - m_DocDesigner.TopMargin));

                m_DocDesigner.PageNumber++;

                // Draw rectangle around the page			
                e.Graphics.DrawRectangle(new Pen(Color.Black, 2), contour);

                //Print title
                PrintTitle(e);

                // Print columns first and then data
                PrintColumns(e);
            }
            catch(Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void PrintTitle(PrintPageEventArgs e)
        {
            // The pen goes to the top-left before the early returns, so the rows start at
            // TopMargin even when no title is drawn.
            m_DocDesigner.InitDocTitle();
            // Without a title, the printed-on line, the page label and the separator are left out
            // as well.
            if (m_Title == null)
            {
                return;
            }

            if (m_Title.Length == 0)
            {
                return;
            }

            if (null == m_DocDesigner)
            {
                return;
            }

            // PageNumber has already been increased when this runs, so page one is numbered 1.
            // With TitleOnEachPage false the title is therefore only printed on page one.
            if (m_TitleOnEachPage == false && m_DocDesigner.PageNumber > 1)
            {
                return;
            }



            // Compute font height
            float fontHeight = m_DocDesigner.PrintFont.GetHeight(e.Graphics);

            // Compute title width
            SizeF size = e.Graphics.MeasureString(m_DocDesigner.Title, m_DocDesigner.PrintFont);
            // Example: width 760 and a title 200 wide give X = 280 below.
            float titleSize = size.Width;

            //Compute available width
            float availableWidth = m_DocDesigner.RightMargin - m_DocDesigner.LeftMargin;


            // Compute XPosition of the text
            m_DocDesigner.XPosition = (availableWidth - titleSize) / 2;

            // Print title
            e.Graphics.DrawString(m_Title, m_DocDesigner.PrintFont, Brushes.Black, m_DocDesigner.XPosition, m_DocDesigner.YPosition, new StringFormat());

            // Increase YPosition with the height of the font
            m_DocDesigner.YPosition += fontHeight;


            // The logo is centered on the width below the title, and Y moves past it.
            if (WithTORBETORLogo)
            {
                m_DocDesigner.XPosition = (availableWidth - m_LogoTorbetor.Width) / 2;
                e.Graphics.DrawImage(m_LogoTorbetor, m_DocDesigner.XPosition, m_DocDesigner.YPosition);
                m_DocDesigner.YPosition += m_LogoTorbetor.Height;
            }


            // The printed-on line is right-aligned on the width and drawn one title-font height
            // above the current Y.
            m_DocDesigner.InitDocTime();
            // Print date and time
            string strPrintInfo = JallaDex.JallaDex.RsxMgr.GetString("PRINTED_ON") + " " + DateTime.Now.ToShortDateString() + JallaDex.JallaDex.RsxMgr.GetString("PRINTED_AT") + " " + DateTime.Now.ToShortTimeString();
            size = e.Graphics.MeasureString(strPrintInfo, m_DocDesigner.PrintFont);
            m_DocDesigner.XPosition = availableWidth - size.Width;
            e.Graphics.DrawString(strPrintInfo, m_DocDesigner.PrintFont, Brushes.Black,
                m_DocDesigner.XPosition, m_DocDesigner.YPosition - fontHeight, new StringFormat());

            // Page label in 10-point italic, drawn 10 units right of where the printed-on line
            // starts, at the same Y.
            m_DocDesigner.InitDocPage();
            string strPage = JallaDex.JallaDex.RsxMgr.GetString("PAGE") + " " + Convert.ToString(m_DocDesigner.PageNumber);
            if (m_DocDesigner.TotalPages > 0)
            {
                strPage = strPage + "/" + Convert.ToString(m_DocDesigner.TotalPages);
            }

            size = e.Graphics.MeasureString(strPage, m_DocDesigner.PrintFont);
            e.Graphics.DrawString(strPage, m_DocDesigner.PrintFont, Brushes.Black,
                m_DocDesigner.XPosition + 10, m_DocDesigner.YPosition - fontHeight, new StringFormat());

            PrintSeparatorLine(e, 3, Color.Black);
        }

        /// <summary>
        /// Draws the query rows for one page as padded text lines. Rows already drawn are marked
        /// Modified, so the next page's Select of Unchanged rows picks up where this page stopped;
        /// after the last row they are all restored with RejectChanges. When the columns do not fit
        /// on one page, the rows are printed again for each following column range.
        /// </summary>
        private void PrintColumns(PrintPageEventArgs e)
        {
            try
            {
                if (null == m_DocDesigner)
                {
                    return;
                }
                // Only rows in the Unchanged state are taken, that is, rows not yet drawn for the
                // current column range.
                DataRow[] rows = m_DataTable.Select(null, null, DataViewRowState.Unchanged);

                // Don't print if no data
                if (rows.Length < 1 && m_PageOrg.m_WholePageFits == true)
                {
                    // Nothing is left and the last column range is done: returning leaves
                    // HasMorePages false, which ends the run.
                    return;
                }

                // X goes back to LeftMargin, and the font becomes DataPrintFont.
                m_DocDesigner.InitDocData();

                // So that we could determine number of columns per page
                if (m_DocDesigner.PageNumber == 1)
                {
                    // The first column range is computed on the first page; later ranges are
                    // computed at the end of the page that finishes a range.
                    m_PageOrg.ComputeNumberOfColPerPage(e);
                }

                // Due to Font changes, the following value would have changed
                // So Calculate the line height again.
                float fontHeight = m_DocDesigner.PrintFont.GetHeight(e.Graphics);

                // Set now so that every early return below leads to another page; only the final
                // branch clears it.
                e.HasMorePages = true;
                string strData = "";
                int columnCpt = 0;

                // PageNumber is already at least 1 here, so when headers are not repeated, only
                // page 1 gets them.
                if (this.m_HeadersOnEachPage || m_DocDesigner.PageNumber == 1)
                {
                    foreach (DataColumn dc in m_DataTable.Columns)
                    {
                        // columnCpt counts from 1. Example: StartColIndex 0 and EndColIndex 3 take
                        // the columns counted 1 to 3, ordinals 0 to 2, and the fourth ends the
                        // loop.
                        columnCpt++;

                        // A column counts as selected when the query holds "*" or contains its
                        // name anywhere.
                        if (m_Query.Contains("*") || m_Query.Contains(dc.ColumnName))
                        {
                            if (m_PageOrg.m_WholePageFits == false)
                            {
                                if (columnCpt > m_PageOrg.m_EndColIndex)
                                {
                                    break;
                                }
                            }

                            if (columnCpt >= m_PageOrg.m_StartColIndex)
                            {
                                if (Headers.Count > dc.Ordinal)
                                {
                                    // Padding to the character width lines up the columns only
                                    // when every character of the font has the same width.
                                    strData += (Headers[dc.Ordinal]).PadRight(m_PageOrg.m_WidthOfEachColumn[dc.Ordinal]);
                                }
                                else
                                {
                                    strData += (dc.ColumnName).PadRight(m_PageOrg.m_WidthOfEachColumn[dc.Ordinal]);
                                }
                            }
                        }
                    }

                    //Draw the header line
                    SizeF size = e.Graphics.MeasureString(strData, m_DocDesigner.PrintFont);
                    e.Graphics.DrawString(strData, m_DocDesigner.PrintFont, Brushes.Black,
                        m_DocDesigner.XPosition, m_DocDesigner.YPosition, new StringFormat());
                    m_DocDesigner.YPosition += fontHeight;

                    // Draw a line at the end of the headers.
                    PrintSeparatorLine(e, 3, Color.Black);
                }

                // Reset columnCpt
                columnCpt = 0;

                // The blank-line countdown restarts on each page.
                m_LineSkipper.ReInit();
                foreach (DataRow dr in rows)
                {
                    // Do not print this line if it is empty!
                    if (IsRowEmpty(dr))
                    {
                        // Rows below the length threshold are neither drawn nor marked, so they
                        // are picked again on every page.
                        continue;
                    }

                    strData = "";
                    foreach (DataColumn dc in m_DataTable.Columns)
                    {
                        columnCpt++;
                        if (m_Query.Contains("*") || m_Query.Contains(dc.ColumnName))
                        {
                            if (m_PageOrg.m_WholePageFits == false)
                            {
                                if (columnCpt > m_PageOrg.m_EndColIndex)
                                {
                                    // The counter restarts for the next row before leaving early.
                                    columnCpt = 0;
                                    break;
                                }
                            }

                            if (columnCpt >= m_PageOrg.m_StartColIndex)
                            {
                                string strColData = "";
                                strColData += dr[dc];
                                strData += strColData.PadRight(m_PageOrg.m_WidthOfEachColumn[dc.Ordinal]);
                            }
                        }
                    }

                    e.Graphics.DrawString(strData, m_DocDesigner.PrintFont, Brushes.Black,
                        m_DocDesigner.XPosition, m_DocDesigner.YPosition, new StringFormat());
                    columnCpt = 0;
                    m_DocDesigner.YPosition += fontHeight;

                    // Once printing is done now change the state of the rows to Modified state.
                    // This is required as the next Select method
                    dr.SetModified();

                    // Test for any any extra blank lines to print beofre the actual data
                    while (!m_LineSkipper.Skip())
                    {
                        // Adds the configured number of blank lines after the row.
                        PrintBlankLine(e);
                    }

                    // lets determine the height of the line take the grid into consideration
                    int lineHeight = 0;
                    // When the next text line plus its separator would cross the bottom margin, Y
                    // goes back to TopMargin and the handler returns with HasMorePages true; the
                    // rows not yet drawn are still Unchanged.
                    if (m_WithLines)
                    {
                        lineHeight = 1;
                    }
                    // Print 1 lines so that we could check for the post page
                    if (m_DocDesigner.YPosition + fontHeight + lineHeight > m_DocDesigner.BottomMargin)
                    {
                        // Set the Y position back to the top - For MultiPage
                        m_DocDesigner.YPosition = m_DocDesigner.TopMargin;
                        // Get out of this Loop
                        return;
                    }

                    if (m_WithLines)
                    {
                        // A light blue line under each row.
                        PrintSeparatorLine(e, 1, Color.LightBlue);
                    }
                }

                //Reject the changes in the data table so that the rows can be selected again for the next page.
                rows = m_DataTable.Select(null, null, DataViewRowState.OriginalRows);
                // OriginalRows includes the Modified rows; RejectChanges returns them to
                // Unchanged, so the next range, or the next run, sees every row again.
                foreach (DataRow dr in rows)
                {
                    dr.RejectChanges();
                }

                if (m_PageOrg.m_WholePageFits == false)
                {
                    // More column ranges remain, so the next page prints all rows again for the
                    // next range.
                    e.HasMorePages = true;
                    m_PageOrg.ComputeNumberOfColPerPage(e);
                }
                else
                {
                    // Last range done: store the page total, reset numbering and the organizer,
                    // and stop.
                    m_DocDesigner.TotalPages = m_DocDesigner.PageNumber;
                    m_DocDesigner.PageNumber = 0;

                    m_PageOrg.m_EndColIndex = 0;
                    m_PageOrg.m_StartColIndex = 0;
                    m_PageOrg.m_WholePageFits = false;
                    e.HasMorePages = false;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Adds 2 units of space, draws a line from the left to the right margin, then adds 2 more,
        /// so each separator moves Y down by 4.
        /// </summary>
        private void PrintSeparatorLine(PrintPageEventArgs e, float thickness, Color color)
        {
            try
            {
                if (null == m_DocDesigner)
                {
                    return;
                }

                //---- Print a separator line ----
                m_DocDesigner.YPosition += 2;
                e.Graphics.DrawLine(new Pen(color, thickness), m_DocDesigner.LeftMargin, m_DocDesigner.YPosition, m_DocDesigner.RightMargin, m_DocDesigner.YPosition);
                m_DocDesigner.YPosition += 2;
            }
            catch(Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Moves Y down by one line of the current PrintFont without drawing anything.
        /// </summary>
        private void PrintBlankLine(PrintPageEventArgs e)
        {
            try
            {
                if (null == m_DocDesigner)
                {
                    return;
                }
                // Compute font height
                float fontHeight = m_DocDesigner.PrintFont.GetHeight(e.Graphics);

                // Increase YPosition with the height of the font
                m_DocDesigner.YPosition += fontHeight;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Character width per column: the longer of the header text and the column name, raised to
        /// the longest value's text length, plus 1 for a gap. Example: header "Customer" (8), name
        /// "cust" and a longest value of 12 characters give 13. On an error it returns null.
        /// </summary>
        private int[] GetColumnWidths(DataTable dataTable)
        {
            try
            {
                // Rows are read from m_DataTable while columns come from dataTable; the caller
                // passes m_DataTable.
                DataRow[] rows = m_DataTable.Select(null, null, DataViewRowState.CurrentRows);
                List<int>	widths = new List<int>();

                foreach (DataColumn dc in dataTable.Columns)
                {
                    if (Headers.Count > dc.Ordinal && Headers[dc.Ordinal].Length > dc.ColumnName.Length)
                    {
                        widths.Add(Headers[dc.Ordinal].Length);
                    }
                    else
                    {
                        widths.Add(dc.ColumnName.Length);
                    }
                }

                foreach (DataRow dr in rows)
                {
                    foreach (DataColumn dc in dataTable.Columns)
                    {
                        string strData = "";
                        strData += dr[dc];
                        if (strData.Length > widths[dc.Ordinal])
                        {
                            widths[dc.Ordinal] = strData.Length;
                        }
                    }
                }

                foreach (DataColumn dc in dataTable.Columns)
                {
                    widths[dc.Ordinal] = widths[dc.Ordinal] + 1;
                }

                return widths.ToArray();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
                return null;
            }
        }

        /// <summary>
        /// Concatenates the text of every cell; database nulls add nothing. Example with threshold
        /// 10: cells "ab" and "cd" give 4 characters, so the row is skipped.
        /// </summary>
        private bool IsRowEmpty(DataRow row)
        {
            try
            {
                string strData = "";
                foreach (DataColumn dc in m_DataTable.Columns)
                {
                    strData += row[dc];
                }

                if (strData.Length < m_LineNotPrintedIfShorterThan)
                {
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
                // On an error the row counts as not empty and is printed.
                return false;
            }
        }

        /// <summary>
        /// Fills the table with the query's results; true only when the fill returns OK and the
        /// table has no row errors. A null table or a missing connection returns false without
        /// running the query.
        /// </summary>
        private bool RunQuery(string query, ref DataTable dataTable)
        {
            if(dataTable == null)
            {
                return false;
            }
            SqlDataReader	reader = null;
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Code = TorvoLinReturnCode.General.Default.NOT_OK;
            try
            {
                if(IsConnectedToDatabase == false)
                {
                    return false;
                }
                Code = m_IpRemoteDb.Fill(ref dataTable,query);
                if(Code == TorvoLinReturnCode.General.Default.OK)
                {
                    return (dataTable.HasErrors == false);
                }
            }
            catch(Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                }
                catch
                {
                }
            }

            return false;
        }

        #endregion

        #region Logsheet Print

        #region Private methods

        /// <summary>
        /// Creates a remote db object, loads the log sheet for m_logSheetID, and destroys the db
        /// object in finally, also when loading fails.
        /// </summary>
        private void GetLogSheetInfo()
        {
            CIpRemoteDb.CIpRemoteDb m_IpRemoteDB = null;
            SqlDataReader reader = null;

            try
            {
                m_IpRemoteDB = new CIpRemoteDb.CIpRemoteDb("GetLogSheetInfo", m_LogType);

                IpdDataObject.Logsheet logsheet = new IpdDataObject.Logsheet();
                logsheet.ID.Value = m_logSheetID;

                logsheet.LoadFromDBEx(false);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }

                    if (m_IpRemoteDB != null)
                    {
                        m_IpRemoteDB.Destroy();
                        m_IpRemoteDB = null;
                    }
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }
        }
        #endregion

        /// <summary>
        /// Prints or previews a log sheet directly, without DoInvoke. Title is set to the log sheet
        /// name so the header and footer print it, and the handlers are detached once the dialog
        /// closes.
        /// </summary>
        public void ShowPreviewAndPrintLogSheet(IpdDataObject.Logsheet _logSheet, List<IpdDataObject.Log> _logs, PrintLogsheetParameters _printParams, bool _preview)
        {
            try
            {
                m_logSheet = _logSheet;
                m_printParams = _printParams;
                m_logs = _logs;

                Title = _logSheet.Name.Value;

                m_DocDesigner = new CDocumentDesigner(_logSheet.Name.Value, m_DocumentMargin);
                // Widths of the columns chosen for printing, in print order.
                m_PageOrg = new PageOrganizer(m_DocDesigner, GetPrintLogColumnWidths());

                m_DocDesigner.PrintDoc.PrintPage += new PrintPageEventHandler(OnPrintPageLogSheet);
                m_DocDesigner.PrintDoc.EndPrint += new PrintEventHandler(OnEndPrintPageLogSheet);
                m_DocDesigner.PrintDoc.DefaultPageSettings.Landscape = m_printParams.PrintLandscape;

                if (_preview == false)
                {

                    System.Windows.Forms.PrintDialog printDlg = new System.Windows.Forms.PrintDialog();
                    printDlg.Document = m_DocDesigner.PrintDoc;
                    if (printDlg.ShowDialog(RenlaNix.StaticMatrixFunction.FormMatrix) == DialogResult.OK)
                    {
                        //Set the print dialog Settings to the print document
                        m_DocDesigner.PrintDoc.PrinterSettings = printDlg.PrinterSettings;
                        m_DocDesigner.PrintDoc.PrintController = new System.Drawing.Printing.StandardPrintController();
                        //Sending data to the printer
                        m_DocDesigner.PrintDoc.Print();
                    }
                    printDlg.Dispose();
                }
                else
                {
                    PrintPreviewDialog previewDialog = new PrintPreviewDialog();
                    previewDialog.Document = m_DocDesigner.PrintDoc;
                    // Portrait previews get 600 by 800, landscape ones 800 by 600.
                    if (m_printParams.PrintLandscape == false)
                    {
                        previewDialog.ClientSize = new System.Drawing.Size(600, 800);
                    }
                    else
                    {
                        previewDialog.ClientSize = new System.Drawing.Size(800, 600);
                    }
                    previewDialog.ShowDialog();
                    previewDialog.Dispose();

                }

                m_DocDesigner.PrintDoc.PrintPage -= new PrintPageEventHandler(OnPrintPageLogSheet);
                m_DocDesigner.PrintDoc.EndPrint -= new PrintEventHandler(OnEndPrintPageLogSheet);

            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// On an error it returns null.
        /// </summary>
        private int[] GetPrintLogColumnWidths()
        {
            try
            {
                List<int>	widths = new List<int>();

                for (int i = 0; i < m_printParams.LogColumnToPrint.Count; i++)
                {
                    widths.Add(m_printParams.LogColumnToPrint[i].ColWidth);
                }

                return widths.ToArray();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
                return null;
            }
        }

        private void OnEndPrintPageLogSheet(object sender, PrintEventArgs e)
        {
            try
            {
                m_DocDesigner.TotalPages = m_DocDesigner.PageNumber;
                m_DocDesigner.PageNumber = 0;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Log sheet page handler: margins including the extra log sheet margins, then the page
        /// number, the frame, the header block, the log rows and the footer.
        /// </summary>
        private void OnPrintPageLogSheet(object sender, PrintPageEventArgs e)
        {
            try
            {
                if (null == m_DocDesigner)
                {
                    return;
                }

                //Get the desired margins
                m_DocDesigner.GetBoundariesLogPrint(e, m_printParams);

                //Draw a rectangle around page
                Rectangle	contour =
                    new Rectangle((int)(m_DocDesigner.LeftMargin),
                    (int)m_DocDesigner.TopMargin,
                    (int)(m_DocDesigner.RightMargin - m_DocDesigner.LeftMargin),
                    (int)(m_DocDesigner.BottomMargin - m_DocDesigner.TopMargin));

                m_DocDesigner.PageNumber++;

                // Draw rectangle around the page			
                e.Graphics.DrawRectangle(new Pen(Color.Black, 2), contour);

                //Print title
                PrintTitleLogSheet(e);

                // Print columns first and then data
                PrintColumnsLogSheet(e);

                //Print footer
                PrintFooterLogSheet(e);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Draws the log sheet header on the first page, or on every page when HeaderOnEachPage is
        /// set: logo top-left, page label top-right, the framed centered name, and the two-column
        /// property block with labels right-aligned before their values, ending with a separator.
        /// </summary>
        private void PrintTitleLogSheet(PrintPageEventArgs e)
        {
            try
            {
                m_DocDesigner.InitDocTitle_LogSheet();

                if (m_logSheet == null)
                {
                    return;
                }

                if (m_Title == null)
                {
                    return;
                }

                if (m_Title.Length == 0)
                {
                    return;
                }

                if (null == m_DocDesigner)
                {
                    return;
                }

                // Pages that skip the header start their rows at TopMargin, because the first Init
                // call already reset the pen.
                if (m_printParams.HeaderOnEachPage == false && m_DocDesigner.PageNumber > 1)
                {
                    return;
                }

                // Compute font height
                float fontHeight = m_DocDesigner.PrintFont.GetHeight(e.Graphics);

                //Compute widht of page area
                float availableWidth = m_DocDesigner.RightMargin - m_DocDesigner.LeftMargin;

                // Print logo if preferences checked.
                if (WithTORBETORLogo)
                {
                    // The logo is drawn 10 units right of and 2 units below the pen.
                    e.Graphics.DrawImage(m_LogoTorbetor, m_DocDesigner.XPosition + 10, m_DocDesigner.YPosition + 2);
                }


                SizeF size;

                m_DocDesigner.InitDocPage_LogSheet();
                string strPage = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_PRINT_PAGENB") + Convert.ToString(m_DocDesigner.PageNumber);
                if (m_DocDesigner.TotalPages > 0)
                {
                    strPage = strPage + "/" + Convert.ToString(m_DocDesigner.TotalPages);
                }

                size = e.Graphics.MeasureString(strPage, m_DocDesigner.PrintFont);
                // Right-aligns the page label at the right margin, on the top line.
                m_DocDesigner.XPosition = m_DocDesigner.LeftMargin + (availableWidth - size.Width);
                e.Graphics.DrawString(strPage, m_DocDesigner.PrintFont, Brushes.Black,
                    m_DocDesigner.XPosition, m_DocDesigner.YPosition, new StringFormat());


                // Draw Title
                m_DocDesigner.InitDocTitle_LogSheet();
                // The second Init call put the pen back at the top-left, so the title goes one
                // title line below TopMargin.
                fontHeight = m_DocDesigner.PrintFont.GetHeight(e.Graphics);
                m_DocDesigner.YPosition += fontHeight;

                // Compute title width
                size = e.Graphics.MeasureString(m_DocDesigner.Title, m_DocDesigner.PrintFont);
                float titleSize = size.Width;


                // Compute XPosition of the text
                m_DocDesigner.XPosition = m_DocDesigner.LeftMargin + (availableWidth - titleSize) / 2;

                // Print title
                e.Graphics.DrawString(m_Title, m_DocDesigner.PrintFont, Brushes.Black, m_DocDesigner.XPosition, m_DocDesigner.YPosition, new StringFormat());

                float recTop = m_DocDesigner.YPosition - (fontHeight / 2);
                // The frame is 50 units wider than the text on each side and two font heights
                // tall.
                Rectangle rectFrame = new Rectangle((int)m_DocDesigner.XPosition - 50, (int)recTop, (int)(size.Width + 100), (int)(fontHeight * 2));
                e.Graphics.DrawRectangle(new Pen(Color.Black, 3), rectFrame);// Draw rectangle around the title

                // Increase YPosition with the height of the font and the size of the rectangle
                m_DocDesigner.YPosition += fontHeight * 2;

                m_DocDesigner.InitDocPagePropertyName_LogSheet();
                fontHeight = m_DocDesigner.PrintFont.GetHeight(e.Graphics);

                float startPos = 20;
                // Same two-column split as the grid header.
                float divPos = startPos + (availableWidth - 20) / 2;
                startPos = startPos + m_DocDesigner.LeftMargin;
                divPos += m_DocDesigner.LeftMargin;

                float lastYposition = m_DocDesigner.YPosition;
                //name print
                string creationDate = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_PRINT_CREATION_DATE");
                string ownerLabel = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_PRINT_OWNER");
                string descriptionLabel = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_PRINT_DESCRIPTION");
                string parentLabel = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_PRINT_PARENT");
                string loggingProfileLabel = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_PRINT_LOGGING_PROFILE");
                string keyWordsLabel = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_PRINT_KEYWORDS");
                string relevantMediasLabel = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_PRINT_RELEVANT_RECORDERS");

                //middle calcul
                SizeF sizeCreationDate = e.Graphics.MeasureString(creationDate, m_DocDesigner.PrintFont);
                SizeF sizeOwnerLabel = e.Graphics.MeasureString(ownerLabel, m_DocDesigner.PrintFont);
                SizeF sizeDescriptionLabel = e.Graphics.MeasureString(descriptionLabel, m_DocDesigner.PrintFont);
                SizeF sizeParentLabel = e.Graphics.MeasureString(parentLabel, m_DocDesigner.PrintFont);
                SizeF sizeLoggingProfileLabel = e.Graphics.MeasureString(loggingProfileLabel, m_DocDesigner.PrintFont);
                SizeF sizeKeyWordsLabel = e.Graphics.MeasureString(keyWordsLabel, m_DocDesigner.PrintFont);
                SizeF sizeRelevantMediasLabel = e.Graphics.MeasureString(relevantMediasLabel, m_DocDesigner.PrintFont);

                SizeF maxSize1 = new SizeF();
                SizeF maxSize2 = new SizeF();

                maxSize1 = sizeCreationDate;
                if (sizeOwnerLabel.Width > maxSize1.Width) { maxSize1 = sizeOwnerLabel; }
                if (sizeDescriptionLabel.Width > maxSize1.Width) { maxSize1 = sizeDescriptionLabel; }
                if (sizeParentLabel.Width > maxSize1.Width) { maxSize1 = sizeParentLabel; }

                maxSize2 = sizeLoggingProfileLabel;
                if (sizeKeyWordsLabel.Width > maxSize2.Width) { maxSize2 = sizeKeyWordsLabel; }
                if (sizeRelevantMediasLabel.Width > maxSize2.Width) { maxSize2 = sizeRelevantMediasLabel; }

                //Compute size available for longer column
                SizeF maxColumn1Size = new SizeF();
                maxColumn1Size.Width = (divPos - (startPos + maxSize1.Width));

                SizeF maxColumn2Size = new SizeF();
                maxColumn2Size.Width = (m_DocDesigner.LeftMargin + availableWidth - 20) - (divPos + maxSize2.Width);

                m_DocDesigner.InitDocPagePropertyValue_LogSheet();
                //compute size of each element
                string strKeywords = GetKeywords();
                List<string> strListKeywords = null;
                // Measured in the value font; keywords and recorders wrap by width only, while the
                // description and the parent path also break at CRLF pairs.
                int intNbRelKeywordsLines = GetNumberLines(e, maxColumn2Size, strKeywords, false, out strListKeywords);
                string strRelevantMedias = GetRelevantRecorders();
                List<string> listStrMedias = null;
                GetNumberLines(e, maxColumn2Size, strRelevantMedias, false, out listStrMedias);
                string strDesc = m_logSheet.Description.Value.Trim();
                List<string> strListDesc = null;
                int nbLinesDesc = GetNumberLines(e, maxColumn1Size, strDesc, true, out strListDesc);
                List<string> strListParentPath = null;
                GetNumberLines(e, maxColumn1Size, m_logSheet.GetPath(), true, out strListParentPath);

                m_DocDesigner.InitDocPagePropertyName_LogSheet();
                //print right side first column text
                float startPosText = startPos + (maxSize1.Width - sizeCreationDate.Width);
                e.Graphics.DrawString(creationDate, m_DocDesigner.PrintFont, Brushes.Black, startPosText, m_DocDesigner.YPosition, new StringFormat());
                m_DocDesigner.YPosition += fontHeight * 2;

                startPosText = startPos + (maxSize1.Width - sizeOwnerLabel.Width);
                e.Graphics.DrawString(ownerLabel, m_DocDesigner.PrintFont, Brushes.Black, startPosText, m_DocDesigner.YPosition, new StringFormat());
                m_DocDesigner.YPosition += fontHeight * 2;

                startPosText = startPos + (maxSize1.Width - sizeDescriptionLabel.Width);
                e.Graphics.DrawString(descriptionLabel, m_DocDesigner.PrintFont, Brushes.Black, startPosText, m_DocDesigner.YPosition, new StringFormat());
                // Leaves room for the description lines and one blank line, so the parent label
                // lines up with its value.
                m_DocDesigner.YPosition += nbLinesDesc * fontHeight + fontHeight;

                startPosText = startPos + (maxSize1.Width - sizeParentLabel.Width);
                e.Graphics.DrawString(parentLabel, m_DocDesigner.PrintFont, Brushes.Black, startPosText, m_DocDesigner.YPosition, new StringFormat());

                //reset YPosition for second line of text
                m_DocDesigner.YPosition = lastYposition;

                startPosText = divPos + (maxSize2.Width - sizeLoggingProfileLabel.Width);
                e.Graphics.DrawString(loggingProfileLabel, m_DocDesigner.PrintFont, Brushes.Black, startPosText, m_DocDesigner.YPosition, new StringFormat());
                m_DocDesigner.YPosition += fontHeight * 2;

                startPosText = divPos + (maxSize2.Width - sizeKeyWordsLabel.Width);
                e.Graphics.DrawString(keyWordsLabel, m_DocDesigner.PrintFont, Brushes.Black, startPosText, m_DocDesigner.YPosition, new StringFormat());
                m_DocDesigner.YPosition += intNbRelKeywordsLines * fontHeight + fontHeight;

                startPosText = divPos + (maxSize2.Width - sizeRelevantMediasLabel.Width);
                e.Graphics.DrawString(relevantMediasLabel, m_DocDesigner.PrintFont, Brushes.Black, startPosText, m_DocDesigner.YPosition, new StringFormat());
                int tmpCpt = 0;

                // reset YPosition after first line
                m_DocDesigner.YPosition = lastYposition;

                startPos += maxSize1.Width;
                divPos += maxSize2.Width;



                //print text
                //Creation date
                m_DocDesigner.InitDocPagePropertyValue_LogSheet();
                e.Graphics.DrawString(m_logSheet.Date.Value.ToShortDateString(), m_DocDesigner.PrintFont, Brushes.Black, startPos, m_DocDesigner.YPosition, new StringFormat());
                m_DocDesigner.YPosition += fontHeight * 2;

                //Owner
                e.Graphics.DrawString(m_logSheet.GetOwner(), m_DocDesigner.PrintFont, Brushes.Black, startPos, m_DocDesigner.YPosition, new StringFormat());
                m_DocDesigner.YPosition += fontHeight * 2;

                //Description
                tmpCpt = 0;
                for (; tmpCpt < strListDesc.Count; tmpCpt++)
                {
                    e.Graphics.DrawString(strListDesc[tmpCpt], m_DocDesigner.PrintFont, Brushes.Black, startPos, m_DocDesigner.YPosition, new StringFormat());
                    m_DocDesigner.YPosition += fontHeight;
                }
                if (strListDesc.Count == 0)
                {
                    m_DocDesigner.YPosition += fontHeight;
                }


                m_DocDesigner.YPosition += fontHeight;

                //Parent
                tmpCpt = 0;
                for (; tmpCpt < strListParentPath.Count; tmpCpt++)
                {
                    e.Graphics.DrawString(strListParentPath[tmpCpt], m_DocDesigner.PrintFont, Brushes.Black, startPos, m_DocDesigner.YPosition, new StringFormat());
                    m_DocDesigner.YPosition += fontHeight;
                }
                if (strListParentPath.Count == 0)
                {
                    m_DocDesigner.YPosition += fontHeight;
                }

                m_DocDesigner.YPosition += fontHeight;

                //save the max height position for column one
                float maxFirstColumnPos = m_DocDesigner.YPosition;
                /** COLUMN 2 **/
                m_DocDesigner.YPosition = lastYposition;
                //Log profile
                IpdDataObject.Profile logProfile = new IpdDataObject.Profile();
                logProfile.ID.Value = m_logSheet.ProfileID.Value;
                // The profile name is drawn only when the profile loads; the next rows move down
                // either way.
                if (logProfile.LoadFromDB(false))
                {
                    e.Graphics.DrawString(logProfile.Name.Value, m_DocDesigner.PrintFont, Brushes.Black, divPos, m_DocDesigner.YPosition, new StringFormat());
                }

                // Keywords
                m_DocDesigner.YPosition += fontHeight * 2;
                tmpCpt = 0;
                for (; tmpCpt < strListKeywords.Count; tmpCpt++)
                {
                    e.Graphics.DrawString(strListKeywords[tmpCpt], m_DocDesigner.PrintFont, Brushes.Black, divPos, m_DocDesigner.YPosition, new StringFormat());
                    m_DocDesigner.YPosition += fontHeight;
                }
                if (strListKeywords.Count == 0)
                {
                    m_DocDesigner.YPosition += fontHeight;
                }

                m_DocDesigner.YPosition += fontHeight;

                //Print relevant medias
                tmpCpt = 0;
                for (; tmpCpt < listStrMedias.Count; tmpCpt++)
                {
                    e.Graphics.DrawString(listStrMedias[tmpCpt], m_DocDesigner.PrintFont, Brushes.Black, divPos, m_DocDesigner.YPosition, new StringFormat());
                    m_DocDesigner.YPosition += fontHeight;
                }
                if (listStrMedias.Count == 0)
                {
                    m_DocDesigner.YPosition += fontHeight;
                }

                m_DocDesigner.YPosition += fontHeight;

                //Set column position after longer column and draw separator line
                if (maxFirstColumnPos > m_DocDesigner.YPosition)
                {
                    // Y continues below the longer column.
                    m_DocDesigner.YPosition = maxFirstColumnPos;
                }
                PrintSeparatorLine(e, 2, Color.Black);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// The footer height is 2.5 lines of the 12-point footer font, the same span that the
        /// footer frame covers. Example: a line height of 20 gives 50. The call leaves PrintFont
        /// set to the footer font, so callers set their own font afterwards.
        /// </summary>
        private float GetFooterHeight(PrintPageEventArgs e)
        {
            float height = 0;
            try
            {
                m_DocDesigner.InitDocFooter_LogSheet(false);
                float titleHeight = m_DocDesigner.PrintFont.GetHeight(e.Graphics);
                //X2 for rectangles and * 1.5 for line separators
                height = (titleHeight * 2) + titleHeight / 2;
            }
            catch(Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return height;
        }

        /// <summary>
        /// Same for the grid footer font, whose size comes from m_FontSize.
        /// </summary>
        private float GetFooterHeightClientDB(PrintPageEventArgs e)
        {
            float height = 0;
            try
            {
                m_DocDesigner.InitDocFooter_ClientDB(false);
                float titleHeight = m_DocDesigner.PrintFont.GetHeight(e.Graphics);
                //X2 for rectangles and * 1.5 for line separators
                height = (titleHeight * 2) + titleHeight / 2;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return height;
        }

        /// <summary>
        /// The Init call moves the pen and sets the footer font; the early returns leave the footer
        /// out.
        /// </summary>
        private void PrintFooterLogSheet(PrintPageEventArgs e)
        {
            try
            {
                m_DocDesigner.InitDocFooter_LogSheet(true);
                if (m_logSheet == null)
                {
                    return;
                }

                if (m_Title == null)
                {
                    return;
                }

                if (m_Title.Length == 0)
                {
                    return;
                }

                if (null == m_DocDesigner)
                {
                    return;
                }

                float fontHeight = m_DocDesigner.PrintFont.GetHeight(e.Graphics);

                //Compute widht of page area
                float availableWidth = m_DocDesigner.RightMargin - m_DocDesigner.LeftMargin;



                // Compute the origin position of the text of the footer
                float footerYPos = m_DocDesigner.BottomMargin - (fontHeight * 2);
                // The text sits two lines above the bottom margin and the frame starts half a line
                // higher, so it spans the 2.5 lines reserved by GetFooterHeight.
                m_DocDesigner.YPosition = footerYPos;

                //Compute the center to write the text of the footer
                SizeF size = e.Graphics.MeasureString(m_DocDesigner.Title, m_DocDesigner.PrintFont);
                float titleSize = size.Width;
                // Centers the text within the printable area, measured from LeftMargin.
                m_DocDesigner.XPosition = m_DocDesigner.LeftMargin + (availableWidth - titleSize) / 2;

                //Write text of the footer
                e.Graphics.DrawString(m_Title, m_DocDesigner.PrintFont, Brushes.Black, m_DocDesigner.XPosition, m_DocDesigner.YPosition, new StringFormat());




                // Draw line upper the footer text and upper the footer rect
                float frameTopYPos = m_DocDesigner.YPosition - fontHeight / 2;
                Rectangle footerFrame = new Rectangle((int)m_DocDesigner.LeftMargin, (int)frameTopYPos, (int)(m_DocDesigner.RightMargin - m_DocDesigner.LeftMargin), (int)(m_DocDesigner.BottomMargin - frameTopYPos));
                e.Graphics.DrawRectangle(new Pen(Color.Black, 2), footerFrame);



                m_DocDesigner.InitDocPage_LogSheet();
                // The page label is right-aligned on the footer line; "/total" appears only after
                // a finished run.
                string strPage = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_PRINT_PAGENB") + Convert.ToString(m_DocDesigner.PageNumber);
                if (m_DocDesigner.TotalPages > 0)
                {
                    strPage = strPage + "/" + Convert.ToString(m_DocDesigner.TotalPages);
                }

                size = e.Graphics.MeasureString(strPage, m_DocDesigner.PrintFont);
                m_DocDesigner.YPosition = footerYPos;
                m_DocDesigner.XPosition = m_DocDesigner.LeftMargin + (availableWidth - size.Width);
                e.Graphics.DrawString(strPage, m_DocDesigner.PrintFont, Brushes.Black,
                    m_DocDesigner.XPosition, m_DocDesigner.YPosition, new StringFormat());

            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Joins the relevant media names with "; ", appending " - " and the PREVIEW string to
        /// preview entries. Example: media A and B, B a preview, give "A; B - " followed by that
        /// string. On an error the text gathered so far is returned.
        /// </summary>
        private string GetRelevantRecorders()
        {
            string relevantRec = "";

            try
            {
                List<IpdDataObject.LogsheetRelevantMedia> medias = m_logSheet.GetRelevantMedias();
                int i = 0;
                foreach (IpdDataObject.LogsheetRelevantMedia rec in medias)
                {
                    if (i > 0)
                    {
                        relevantRec += "; ";
                    }

                    relevantRec += rec.Media.Value.Name.Value;

                    if (rec.IsPreview.Value)
                    {
                        relevantRec += " - " + JallaDex.JallaDex.RsxMgr.GetString("PREVIEW");
                    }
                    i++;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return relevantRec;
        }

        /// <summary>
        /// Joins the trimmed keyword values with "; "; the result is empty when there is no log
        /// sheet or it has no keywords.
        /// </summary>
        private string GetKeywords()
        {
            string keywords = "";

            try
            {
                if (m_logSheet != null && m_logSheet.Keywords != null && m_logSheet.Keywords.Count > 0)
                {
                    for (int i = 0; i < m_logSheet.Keywords.Count; i++)
                    {
                        if (i > 0)
                        {
                            keywords += "; ";
                        }
                        keywords += m_logSheet.Keywords[i].Value.Value.Trim();
                    }

                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return keywords;
        }

        /// <summary>
        /// Splits _value into lines no wider than _maxSize.Width in PrintFont and, when _withReturn
        /// is set, also at each CRLF; the lines go into _listValues. It returns 1 plus the number
        /// of breaks, so empty text returns 1 with an empty list.
        /// </summary>
        private int GetNumberLines(PrintPageEventArgs _e, SizeF _maxSize, string _value, bool _withReturn, out List<string> _listValues)
        {
            _listValues = new List<string>();
            int numLine = 1;
            try
            {
                if (_value.Length > 0)
                {
                    string line = "";
                    SizeF stringSize = _e.Graphics.MeasureString(_value, m_DocDesigner.PrintFont);
                    // A CRLF at index 0 alone does not cause splitting.
                    int lastReturnCarPos = _value.LastIndexOf("\r\n");

                    // Text that fits and has no CRLF after the first character becomes a single
                    // line.
                    if (stringSize.Width > _maxSize.Width || (_withReturn &&  lastReturnCarPos > 0))
                    {
                        for (int i = 0; i < _value.Length; i++)
                        {
                            // A CRLF pair ends the current line, and both characters are skipped.
                            if(_withReturn && _value[i] == '\r' && i+1 < _value.Length && _value[i+1] == '\n')
                            {
                                _listValues.Add(line);
                                line = "";
                                numLine++;
                                i++;
                            }
                            else
                            {
                                line += _value[i];
                                // Characters are added one by one, and a line is stored once it is
                                // wider than the limit, so each stored piece ends with the
                                // character that overflowed. If the text ends right at such a
                                // break, the returned count is one more than the list's count.
                                if (_e.Graphics.MeasureString(line, m_DocDesigner.PrintFont).Width > _maxSize.Width)
                                {
                                    _listValues.Add(line);
                                    line = "";
                                    numLine++;
                                }
                            }
                        }
                        // The remaining characters form the last line.
                        if (line.Length > 0)
                        {
                            _listValues.Add(line);
                        }
                    }
                    else
                    {
                        _listValues.Add(_value);
                    }

                }

            }
            catch (Exception ex)
            {
                // On an error, a null text for example, the lines and count gathered so far are
                // returned.
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return numLine;
        }


        /// <summary>
        /// Draws the log rows for one page. Progress between pages is kept in each LogToPrint
        /// entry's Processed flag: the first unprocessed entry opens the page, and each row is
        /// marked once drawn. Each log is loaded together with the next one, which supplies TC Out
        /// and Duration and decides date page breaks. The page ends when the closing grid line or
        /// the next row plus the footer would not fit, or when the log date changes.
        /// </summary>
        private void PrintColumnsLogSheet(PrintPageEventArgs e)
        {
            try
            {
                if (null == m_DocDesigner)
                {
                    return;
                }

                // True when any entry is still unprocessed.
                bool allReadyToBePrinted = false;
                int cptLog = 0;
                for (; cptLog < m_printParams.LogToPrint.Count; cptLog++)
                {
                    if (m_printParams.LogToPrint[cptLog].Processed == false)
                    {
                        allReadyToBePrinted = true;
                        break;
                    }
                }
                // Don't print if no more log to print
                if (allReadyToBePrinted == false && m_PageOrg.m_WholePageFits == true)
                {
                    return;
                }

                // Measured first because it switches PrintFont to the footer font; the header font
                // is set right after.
                float footerHeight = GetFooterHeight(e);

                // Draw header------------
                m_DocDesigner.InitDocColHeader_LogSheet(m_printParams.FontSize);

                // So that we could determine number of columns per page
                if (m_DocDesigner.PageNumber == 1)
                {
                    // Computes the first column range on the first page; later ranges are computed
                    // when a range finishes.
                    m_PageOrg.ComputeNumberOfColPerPageLogSheet(e, m_printParams.PrintGrid);
                }

                // Due to Font changes, the following value would have changed
                // So Calculate the line height again.
                float fontHeight = m_DocDesigner.PrintFont.GetHeight(e.Graphics);

                // Early returns keep this value, so another page follows; only the final branch
                // clears it.
                e.HasMorePages = true;
                string strData = "";

                for (int i = 0; i < m_printParams.LogColumnToPrint.Count; i++)
                {
                    // Columns from StartColIndex to EndColIndex, both included, are drawn; when
                    // everything fits the range runs to the last column.
                    if (m_PageOrg.m_WholePageFits == false)
                    {
                        if (i > m_PageOrg.m_EndColIndex)
                        {
                            break;
                        }
                    }

                    if (i >= m_PageOrg.m_StartColIndex)
                    {
                        LogColumnToPrint logCol = m_printParams.LogColumnToPrint[i];


                        // Header text appears only on the first page unless
                        // ColumnHeadersOnEachPage is set; X and the grid lines still advance, so
                        // the data columns line up.
                        if (m_printParams.ColumnHeadersOnEachPage || (m_DocDesigner.PageNumber == 1))
                        {

                            strData = (logCol.ColHeader);
                            strData = TruncateValue(e, strData, logCol.ColWidth);
                            e.Graphics.DrawString(strData, m_DocDesigner.PrintFont, Brushes.Black,
                                m_DocDesigner.XPosition, m_DocDesigner.YPosition, new StringFormat());
                        }
                        m_DocDesigner.XPosition += logCol.ColWidth;

                        if (m_printParams.PrintGrid)
                        {
                            m_DocDesigner.XPosition += m_gridThickness;
                            e.Graphics.DrawLine(new Pen(Color.Black, m_gridThickness), m_DocDesigner.XPosition, m_DocDesigner.YPosition - 1, m_DocDesigner.XPosition, m_DocDesigner.YPosition + fontHeight + 1);
                            m_DocDesigner.XPosition += m_gridThickness;
                        }
                    }

                }
                // The header line height is used even on pages without header text.
                m_DocDesigner.YPosition += fontHeight;

                // Draw a line at the end of the headers.
                PrintSeparatorLine(e, 2, Color.Black);
                // ------------------------

                //Draw Data -------------------
                m_DocDesigner.InitDocData_LogSheet(m_printParams.FontSize);
                // A row is one line of the data font tall; TruncateValue keeps each cell to one
                // line.
                fontHeight = m_DocDesigner.PrintFont.GetHeight(e.Graphics);

                IpdDataObject.Log nextLog = null;
                int cptFirst = -1;

                for (int i = 0; i < m_printParams.LogToPrint.Count; i++)
                {
                    if (m_printParams.LogToPrint[i].Processed == false)
                    {
                        cptFirst = i;
                        break;
                    }
                }

                if (cptFirst >= 0)
                {
                    // The first unprocessed log is looked up in m_logs by LogID and loaded from
                    // the database.
                    nextLog = m_logs.Find(log => log.ID.Value == m_printParams.LogToPrint[cptFirst].LogID);
                    nextLog.LoadFromDBEx(false);
                    for (cptLog = cptFirst; cptLog < m_printParams.LogToPrint.Count; cptLog++)
                    {
                        // Do not print this log if it already printed
                        if (m_printParams.LogToPrint[cptLog].Processed == false)
                        {
                            //set the current log to next and load next again
                            IpdDataObject.Log currentLog = nextLog;
                            // Without a following log, nextLog is a new Log; the code below treats
                            // ID != 0 as meaning a following log is present.
                            nextLog = new IpdDataObject.Log();
                            if (cptLog + 1 < m_printParams.LogToPrint.Count)
                            {
                                nextLog = m_logs.Find(log => log.ID.Value == m_printParams.LogToPrint[cptLog + 1].LogID);
                                nextLog.LoadFromDBEx(false);
                            }
                            // Each row starts again at LeftMargin.
                            m_DocDesigner.XPosition = m_DocDesigner.LeftMargin;
                            for (int i = 0; i < m_printParams.LogColumnToPrint.Count; i++)
                            {
                                if (m_PageOrg.m_WholePageFits == false)
                                {
                                    if (i > m_PageOrg.m_EndColIndex)
                                    {
                                        i = 0;
                                        break;
                                    }
                                }

                                if (i >= m_PageOrg.m_StartColIndex)
                                {
                                    LogColumnToPrint logCol = m_printParams.LogColumnToPrint[i];

                                    // The cell text depends on the column's Field and may use the
                                    // following log.
                                    strData = GetLogInfo(currentLog, nextLog, logCol, e);
                                    strData = TruncateValue(e, strData, logCol.ColWidth);
                                    e.Graphics.DrawString(strData, m_DocDesigner.PrintFont, Brushes.Black,
                                        m_DocDesigner.XPosition, m_DocDesigner.YPosition, new StringFormat());
                                    m_DocDesigner.XPosition += logCol.ColWidth;

                                    if (m_printParams.PrintGrid)
                                    {
                                        m_DocDesigner.XPosition += m_gridThickness;
                                        e.Graphics.DrawLine(new Pen(Color.Black, m_gridThickness), m_DocDesigner.XPosition, m_DocDesigner.YPosition - 1, m_DocDesigner.XPosition, m_DocDesigner.YPosition + fontHeight + 1);
                                        m_DocDesigner.XPosition += m_gridThickness;
                                    }
                                }
                            }
                            m_DocDesigner.YPosition += fontHeight;
                            // Marked as soon as it is drawn, so a page break below resumes with
                            // the next log.
                            m_printParams.LogToPrint[cptLog].Processed = true;

                            // Blank comment lines after each log, each only while another row and
                            // the footer still fit; with the grid on, a gray line comes first.
                            if (m_printParams.CommentLines > 0)
                            {
                                if (m_printParams.PrintGrid)
                                {
                                    float thickness = 0;
                                    PrintSeparatorLine(e, thickness, Color.Gray);
                                }
                                for (int i = 0; i < m_printParams.CommentLines; i++)
                                {
                                    if (m_DocDesigner.YPosition + fontHeight + footerHeight < m_DocDesigner.BottomMargin)
                                    {
                                        PrintBlankLine(e);
                                    }
                                }
                            }

                            if (m_printParams.PrintGrid)
                            {
                                // No room for the closing grid line, so the page ends here.
                                if (m_DocDesigner.YPosition + 3 + footerHeight > m_DocDesigner.BottomMargin)
                                {
                                    m_DocDesigner.YPosition = m_DocDesigner.TopMargin;
                                    return;
                                }
                                else
                                {
                                    PrintSeparatorLine(e, m_gridThickness, Color.Black);
                                }
                            }

                            bool reachNewMonth = false;
                            // Only the "Log Date" field forces breaks, by comparing the short date
                            // strings of this log and the next one; other field values do nothing.
                            if(m_printParams.NewPageForLogDateOrAK && nextLog.ID != 0)
                            {
                                switch (m_printParams.FieldForNewPage)
                                {
                                    case "Log Date":
                                        //If the day is different
                                        if(currentLog.TimeCodeTod.Value.ToDateTime().ToShortDateString() != nextLog.TimeCodeTod.Value.ToDateTime().ToShortDateString())
                                        {
                                            reachNewMonth = true;
                                        }
                                        break;
                                    default:
                                        break;
                                }
                            }


                            // ----> here the comparaison of the time
                            if (reachNewMonth)
                            {
                                m_DocDesigner.YPosition = m_DocDesigner.TopMargin;
                                return;
                            }
                            else if (m_DocDesigner.YPosition + fontHeight + footerHeight > m_DocDesigner.BottomMargin)
                            {
                                // The next row plus the footer would not fit.
                                m_DocDesigner.YPosition = m_DocDesigner.TopMargin;
                                return;
                            }

                        }
                    }
                }
                //Reset log state to printed
                m_printParams.ResetLogs();

                // Last column range printed: the organizer is reset and printing stops; otherwise
                // the next page shows the next range.
                if (m_PageOrg.m_WholePageFits == true)
                {
                    m_PageOrg.m_EndColIndex = 0;
                    m_PageOrg.m_StartColIndex = 0;
                    m_PageOrg.m_WholePageFits = false;
                    e.HasMorePages = false;
                }
                else
                {
                    e.HasMorePages = true;
                    m_PageOrg.ComputeNumberOfColPerPageLogSheet(e, m_printParams.PrintGrid);
                }
                //--------------------------
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Returns _value when it is narrower than _width; otherwise drops characters from the end
        /// until the text plus "..." fits or nothing is left, and returns that with "...". Example:
        /// a value 60 wide in a column 40 wide loses characters until the text with "..." is at
        /// most 40 wide. A width of 0 or less returns an empty string.
        /// </summary>
        private string TruncateValue(PrintPageEventArgs _e, string _value, int _width)
        {
            string returnedValue = "";
            string fittedText = _value;
            try
            {
                SizeF size = _e.Graphics.MeasureString(fittedText, m_DocDesigner.PrintFont);
                if (_width > 0)
                {
                    if (size.Width < _width)
                    {
                        returnedValue = _value;
                    }
                    else
                    {
                        while (size.Width > _width && fittedText.Length > 0)
                        {
                            fittedText = fittedText.Substring(0, fittedText.Length - 1);
                            size = _e.Graphics.MeasureString(fittedText + "...", m_DocDesigner.PrintFont);
                        }
                        return fittedText + "...";
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return returnedValue;
        }

        /// <summary>
        /// Maps a log sheet field name to text read from m_logSheet; unknown fields give an empty
        /// string.
        /// </summary>
        private string GetLogSheetInfo(IpdDataObject.Logsheet _logsheetInfo, LogColumnToPrint _logCol)
        {
            try
            {
                switch (_logCol.Field)
                {
                    case "Logsheet Name":
                        return m_logSheet.Name.Value;
                    case "Logsheet Date":
                        return m_logSheet.Date.Value.ToShortDateString();
                    case "Logsheet Description":
                        return m_logSheet.Description.Value;
                    case "Logsheet Keywords":
                        return GetKeywords();
                    case "Logsheet RelevantRecorders":
                        return GetRelevantRecorders();
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return "";
        }

        /// <summary>
        /// Maps the column's Field name to the cell text for one log. Unknown fields, a null log or
        /// a null column give an empty string, and on an error the text built so far is returned.
        /// </summary>
        private string GetLogInfo(IpdDataObject.Log _currentLogInfo, IpdDataObject.Log _nextLog, LogColumnToPrint _logCol, PrintPageEventArgs _e)
        {
            string logInfo = "";
            try
            {
                if (_currentLogInfo == null || _logCol == null)
                {
                    return logInfo;
                }

                TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode tmpTimeCode = null;

                switch (_logCol.Field)
                {
                    case "Logsheet Date":
                    case "Logsheet Description":
                    case "Logsheet RelevantRecorders":
                    case "Logsheet Name":
                    case "Logsheet Keywords":
                        // Log-sheet-level fields print the same value on every row.
                        return GetLogSheetInfo(m_logSheet, _logCol);

                    case "Log Comment":
                        {
                            // Any non-zero flag prints the yes string; otherwise the cell stays
                            // empty.
                            if (_currentLogInfo.FlagComment.Value != 0)
                            {
                                logInfo = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_PRINT_VALUE_YES");
                            }

                        }
                        break;

                    case "Log Date":
                        // An empty timecode prints nothing.
                        logInfo = _currentLogInfo.TimeCodeTod.Value != TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode.Empty ? _currentLogInfo.TimeCodeTod.Value.ToDateTime().ToShortDateString() : "";
                        break;

                    case "Log TimeCode":
                        // Built with the log's video format, set from its value converted with
                        // Convert.ToUInt32, and formatted without parity.
                        tmpTimeCode = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode((byte)_currentLogInfo.TimeCodeTod.Value.VideoFormat);
                        tmpTimeCode.SetIRQ(Convert.ToUInt32(_currentLogInfo.TimeCodeTod.Value));

                        logInfo = tmpTimeCode.ToStringWithoutParity();
                        break;

                    case "Log TCOut":
                        // TC Out is the next log's timecode in this log's video format; the last
                        // log shows its own timecode.
                        if (_nextLog.ID != 0)
                        {
                            tmpTimeCode = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode((byte)_currentLogInfo.TimeCodeTod.Value.VideoFormat);
                            tmpTimeCode.SetIRQ(Convert.ToUInt32(_nextLog.TimeCodeTod.Value));
                            logInfo = tmpTimeCode.ToStringWithoutParity();
                        }
                        else
                        {
                            tmpTimeCode = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode((byte)_currentLogInfo.TimeCodeTod.Value.VideoFormat);
                            tmpTimeCode.SetIRQ(Convert.ToUInt32(_currentLogInfo.TimeCodeTod.Value));
                            logInfo = tmpTimeCode.ToStringWithoutParity();
                        }
                        break;

                    case "Log Duration":
                        if (_nextLog.ID != 0)
                        {
                            try
                            {
                                TimeSpan ts = _nextLog.TimeCodeTod.Value.ToDateTime() - _currentLogInfo.TimeCodeTod.Value.ToDateTime();
                                tmpTimeCode = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode((byte)_currentLogInfo.TimeCodeTod.Value.VideoFormat);
                                // The duration is the difference of the two IRQ values as unsigned
                                // numbers, formatted as a timecode; a failure prints an empty
                                // cell.
                                tmpTimeCode.SetIRQ((uint)_nextLog.TimeCodeTod.Value.ToIRQ() - (uint)_currentLogInfo.TimeCodeTod.Value.ToIRQ());
                                logInfo = tmpTimeCode.ToStringWithoutParity();
                            }
                            catch (Exception ex)
                            {
                                Log.CLog.Log.AddException(m_LogType, ex);
                                logInfo = "";
                            }
                        }
                        else
                        {
                            tmpTimeCode = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode((byte)_currentLogInfo.TimeCodeTod.Value.VideoFormat);
                            // The last log shows a zero duration.
                            tmpTimeCode.SetIRQ((uint)0);
                            logInfo = tmpTimeCode.ToStringWithoutParity();
                        }
                        break;

                    case "Log Description":
                        logInfo = _currentLogInfo.Description.Value.Trim();
                        break;


                    case "Log Interest Level":
                        // Levels 1 to 3 print that many stars; any other level prints nothing.
                        switch (_currentLogInfo.InterestLevel.Value)
                        {
                            case 1:
                                logInfo = "*";
                                break;
                            case 2:
                                logInfo = "**";
                                break;
                            case 3:
                                logInfo = "***";
                                break;
                            default:
                                break;
                        }
                        break;

                    case "Log Manual Keyword":
                        {
                            bool initKeyWord = false;
                            // Joins the trimmed keywords of type LOG_IS_KEYWORD with ";" and
                            // removes the trailing one. Example: "goal" and "replay" give
                            // "goal;replay".
                            for (int i = 0; i < _currentLogInfo.Keywords.Count; i++)
                            {
                                if (_currentLogInfo.Keywords[i].Type.Value == RenlaNix.CIPRemoteConstants.KeywordType.LOG_IS_KEYWORD)
                                {
                                    initKeyWord = true;
                                    logInfo += _currentLogInfo.Keywords[i].Value.Value.Trim() + ";";
                                }
                            }
                            if (initKeyWord == true)
                            {
                                logInfo = logInfo.Remove(logInfo.Length - 1, 1);
                            }
                        }
                        break;

                    case "Log Participant Keyword":
                        {
                            bool initKeyWord = false;
                            // Same as the manual keywords, for keywords of type LOG_IN_KEYWORD.
                            for (int i = 0; i < _currentLogInfo.Keywords.Count; i++)
                            {
                                if (_currentLogInfo.Keywords[i].Type.Value == RenlaNix.CIPRemoteConstants.KeywordType.LOG_IN_KEYWORD)
                                {
                                    initKeyWord = true;
                                    logInfo += _currentLogInfo.Keywords[i].Value.Value.Trim() + ";";
                                }
                            }
                            if (initKeyWord == true)
                            {
                                logInfo = logInfo.Remove(logInfo.Length - 1, 1);
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return logInfo;
        }
        #endregion
    }
}
