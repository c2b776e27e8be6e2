/*
 * Exports a playlist either as an EDL XML file or as a CSV file. The EDL path builds the XML with
 * ExportPlaylistToEdl and saves it in one step. The CSV path opens a remote database connection
 * and shows two modal dialogs in turn, first a profile and then the columns. If both are
 * confirmed, it starts a separate thread running ThreadExportPlaylistToCsv. Shortcuts are
 * deactivated around each dialog and always reactivated in the finally block, and errors are
 * logged rather than thrown.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;
using CLog = Log.CLog;
using ScreenManager;
using JalreDor;
using UserManager;
using ErrorManager;
using IPClipManager;
using RenlaNix;
using IpdConnection;
using MacroCommandes;
using CIpRemoteCom;
using CIpRemoteDb;
using ZaltaRel;
using PlayerControler;
using QuickFilterManager;
using TimeLineObjects;
using IpdDataObject;
using XFileManager;

namespace PlaylistControler
{
	public partial class PlaylistElemManager
	{
		/// <summary>
		/// Takes an untyped argument and checks its type first; if it is null or of any other type,
		/// only an error is logged and no file is written.
		/// </summary>
		private void DoExportPlaylistToEdl(object _oExportThreadParameters)
		{
			try
			{
				if( _oExportThreadParameters!=null && _oExportThreadParameters is ExportThreadParameters )
				{
					ExportThreadParameters oExportThreadParameters=(ExportThreadParameters)_oExportThreadParameters;

					// Any exception while building or saving the document is caught below and
					// logged, so a failed export leaves no signal for the caller beyond the log.
					XmlDocument oXmlEdl = ExportPlaylistToEdl(oExportThreadParameters.PK, oExportThreadParameters.RelativeTC);

					oXmlEdl.SaveTorbetor( oExportThreadParameters.DestinationFile );
				}
				else
					CLog.Log.AddError( m_LogType, "Bad Parameters");
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(m_LogType,ex);
			}
		}

		/// <summary>
		/// Returns as soon as the export thread is started, before the CSV file is written, and
		/// does nothing if either argument is null.
		/// </summary>
		private void DoExportPlaylistToCsv(Form _parentForm, ExportThreadParameters _exportThreadParameters)
		{
			Form oParentForm=_parentForm;
			
			CIpRemoteDb.CIpRemoteDb db=null;

			SqlDataReader dr=null;

			frmChooseColumns frm=null;

			frmChooseProfile profileForm = null;

			try
			{
				if(_exportThreadParameters!=null && _parentForm !=null)
				{
					db = new CIpRemoteDb.CIpRemoteDb("CSV Export PlayList: "+_exportThreadParameters.PK, m_LogType);
					if(db.Status == (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
					{
                        profileForm = new frmChooseProfile(db);
						ScreenManager.ScreenManager.SetFormLocation(profileForm, _parentForm);
                        // Shortcuts are turned off before each modal dialog and back on after an
                        // OK; on Cancel or an exception, the finally block turns them back on.
                        RenlaNix.StaticMatrixFunction.matrix.DeactivateShortcut();
                        if (profileForm.ShowDialog(_parentForm) == DialogResult.OK)
				        {
                            RenlaNix.StaticMatrixFunction.matrix.ActivateShortcut();

                            //Profile selected
                            ProfileItem oProfileForm = profileForm.SelectedProfile;
                            frm = new frmChooseColumns(_parentForm, db);

                            // Pass the profile
                            if (oProfileForm.ID != -1)
                            {
                                frm.CsvProfileID = oProfileForm.ID;

                            }
						    ScreenManager.ScreenManager.SetFormLocation(frm, _parentForm);
                            RenlaNix.StaticMatrixFunction.matrix.DeactivateShortcut();
                            if (frm.ShowDialog(_parentForm) == DialogResult.OK)
						    {
                                RenlaNix.StaticMatrixFunction.matrix.ActivateShortcut();

                                // Builds a new parameter object in Playlist mode, copying the key,
                                // destination file and RelativeTC, so the caller's object is left
                                // unchanged.
                                ExportThreadParameters _exportThreadParameters2 = new ExportThreadParameters( _exportThreadParameters.PK, _exportThreadParameters.DestinationFile, _exportThreadParameters.RelativeTC, CIPRemoteConstants.EdlExportMode.Playlist);

                                // The chosen fields and options are copied out here because frm is
                                // disposed in the finally block while the thread is still running.
                                _exportThreadParameters2.lItems = frm.GetFields();
                                _exportThreadParameters2.ExportPLData = frm.ExportPLData;
                                _exportThreadParameters2.ExportWithLogs = frm.ExportPLLogs;

								
                                // The database connection is not passed to the thread; it is
                                // destroyed in the finally block once this method returns.
                                System.Threading.Thread Thread = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(ThreadExportPlaylistToCsv));
								Thread.Start(_exportThreadParameters2);
						    }
				        }
					}
					else
						CLog.Log.AddError( m_LogType, "Bad Parameters");
				}
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(m_LogType,ex);
			}
			finally
			{
				try
				{
                    RenlaNix.StaticMatrixFunction.matrix.ActivateShortcut();
					if(frm!=null)
					{
						frm.Dispose();
						frm=null;
					}
					if( profileForm != null)
					{
						profileForm.Dispose();
						profileForm=null;
					}

					if(dr!=null)
					{
						dr.Close();
						dr=null;
					}
					if(db != null)
					{
						db.Destroy();
						db=null;
					}

				}
				catch(Exception ex)
				{
					CLog.Log.AddException(m_LogType,ex);
				}
			}
		}

	}
}
