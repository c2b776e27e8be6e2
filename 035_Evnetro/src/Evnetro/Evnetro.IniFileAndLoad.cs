/*
 * Reads a line-based settings file that sets status colours, erase-timer minutes, EDL timecode
 * offset options and replacement texts for the grid headers, buttons and labels. ReadIniFile
 * drives the loop: SplitIntoElemAndValue cuts each line at its last "=", and MyTrim cleans both
 * halves. An unknown key, a line without "=", or a bad number throws out of the loop. Reading then
 * stops at that line, which is logged and reported, and keys already read stay applied. The other
 * members handle the UI: opening or closing the timelines window, setting the parent title,
 * attaching an as-run log to the row under the mouse, and unhooking the data notification on
 * dispose.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;

using IpdDataObject;
using IpdConnection;

using IpdInterfaces;

using RenlaNix;
using CIpRemoteDb;
using CAVSP;

namespace Evnetro
{
    public partial class Evnetro : UserControl, IChildForm
    {
        /// <summary>
        /// Section headers are skipped rather than tracked, so all keys share one flat namespace
        /// and a key repeated later simply overwrites the earlier value.
        /// </summary>
        private void ReadIniFile(string filePath)
        {
            TextReader tr = null;
            string line = "";
            string elem = "";
            string val = "";

            try
            {
                tr = new StreamReader(filePath);

                line = tr.ReadLine();

                while (line != null)
                {
                    // Empty lines, "//" comment lines and "[section]" lines are passed over before
                    // splitting; without this they would have no "=" and would be reported as
                    // errors.
                    if (line.Length == 0 || line.StartsWith("//") || line.StartsWith("["))
                    {
                        line = tr.ReadLine();

                        continue;
                    }

                    // When no "=" is found, the key is cleared so the line is reported as a bad
                    // line below.
                    if (!SplitIntoElemAndValue(line, ref elem, ref val))
                        elem = "";

                    // Each case writes the value straight into a colour, timer field, flag or
                    // control text. Only the exact, case-sensitive key names below are accepted.
                    switch (elem)
                    {
                        case "ProductionInProgress":
                            Colours.ProductionEnCours = val;
                            break;
                        case "EndOfProduction":
                            Colours.FinDeProduction = val;
                            break;
                        case "ProductionTerminated":
                            Colours.ProductionTerminée = val;
                            break;
                        case "PublicationWaiting":
                            Colours.PublicationEnAttente = val;
                            break;
                        case "PublicationInProgress":
                            Colours.PublicationEnCours = val;
                            break;
                        case "PublicationTerminated":
                            Colours.PublicationTerminée = val;
                            break;
                        case "Error":
                            Colours.Erreur = val;
                            break;
                        case "Default":
                            Colours.Default = val;
                            break;
                        case "StopBackUpOfTrainAfterMinutes":
                            // Convert.ToInt32 throws on a non-numeric value, which ends reading at
                            // this line through the catch below.
                            EraseTimer.m_StopBackUpOfTrainAfterMinutes = Convert.ToInt32(val);
                            break;
                        case "GrayLineAfterMinutes":
                            EraseTimer.m_GrayLineAfterMinutes = Convert.ToInt32(val);
                            break;
                        case "DeleteLineAfterMinutes":
                            EraseTimer.m_EraseAfterMinutes = Convert.ToInt32(val);
                            break;
                        case "EDLShiftedByOffset":
                            // The lower-cased value is matched by substring, so "No", "NEIN" or
                            // "False" all clear the flag. Any other value leaves the flag as it
                            // was, because nothing here sets it back to true.
                            if (val.ToLower().Contains("no") || val.ToLower().Contains("niet") || val.ToLower().Contains("nein") || val.ToLower().Contains("false"))
                            {
                                m_EDLWithOffset = false;
                            }
                            break;
                        case "TimeCodeOffsetForEDL":
                            {
                                // The offset object is replaced before the value is checked, so an
                                // invalid value still discards any earlier offset. For
                                // "01:02:03:04", the first ':' is at 2 and the length is 11, so
                                // the fields at 0, 3, 6 and 9 give 1, 2, 3 and 4. The separators
                                // at positions 5 and 8 are not checked.
                                m_TimeCodeOffsetForEDL = new TimeCode();
                                int index = val.IndexOf(':');

                                if (val.Length < 11 || index != 2)
                                {
                                    throw new ApplicationException("TC Offset value not valid in inifile: " + line);
                                }
                                m_TimeCodeOffsetForEDL.SetDateTime((uint)Convert.ToUInt32(val.Substring(index - 2, 2)), (uint)Convert.ToUInt32(val.Substring(index + 1, 2)), (uint)Convert.ToUInt32(val.Substring(index + 4, 2)), (uint)Convert.ToUInt32(val.Substring(index + 7, 2)), false);
                                break;
                            }
                        case "GetTextFromIniFile":
                            if (val.ToLower().Contains("no") || val.ToLower().Contains("niet") || val.ToLower().Contains("nein") || val.ToLower().Contains("false"))
                            {
                                m_TextFromIniFile = false;
                            }
                            break;

                        case "AllowForSpecialKeyStrokes":
                            if (val.ToLower().Contains("no") || val.ToLower().Contains("niet") || val.ToLower().Contains("nein") || val.ToLower().Contains("false"))
                            {
                                m_AllowForSpecialKeyStrokes = false;
                            }
                            break;

                        case "Column1":
                            // Header texts apply only while m_TextFromIniFile is still true at
                            // this point. A "GetTextFromIniFile=no" line therefore has to come
                            // before the Column and button keys to suppress them. An index past
                            // the grid's column count throws and stops reading.
                            if (m_TextFromIniFile)
                                dataGridView1.Columns[0].HeaderText = val;
                            break;
                        case "Column2":
                            if (m_TextFromIniFile)
                                dataGridView1.Columns[1].HeaderText = val;
                            break;
                        case "Column3":
                            if (m_TextFromIniFile)
                                dataGridView1.Columns[2].HeaderText = val;
                            break;
                        case "Column4":
                            if (m_TextFromIniFile)
                                dataGridView1.Columns[3].HeaderText = val;
                            break;
                        case "Column5":
                            if (m_TextFromIniFile)
                                dataGridView1.Columns[4].HeaderText = val;
                            break;
                        case "Column6":
                            if (m_TextFromIniFile)
                                dataGridView1.Columns[5].HeaderText = val;
                            break;
                        case "Column7":
                            if (m_TextFromIniFile)
                                dataGridView1.Columns[6].HeaderText = val;
                            break;
                        case "Column8":
                            if (m_TextFromIniFile)
                                dataGridView1.Columns[7].HeaderText = val;
                            break;
                        case "Column9":
                            if (m_TextFromIniFile)
                                dataGridView1.Columns[8].HeaderText = val;
                            break;
                        case "Column10":
                            if (m_TextFromIniFile)
                                dataGridView1.Columns[9].HeaderText = val;
                            break;
                        case "StartProduction":
                            if (m_TextFromIniFile)
                                btnDébutProd.Text = val;
                            break;
                        case "EndProduction":
                            if (m_TextFromIniFile)
                                btnFinProd.Text = val;
                            break;
                        case "Send":
                            if (m_TextFromIniFile)
                                btnEnvoyer.Text = val;
                            break;
                        case "Cancel":
                            if (m_TextFromIniFile)
                                btnAnnuler.Text = val;
                            break;
                        case "Save":
                            if (m_TextFromIniFile)
                                btnSauver.Text = val;
                            break;
                        case "Publication":
                            if (m_TextFromIniFile)
                                lblPublication.Text = val;
                            break;
                        case "Description":
                            if (m_TextFromIniFile)
                                lblDescription.Text = val;
                            break;

                        default:
                            // This also catches lines without "=", because the key was cleared to
                            // "" above.
                            throw new ApplicationException("Problem in inifile reading line: " + line);

                    }

                    // The next line is read only after the current one was applied, so the loop
                    // ends when ReadLine returns null at end of file.
                    line = tr.ReadLine();
                }
            }
            catch (Exception e)
            {
                // line still holds the line that failed, so the reported error names it. If
                // opening the file throws, line is still "".
                Log.CLog.Log.AddException(m_LogType, e);
                ErrorManager.CErrorManager.ErrorManager.AddError(ParentForm, "EVNETRO_ERROR_ERRORININIFILE", new Object[] { line });
            }
            finally
            {
                if (tr != null)
                {
                    // The reader is closed on both normal and failing paths, releasing the file
                    // handle.
                    tr.Close();
                }
            }
        }

        /// <summary>
        /// Splits a "key = value" line into its trimmed halves. For " Error = Red" it returns true
        /// with elem "Error" and value "Red". On false, elem and value are left unchanged.
        /// </summary>
        private bool SplitIntoElemAndValue(string line, ref string elem, ref string value)
        {
            bool ret = false;

            try
            {
                // Using the last "=" means a key may contain "=" but a value may not; "a=b=c"
                // gives key "a=b" and value "c".
                int index = line.LastIndexOf("=");

                if (index == -1)
                {
                    return false;
                }

                elem = MyTrim(line.Substring(0, index));

                value = MyTrim(line.Substring(index + 1));

                ret = true;
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }

            return ret;

        }

        private string MyTrim(string toBeTrimmed)
        {
            try
            {
                // Leading '/' characters are stripped as well as whitespace, so an indented "
                // //Error=Red" is not skipped as a comment and is read as key "Error". Trailing
                // slashes are kept.
                toBeTrimmed = toBeTrimmed.TrimStart(' ', '\r', '\n', '/', '\t');
                toBeTrimmed = toBeTrimmed.TrimEnd(' ', '\r', '\n', '\t');
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);

                return toBeTrimmed;
            }

            return toBeTrimmed;
        }

        /// <summary>
        /// Closes the host form of the timelines window only when exactly one such window exists;
        /// with none or several it does nothing.
        /// </summary>
        private void CloseEditWindow()
        {
            try
            {
                CETimelines[] wins = ComponentManager.CComponentManager.componentManager.GetAllIChildFormFromType<CETimelines>();
                if (wins != null && wins.Length == 1 && wins[0] != null)
                {
                    wins[0].ParentForm.Close();
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Opens the timelines window through the enclosing matrix only if none is open yet; if one
        /// already exists the click has no effect.
        /// </summary>
        private void ViewEdits_Click(object sender, EventArgs e)
        {
            try
            {
                CETimelines[] wins = ComponentManager.CComponentManager.componentManager.GetAllIChildFormFromType<CETimelines>();
                if (wins == null || (wins != null && wins.Length == 0))
                {
                    IMatrix Matrix = StaticMatrixFunction.Function.FindIMatrix(this);
                    if (Matrix != null)
                    {
                        Matrix.DoOpenCETimelines();
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }


        /// <summary>
        /// The parent title defaults to the resource text and is replaced by a non-empty "IHM_Name"
        /// from the "Settings" configuration section. If that section is absent, the resulting
        /// exception is logged and no title is set. The parent form must implement IParentForm for
        /// the cast to succeed.
        /// </summary>
        private void Evnetro_Load(object sender, EventArgs e)
        {
            try
            {
                if (ParentForm != null)
                {
                    string title = JallaDex.JallaDex.RsxMgr.GetString("IPDIRECTOR_MENU_IHMEVNETRO");

                    NameValueCollection mySettings = (NameValueCollection)ConfigurationSettings.GetConfig("Settings");

                    string userName = mySettings["IHM_Name"];

                    if (userName != null && !userName.Equals(""))
                    {
                        title = userName;
                    }

                    ((IParentForm)ParentForm).SetParentLabel(this, title);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }



        /// <summary>
        /// Lets the user pick a .txt as-run log and attaches it to the row under the mouse. Without
        /// such a row it returns before showing any dialog.
        /// </summary>
        private void AssociateAsRunLog_Click()
        {
            try
            {

                if (m_RowUnderMouse == null)
                {
                    return;
                }

                OpenFileDialog asRunLogDialog = new OpenFileDialog();

                // The last used directory is reused only while it still exists, so a removed
                // folder falls back to the dialog's default location.
                if ((m_LastDirectory != "") && System.IO.Directory.Exists(m_LastDirectory))
                {
                    asRunLogDialog.InitialDirectory = m_LastDirectory;
                }

                asRunLogDialog.Filter = JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_MENUASSOC_ASRUNLOG") + " (*.txt)|*.txt";
                asRunLogDialog.FilterIndex = 0;
                asRunLogDialog.AddExtension = true;
                asRunLogDialog.Multiselect = false;
                asRunLogDialog.Title = JallaDex.JallaDex.RsxMgr.GetString("EVNETRO_MENUASSOC_ASRUNLOG");

                if (asRunLogDialog.ShowDialog(this) == DialogResult.OK)
                {
                    if (asRunLogDialog.FileName.Length > 0)
                    {
                        // The row's Tag is reset to an as-run log attachment: the ID is zeroed and
                        // the full path stored, replacing whatever was attached before.
                        Tag theTag = (Tag)m_RowUnderMouse.Tag;

                        string fullFileName = asRunLogDialog.FileName;
                        theTag.m_IDPJ = 0;
                        theTag.m_TypePJ = AttachTypes.AsRunLogFile;
                        theTag.m_AsRunLogFile = fullFileName;

                        // The database is updated first, then cell 5 shows only the file name, for
                        // example "run.txt" for "C:\logs\run.txt".
                        UpdateDBWithAsRunLogFileInfo(theTag, Columns.PJ, m_StudioID);
                        dataGridView1.Rows[m_RowUnderMouse.Index].Cells[5].Value = Path.GetFileName(fullFileName);

                        // For "C:\logs\run.txt" the last backslash is at 7, so "C:\logs" becomes
                        // the next starting directory. A name without a backslash leaves it
                        // unchanged.
                        int index = fullFileName.LastIndexOf("\\");
                        if (index > 0 && index < fullFileName.Length)
                        {
                            m_LastDirectory = fullFileName.Substring(0, index);
                        }
                    }
                }

                asRunLogDialog.Dispose();

            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }

        }

        /// <summary>
        /// The handler is removed from the notification event on every dispose call, whether or not
        /// disposing is true. A new delegate for the same target and method compares equal to the
        /// subscribed one, so the removal matches it and the event no longer keeps this control
        /// alive.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            IpClientEvnetroNotify.Event_DataReceived -= new EventHandler(eNewProdChanged);
            base.Dispose(disposing);
        }
    }
}
