/*
 * Holds the drawing state that CQueryPrint's print handlers share for one document: the
 * PrintDocument, the pen position, the current font and size, the page counters and the page
 * margins. Each Init method switches the current font to a preset for one part of the page and
 * usually moves X, and sometimes Y, back to the margins, so callers must run the matching Init
 * before they measure or draw with PrintFont. The GetBoundaries methods compute the margins from
 * the first page's bounds and set a flag, so later pages reuse them. InitDocStart clears that flag
 * and the page number for a new run. Each Init and GetBoundaries method logs exceptions instead of
 * throwing them.
 */
using System;
using System.Drawing.Printing;
using System.Drawing;


namespace QueryPrint
{
    public partial class CQueryPrint
    {
        /// <summary>
        /// Contains the paper and printer document, provides the initializations for the font size and font type for the title.
        /// </summary>
        public class CDocumentDesigner
        {
            #region Attributes
            /// <summary>
            /// The document that callers attach their PrintPage, BeginPrint and EndPrint handlers
            /// to; InitDocStart replaces it with a new instance that starts with no handlers
            /// attached.
            /// </summary>
            PrintDocument		m_PrintDoc;
            /// <summary>
            /// Set by the GetBoundaries methods once the margins are computed, so every later page
            /// of the document reuses the first page's margins; only InitDocStart clears it.
            /// </summary>
            bool				m_BoundariesInitialized;
            /// <summary>
            /// The caller's PrintPage handlers raise this before drawing, so the first page reads
            /// 1; the end-of-print handlers set it back to 0.
            /// </summary>
            int					m_PageNumber;
            /// <summary>
            /// Stays 0 until a finished run copies the page count here; callers append "/total"
            /// only when it is above 0, so a first run shows "3" and a later run shows "3/5".
            /// </summary>
            int					m_TotalPages;
            /// <summary>
            /// The current drawing font; every Init method that creates a font replaces it, so its
            /// value depends on which Init method ran last.
            /// </summary>
            Font				m_PrintFont;
            /// <summary>
            /// Optional font for cell text; when it is null, DataPrintFont falls back to whatever
            /// PrintFont holds at that moment.
            /// </summary>
            Font				m_dataPrintFont;
            /// <summary>
            /// Log type passed with every exception this class logs.
            /// </summary>
            private static int      m_LogType = 144;

            /// <summary>
            /// xposition So that I could print more than one line from userDefinedColumn
            /// </summary>
            float				m_xPos;
            /// <summary>
            /// Vertical pen position; callers move it down as they draw, and the title, footer and
            /// boundary methods put it back at TopMargin.
            /// </summary>
            float				m_yPos;
            /// <summary>
            /// Size used by the Init methods that do not fix their own size, InitDocPageClientDB
            /// and InitDocFooter_ClientDB, so those inherit the size left by the previous Init
            /// call.
            /// </summary>
            float				m_FontSize = 10;
            string				m_Title;
            /// <summary>
            /// Inset applied to the page bounds; GetBoundaries shows how it becomes the four
            /// margins.
            /// </summary>
            int					m_DocumentMargin;
            /// <summary>
            /// Left and top are offsets of the printable area, while right and bottom hold the
            /// absolute Right and Bottom of the rectangle, so the usable width is RightMargin -
            /// LeftMargin. All four stay 0 until a GetBoundaries method runs.
            /// </summary>
            float				m_LeftMargin;
            float				m_RightMargin;
            float				m_TopMargin;
            float				m_BottomMargin;
            #endregion
            #region Class construction
            /// <summary>
            /// Uses a 15-unit document margin.
            /// </summary>
            public CDocumentDesigner(string docTitle) : this(docTitle, 15)
            {
            }


            /// <summary>
            /// CDocDesigner is class used to explore the Print Parameters(Please refer CPrintParams),
            /// and creates the paper And Printer documents.And then intialize the printer for the printing
            /// </summary>
            /// <param name="docTitle">Name of the document</param> 
            /// <param name="documentMargin">Margin of the page</param>
            public CDocumentDesigner(string docTitle, int documentMargin)
            {
                // InitDocStart runs here, so the document, the page number and the boundary flag
                // are ready before any handler is attached; a failure is only logged and leaves
                // the object partly set up.
                try
                {
                    // Initialize the title
                    m_Title = docTitle;

                    // Initialize the margin
                    m_DocumentMargin = documentMargin;

                    // Initialize document Designer
                    InitDocStart();

                    // Intialize Total Pages
                    m_TotalPages = 0;
                }
                catch(Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                }
            }
            #endregion
            #region Class properties

            /// <summary>
            /// Get the printer document.
            /// </summary>
            public PrintDocument	PrintDoc
            {
                // Creates a document only when none exists; after a normal construction
                // InitDocStart has already created one, so that instance is returned.
                get
                {
                    if (m_PrintDoc == null)
                    {
                        m_PrintDoc = new PrintDocument();
                    }

                    return m_PrintDoc;
                }
            }



            /// <summary>
            /// Gets or sets the page number
            /// </summary>
            public int PageNumber
            {
                get
                {
                    return m_PageNumber;
                }
                set
                {
                    m_PageNumber = value;
                }
            }

            /// <summary>
            /// Gets or sets the total page number
            /// </summary>
            public int TotalPages
            {
                get
                {
                    return m_TotalPages;
                }
                set
                {
                    m_TotalPages = value;
                }
            }

            /// <summary>
            /// Gets or sets X Position
            /// </summary>
            public float XPosition
            {
                get
                {
                    return m_xPos;
                }
                set
                {
                    m_xPos = value;
                }
            }

            /// <summary>
            /// Gets or sets Y Position
            /// </summary>
            public float YPosition
            {
                get
                {
                    return m_yPos;
                }
                set
                {
                    m_yPos = value;
                }
            }

            /// <summary>
            /// Get The print font
            /// </summary>
            public Font PrintFont
            {
                get
                {
                    return m_PrintFont;
                }
                set
                {
                    m_PrintFont = value;
                }
            }

            /// <summary>
            /// Font for data cells: the explicit override when one is set, otherwise the current
            /// PrintFont.
            /// </summary>
            public Font DataPrintFont
            {
                get
                {
                    if (m_dataPrintFont != null)
                    {
                        return m_dataPrintFont;
                    }
                    else
                    {
                        return PrintFont;
                    }
                }
                set
                {
                    m_dataPrintFont = value;
                }
            }

            public float FontSize
            {
                get
                {
                    return m_FontSize;
                }
                set
                {
                    m_FontSize = value;
                }
            }

            /// <summary>
            /// Get or set the Title
            /// </summary>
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

            /// <summary>
            /// Absolute X of the right edge of the printable area; only the GetBoundaries methods
            /// set it.
            /// </summary>
            public float RightMargin
            {
                get
                {
                    return m_RightMargin;
                }
            }

            public float LeftMargin
            {
                get
                {
                    return m_LeftMargin;
                }
            }

            /// <summary>
            /// Absolute Y of the top of the printable area, after any extra top margin.
            /// </summary>
            public float TopMargin
            {
                get
                {
                    return m_TopMargin;
                }
            }

            public float BottomMargin
            {
                get
                {
                    return m_BottomMargin;
                }
            }
            #endregion



            /// <summary>
            /// Initialize printer document and paper document for the specify the initialization for the printing.
            /// </summary>
            public void	InitDocStart()
            {
                // Prepares a new print run: a fresh PrintDocument with no handlers, page number 0,
                // and margins that are recomputed on the next page.
                try
                {
                    m_PrintDoc = new PrintDocument();
                    // Initialize the page number
                    m_PageNumber = 0;
                    // Clearing the flag makes the next GetBoundaries call recompute the margins
                    // from the new document's page bounds.
                    m_BoundariesInitialized = false;
                }
                catch(Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                }
            }


            /// <summary>
            /// Sets the 14-point bold Courier New title font, records 14 as the current size and
            /// moves the pen to the top-left of the printable area, so it belongs at the start of a
            /// page.
            /// </summary>
            public void InitDocTitle()
            {
                try
                {
                    // Initialize Title Fonts
                    m_FontSize = 14f;
                    m_PrintFont = new Font("Courier New", m_FontSize, FontStyle.Bold);
                    m_xPos = m_LeftMargin;
                    m_yPos = m_TopMargin;
                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType,e);
                }
            }

            /// <summary>
            /// Initialize for data needed for printing.
            /// </summary>
            public void InitDocData()
            {
                // Switches to the data font and copies its size into m_FontSize, so later Init
                // calls that reuse m_FontSize follow the data font. With no override set,
                // DataPrintFont returns the current PrintFont and nothing changes; only when both
                // are null does the font stay null and the size stay as it was.
                try
                {
                    // Initialize Data fonts
                    m_PrintFont = DataPrintFont;
                    if (m_PrintFont != null)
                    {
                        m_FontSize = m_PrintFont.Size;
                    }
                    m_xPos = m_LeftMargin;
                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                }
            }

            /// <summary>
            /// Initialize time font and m_xPosition
            /// </summary>
            public void InitDocTime()
            {
                // 10-point italic Arial for the printed-on line; it resets X but keeps Y, so the
                // caller chooses the line.
                try
                {
                    m_FontSize = 10.0f;
                    m_PrintFont = new Font("Arial", m_FontSize, FontStyle.Italic);
                    m_xPos = m_LeftMargin;
                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                }
            }

            /// <summary>
            /// Initialize page of printing
            /// </summary>
            public void	InitDocPage()
            {
                // Same font as InitDocTime; the query printout uses it for the page label.
                try
                {
                    // Initialize First Page.
                    m_FontSize = 10f;
                    m_PrintFont = new Font("Arial", m_FontSize, FontStyle.Italic);
                    m_xPos = m_LeftMargin;
                }
                catch(Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                }
            }

            /// <summary>
            /// Italic Arial at whatever size m_FontSize holds, which is 10 unless InitDocData or a
            /// sized Init changed it.
            /// </summary>
            public void	InitDocPageClientDB()
            {
                try
                {
                    m_PrintFont = new Font("Arial", m_FontSize, FontStyle.Italic);
                    m_xPos = m_LeftMargin;
                }
                catch(Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                }
            }


            /// <summary>
            /// Initialize data needed for client database printing.
            /// </summary>
            public void InitDocDataClientDB()
            {
                // Unlike InitDocData this leaves m_FontSize alone, so the grid footer and page
                // fonts keep their own size.
                try
                {
                    m_PrintFont = DataPrintFont;
                    m_xPos = m_LeftMargin;
                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                }
            }

            /// <summary>
            /// Fixed 14-point title font, but m_FontSize is not updated, so the size-dependent Init
            /// calls that follow keep the earlier size.
            /// </summary>
            public void InitDocTitleClientDB()
            {
                try
                {
                    // Initialize Title Fonts
                    m_PrintFont = new Font("Courier New", 14f, FontStyle.Bold);
                    m_xPos = m_LeftMargin;
                    m_yPos = m_TopMargin;
                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                }
            }

            /// <summary>
            /// With _initPosition false a caller only sets the footer font, for measuring, without
            /// moving the pen; with true the pen also goes to the top-left, and the footer drawer
            /// then sets its own position.
            /// </summary>
            public void InitDocFooter_ClientDB(bool _initPosition)
            {
                try
                {
                    m_PrintFont = new Font("Courier New", m_FontSize, FontStyle.Bold);
                    if (_initPosition)
                    {
                        m_xPos = m_LeftMargin;
                        m_yPos = m_TopMargin;
                    }
                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                }
            }

            /// <summary>
            /// Get the Log Print bountdaries
            /// </summary>
            /// <param name="e"></param>
            public void GetBoundariesLogPrint(PrintPageEventArgs e, PrintLogsheetParameters _params)
            {
                // Computes the printable area once per document. Example: PageBounds
                // (0,0,850,1100) and margin 15 give the rectangle (15,15,775,1025), so Left 15,
                // Top 15, Right 790 and Bottom 1040; extra margins of 10 left, 20 right, 5 top and
                // 5 bottom then give Left 25, Right 770, Top 20 and Bottom 1035.
                try
                {
                    if (m_BoundariesInitialized)
                    {
                        return;
                    }

                    // Width and height lose five margins, one for the shifted origin and four more
                    // on the far side, so the right and bottom insets are four times the left and
                    // top ones.
                    Rectangle margins = new Rectangle(e.PageBounds.X + m_DocumentMargin, e.PageBounds.Y + m_DocumentMargin, e.PageBounds.Width - m_DocumentMargin * 5, e.PageBounds.Height - m_DocumentMargin * 5);
                    m_RightMargin = margins.Right;
                    m_LeftMargin = margins.Left;
                    m_TopMargin = margins.Top;
                    m_BottomMargin = margins.Bottom;
                    // With null parameters the plain margins stay; otherwise each extra margin is
                    // converted to float and pulls its edge inward.
                    if (_params != null)
                    {
                        m_RightMargin -= (float)_params.RightMargin;
                        m_LeftMargin += (float)_params.LeftMargin;
                        m_TopMargin += (float)_params.TopMargin;
                        m_BottomMargin -= (float)_params.BottomMargin;
                    }
                    m_xPos = m_LeftMargin;
                    m_yPos = m_TopMargin;
                    // Set only after the margins and pen are in place, so a failure above leaves
                    // the margins to be recomputed on the next page.
                    m_BoundariesInitialized = true;
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }


            /// <summary>
            /// Initilize columns for the log
            /// </summary>
            public void InitDocColHeader_LogSheet(decimal _fontSize)
            {
                try
                {
                    // A size of 0 falls back to 8 points; any other value, fractions included, is
                    // converted to float as it is.
                    if (_fontSize == 0)
                    {
                        m_FontSize = 8f;
                    }
                    else
                    {
                        m_FontSize = (float)_fontSize;
                    }
                    // Bold for the column headers; InitDocData_LogSheet uses the same size in
                    // regular style, so header and rows match in size.
                    m_PrintFont = new Font("Arial", m_FontSize, FontStyle.Bold);
                    m_xPos = m_LeftMargin;
                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                }
            }

            /// <summary>
            /// Intilialize data for the log
            /// </summary>
            public void InitDocData_LogSheet(decimal _fontSize)
            {
                try
                {
                    if (_fontSize == 0)
                    {
                        m_FontSize = 8f;
                    }
                    else
                    {
                        m_FontSize = (float)_fontSize;
                    }
                    m_PrintFont = new Font("Arial", m_FontSize, FontStyle.Regular);
                    m_xPos = m_LeftMargin;
                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                }
            }

            /// <summary>
            /// 14-point bold Courier New with the pen at the top-left. Because it also resets X and
            /// Y, a second call during the same page moves the pen back to the top of the printable
            /// area.
            /// </summary>
            public void InitDocTitle_LogSheet()
            {
                try
                {
                    m_FontSize = 14f;
                    m_PrintFont = new Font("Courier New", m_FontSize, FontStyle.Bold);
                    m_xPos = m_LeftMargin;
                    m_yPos = m_TopMargin;
                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                }
            }

            /// <summary>
            /// 12-point bold Courier New for the log sheet footer; GetFooterHeight calls it with
            /// false to measure only.
            /// </summary>
            public void InitDocFooter_LogSheet(bool _initPosition)
            {
                try
                {
                    m_FontSize = 12f;
                    m_PrintFont = new Font("Courier New", m_FontSize, FontStyle.Bold);
                    if (_initPosition)
                    {
                        m_xPos = m_LeftMargin;
                        m_yPos = m_TopMargin;
                    }
                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                }
            }

            /// <summary>
            /// 10-point bold Arial for the log sheet page label; only X is reset.
            /// </summary>
            public void InitDocPage_LogSheet()
            {
                try
                {
                    m_FontSize = 10f;
                    m_PrintFont = new Font("Arial", m_FontSize, FontStyle.Bold);
                    m_xPos = m_LeftMargin;
                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                }
            }


            /// <summary>
            /// Label font for the property block; X and Y stay where they are, since labels are
            /// drawn at explicit coordinates.
            /// </summary>
            public void InitDocPagePropertyName_LogSheet()
            {
                try
                {
                    m_FontSize = 10f;
                    m_PrintFont = new Font("Arial", m_FontSize, FontStyle.Bold);
                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                }
            }

            /// <summary>
            /// Same size in regular weight for property values; text wrapping is measured with this
            /// font, so it must be active before measuring.
            /// </summary>
            public void InitDocPagePropertyValue_LogSheet()
            {
                try
                {
                    m_FontSize = 10f;
                    m_PrintFont = new Font("Arial", m_FontSize, FontStyle.Regular);
                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                }
            }

            /// <summary>
            /// Same title font as InitDocTitle_LogSheet, but the pen stays where it is.
            /// </summary>
            public void InitDocTitleLogSheet_LogSheet()
            {
                try
                {
                    m_FontSize = 14f;
                    m_PrintFont = new Font("Courier New", m_FontSize, FontStyle.Bold);
                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                }
            }

            /// <summary>
            /// Get the current page boundries
            /// </summary>
            /// <param name="e"></param>
            public void GetBoundaries(PrintPageEventArgs e)
            {
                // Same calculation as GetBoundariesLogPrint without extra margins; the query
                // printout uses it.
                try
                {
                    if (m_BoundariesInitialized)
                    {
                        return;
                    }

                    Rectangle margins = new Rectangle(e.PageBounds.X + m_DocumentMargin, e.PageBounds.Y + m_DocumentMargin, e.PageBounds.Width - m_DocumentMargin * 5, e.PageBounds.Height - m_DocumentMargin * 5);
                    m_RightMargin = margins.Right;
                    m_LeftMargin = margins.Left;
                    m_TopMargin = margins.Top;
                    m_BottomMargin = margins.Bottom;
                    m_xPos = m_LeftMargin;
                    m_yPos = m_TopMargin;
                    m_BoundariesInitialized = true;
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }

            /// <summary>
            /// Get the current page boundries
            /// </summary>
            /// <param name="e"></param>
            public void GetBoundaries(PrintPageEventArgs e, PrintParameters _params)
            {
                // Same as GetBoundariesLogPrint, but the extra margins come from PrintParameters;
                // the grid printout uses it.
                try
                {
                    if (m_BoundariesInitialized)
                    {
                        return;
                    }

                    Rectangle margins = new Rectangle(e.PageBounds.X + m_DocumentMargin, e.PageBounds.Y + m_DocumentMargin, e.PageBounds.Width - m_DocumentMargin * 5, e.PageBounds.Height - m_DocumentMargin * 5);
                    m_RightMargin = margins.Right;
                    m_LeftMargin = margins.Left;
                    m_TopMargin = margins.Top;
                    m_BottomMargin = margins.Bottom;
                    if (_params != null)
                    {
                        m_RightMargin -= (float)_params.RightMargin;
                        m_LeftMargin += (float)_params.LeftMargin;
                        m_TopMargin += (float)_params.TopMargin;
                        m_BottomMargin -= (float)_params.BottomMargin;
                    }
                    m_xPos = m_LeftMargin;
                    m_yPos = m_TopMargin;
                    m_BoundariesInitialized = true;
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }
        }
    }
}
