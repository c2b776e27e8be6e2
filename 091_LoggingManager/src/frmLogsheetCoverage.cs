/*
 * Builds a coverage view for a logsheet. The constructor fetches the logsheet's logs sorted by
 * primary timecode and adds one timeline at the top of the form. For each relevant media it then
 * loads that media's protected assets and adds a name label and a coverage line to the scrollable
 * panel, one row per media, stacked 30 pixels apart. A remote database connection used for a
 * per-media lookup is destroyed in the finally block when it was created. Exceptions are logged,
 * not rethrown, so a failure can leave a partly filled form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using JallaDex;
using RenlaNix;
using CIpRemoteDb;
using CLog = Log.CLog;
using IpdDataObject;
using LorviDor;

using LogsheetControler;
namespace LoggingManager
{
    public partial class frmLogsheetCoverage : IpdForm
    {
        /// <summary>
        /// Log category passed to every CLog call here and to the CIpRemoteDb constructor.
        /// </summary>
        private int m_LogType = 29;

        /// <summary>
        /// default constructor
        /// </summary>
        public frmLogsheetCoverage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the default constructor so the designer controls, panel1 included, exist
        /// before rows are added.
        /// </summary>
        public frmLogsheetCoverage(CLogsheetControler _controller)
            :this()
        {
            CIpRemoteDb.CIpRemoteDb RemoteDb = null;

            try
            {

#region retrieve all log
                // create an orderby for queries (to sort logs by starting time)
                IpdDataObject.Log log = new IpdDataObject.Log();
                orderBy<IpdDataObject.Log> ordLogStartingTimeCode = new orderBy<IpdDataObject.Log>();
                // Ascending start-time order; the same sorted list is handed to the timeline and
                // to every coverage line.
                ordLogStartingTimeCode.Add(log, log.TimeCodePrimary, OrderType.Ascending);

                // retrieve logs from logsheet
                List<IpdDataObject.Log> logs = _controller.GetLogs(ordLogStartingTimeCode);
#endregion

                RemoteDb = new CIpRemoteDb.CIpRemoteDb("frmLogsheetCoverage", m_LogType);

                Point pos = new Point(0, 0);

                int ii = 0;

                // With no relevant media, neither the timeline nor any row is added; ii stays 0,
                // so the panel height becomes 10.
                if (_controller.RelevantMedias.Count > 0) {
                    AddTimeLine(logs, pos, 40);

                    //basic
                    pos = new Point(0, 0);
                    foreach (LogsheetRelevantMedia relmedia in _controller.RelevantMedias) {
                        List<IpdDataObject.Asset> lsta = new List<IpdDataObject.Asset>();

                        Asset asset = new Asset();

                        string MediaName = ((TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<Media>)relmedia.Media).Value.Name.Value;

                        object obj_primary = null;
                        // A non-OK return code is only logged; the row for this media is still
                        // built.
                        if (RemoteDb.Scalar(ref obj_primary, "SELECT TOP 1 MediaItem.Name, Asset.PrimaryType \r\n  FROM Asset JOIN AssetItem ON Asset.ID = AssetItem.AssetID \r\n\t\t\t\t\t JOIN MediaItem ON AssetItem.MediaItemID = MediaItem.ID AND AssetItem.IsTrain = 1 \r\n\t\t\t\t\tAND AssetItem.LsmID = 0 \r\n WHERE MediaItem.MediaID = @1 \r\n AND " + UserManager.CUserManager.UserManager.AssetItemClause + " ORDER BY AssetItem.Mode ASC ", new object[1] { relmedia.MediaID.Value }) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                        {
                            CLog.Log.AddError(m_LogType, "Unable to Select Media Name in db");
                        }

                        ((DataObjectBase)asset).SelectFromDB<Asset>("SELECT Asset.* FROM LogsheetAsset JOIN Asset ON LogsheetAsset.assetID = Asset.ID WHERE LogsheetAsset.LogsheetID = @1 AND ProtectedMedia = 1 AND LogsheetRelevantMediaID = @2 AND (SELECT COUNT(*) FROM AssetItem WHERE AssetItem.AssetID = Asset.ID) > 0",
                            new object[] { _controller.GetLogsheetID(), relmedia.ID.Value },false,out lsta);

                        // The asset list filled just above holds assets linked to this logsheet
                        // and relevant media that are flagged as protected media and have at least
                        // one asset item.
                        AddLine(logs, lsta, pos, 20, ((TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<Media>)relmedia.Media).Value.Name.Value, ii);

                        // Rows are 20 high but advance 30, leaving a 10-pixel gap; ii counts the
                        // rows added.
                        pos = new Point(pos.X, pos.Y + 30);
                        ii++;
                    }

                }
                


                // Height is rows × 30 + 10, capped at 500: three media give 100, while seventeen
                // give 520, which is capped to 500, and the remaining rows are reached through the
                // panel's AutoScroll. The form is then made 130 taller than the panel.
                this.panel1.Height = Math.Min(ii * 30 + 10, 500);
                this.Height = this.panel1.Height + 130;
                RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
                ChangeColors();
                ChangeLanguage();


            }
            catch (Exception e)
            {
                // The form is still constructed and shown with whatever rows were added before the
                // exception.
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                // RemoteDb is still null if the exception happened before the connection was
                // created.
                if (RemoteDb != null)
                {
                    RemoteDb.Destroy();
                    RemoteDb = null;
                }
            }
            
        }


        public void ChangeLanguage()
        {
            try
            {
                // If the resource lookup throws, the exception is logged and the designer texts
                // stay in place.
                this.Text = JallaDex.JallaDex.RsxMgr.GetString("LOGGING_PROTECT_MEDIA_COVERAGE");
                this.btnOK.Text = JallaDex.JallaDex.RsxMgr.GetString("OK");
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        public void ChangeColors()
        {
            try
            {
                RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        private void AddTimeLine(List<IpdDataObject.Log> _logs, Point _position, int _height)
        {
            try
            {
                LogsheetCoverageTimeLine timeLine = new LogsheetCoverageTimeLine();

                // The timeline goes on the form, not in panel1, and its X is offset by the panel's
                // left edge plus the 137-pixel label width. With panel1 at X 10 it starts at 147,
                // the same absolute X where each coverage line starts inside the panel.
                timeLine.Location = new System.Drawing.Point(_position.X + this.panel1.Location.X + 137, _position.Y);
                timeLine.Name = "logsheetCoverageTimeLine";
                timeLine.Size = new System.Drawing.Size(533, _height);
                timeLine.TabIndex = 4;

                timeLine.Init(_logs);
                this.Controls.Add(timeLine);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Adds one row to panel1: a 137-wide label with the media name, then a 533-wide coverage
        /// line at the same Y. The index suffix keeps control names distinct between rows.
        /// </summary>
        private void AddLine(List<IpdDataObject.Log> _logs, List<Asset> _assets, Point _position,int _height, string _name, int index)
        {
            try
            {
                Label label = new Label();
                LogsheetCoverageLine logsheetCoverageLine = new LogsheetCoverageLine();


                label.Location = _position;
                label.Name = "label" + index.ToString();
                label.Size = new System.Drawing.Size(137, _height);
                label.TabIndex = 5;
                label.Text = _name;
                label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

                logsheetCoverageLine.Location = new System.Drawing.Point(_position.X + label.Width, _position.Y);
                logsheetCoverageLine.Name = "logsheetCoverageLine" + index.ToString();
                logsheetCoverageLine.Size = new System.Drawing.Size(533, _height);
                logsheetCoverageLine.TabIndex = 4;
                logsheetCoverageLine.Init(_logs, _assets);

                this.panel1.Controls.AddRange(new Control[] {
                                                             label,
                                                             logsheetCoverageLine
                });
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Also wired as the form's AcceptButton, so Enter closes the form.
            Close();
        }
    }
}
