/*
 * Edits an asset-condition filter through a grid of six fixed rows, each with a With and a WithOut
 * checkbox. Clicks in the grid go through the cell handler, which keeps at most one box checked
 * per row and then calls UpdateToken. UpdateToken rewrites FilterData.FilterToken.Sons as
 * condition tokens joined by AND operator tokens. UpdateGrid does the reverse: on load and on
 * Clear, it reads those tokens back into checkboxes. FilterData must be assigned before the
 * control loads, because every handler only logs a failure, and a missing filter would leave the
 * grid blank. OK and Cancel close the hosting form with the matching dialog result.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using static LorviDor.IpdImages;
using RenlaNix;
using CLog = Log.CLog;
using JallaDex;

namespace LanlaVo
{
    public partial class UCFilterAssetItem : UserControl, IUserControlFilterBase
    {
        /// <summary>
        /// Category number passed to CLog with every exception caught in this control.
        /// </summary>
        private int m_LogType = 121;

        /// <summary>
        /// ctor
        /// </summary>
        public UCFilterAssetItem()
        {
            // InitializeComponent must run first, because ChangeColors and ChangeLanguage write to
            // the controls it creates; a failure here is only logged and can leave the control
            // partly set up.
            try
            {
                InitializeComponent();
                ChangeColors();
                ChangeLanguage();
            }
            catch (Exception err)
            {
                CLog.Log.AddException(m_LogType, err);
            }
        }

        #region IUserControlFilterBase Members

        /// <summary>
        /// Fonction permettant de changer les couleurs du contrôle en cours de route
        /// </summary>
        public void ChangeColors()
        {
            try
            {
                // Hands this control to the shared color initializer; a failure is logged and the
                // designer colors stay.
                RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
            }
            catch (Exception err)
            {
                CLog.Log.AddException(m_LogType, err);
            }
        }

        /// <summary>
        /// Fonction permettant de changer le language du contrôle en cours de route
        /// </summary>
        public void ChangeLanguage()
        {
            try
            {
                // Replaces the designer's fixed texts with strings looked up by resource key; note
                // that the Cancel button uses the "NOT_OK" key.
                label1.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_SELECT_FILTER_CONDITION_CONDITION");
                btnClear.Text = JallaDex.JallaDex.RsxMgr.GetString("CLEAR");
                btnOK.Text = JallaDex.JallaDex.RsxMgr.GetString("OK");
                btnCancel.Text = JallaDex.JallaDex.RsxMgr.GetString("NOT_OK");
                With.HeaderText = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_SELECT_FILTER_CONDITION_WITH");
                WithNo.HeaderText = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_SELECT_FILTER_CONDITION_WITHOUT");
            }
            catch (Exception err)
            {
                CLog.Log.AddException(m_LogType, err);
            }
        }

        #endregion

        #region IUserControlTokenBase Members

        /// <summary>
        /// The filter being edited: UpdateToken clears and refills its FilterToken.Sons in place,
        /// and UpdateGrid reads them back along with FilterDisplayString.
        /// </summary>
        private FilterData m_FilterData;
        /// <summary>
        /// Property pour gérer les informations de filtres
        /// </summary>
        public FilterData FilterData
        {
            get { return m_FilterData; }
            set { m_FilterData = value; }
        }

        private List<ChoiceValue> m_ChoiceValues;
        /// <summary>
        /// Property pour gérer les informations de filtres
        /// </summary>
        public List<ChoiceValue> ChoiceValues
        {
            get { return m_ChoiceValues; }
            set { m_ChoiceValues = value; }
        }

        #endregion

        /// <summary>
        /// Evènement pour effacer les filtres saisient
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClear_Click(object sender, EventArgs e)
        {
            try
            {
                // Removes every child token, AND operators included; UpdateGrid then unchecks all
                // six rows and refreshes the condition text.
                m_FilterData.FilterToken.Sons.Clear();
                UpdateGrid();
            }
            catch (Exception err)
            {
                CLog.Log.AddException(m_LogType, err);
            }
        }

        /// <summary>
        /// Evènement pour valider les filtres saisient
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // DialogResult is set before Close so that the code that showed the form can read
                // OK; if the control is not hosted on a form, ParentForm is null and the exception
                // is only logged.
                this.ParentForm.DialogResult = DialogResult.OK;
                this.ParentForm.Close();
            }
            catch (Exception err)
            {
                CLog.Log.AddException(m_LogType, err);
            }
        }

        /// <summary>
        /// Evènement pour ne pas saisire les filtres saisient
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Same as OK but with Cancel; the tokens already rewritten by earlier clicks are
                // not restored here.
                this.ParentForm.DialogResult = DialogResult.Cancel;
                this.ParentForm.Close();
            }
            catch (Exception err)
            {
                CLog.Log.AddException(m_LogType, err);
            }
        }

        /// <summary>
        /// Evènement au chargement du contrôle
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UCFilterAssetItem_Load(object sender, EventArgs e)
        {
            try
            {
                // Rows are added only at run time; in design mode the grid stays empty, so
                // UpdateGrid's six-row loop fails and is logged.
                if (!CUtilities.IsDesignMode())
                {
                    // Row order here fixes the index used by UpdateGrid and UpdateToken: 0 clip
                    // hires, 1 clip lores, 2 file hires, 3 file lores, 4 file hires offline, 5
                    // file lores offline. Both boxes start false, so their Value is a bool when it
                    // is cast later.
                    dataGridView1.Rows.Add(JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_SELECT_FILTER_ASSETCONDITION_CLIPHIRES"), false, false);
                    dataGridView1.Rows.Add(JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_SELECT_FILTER_ASSETCONDITION_CLIPLORES"), false, false);
                    dataGridView1.Rows.Add(JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_SELECT_FILTER_ASSETCONDITION_FILEHIRES_ONLINE"), false, false);
                    dataGridView1.Rows.Add(JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_SELECT_FILTER_ASSETCONDITION_FILELORES_ONLINE"), false, false);
                    dataGridView1.Rows.Add(JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_SELECT_FILTER_ASSETCONDITION_FILEHIRES_OFFLINE"), false, false);
                    dataGridView1.Rows.Add(JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_SELECT_FILTER_ASSETCONDITION_FILELORES_OFFLINE"), false, false);

                    // Six icons are copied from the shared 32x32 list into a 20x20 list; image i
                    // is then put in the text cell of row i, so the order of these adds must
                    // follow the row order.
                    ImageList images = new ImageList();
                    images.ImageSize = new Size(20, 20);
                    images.ColorDepth = ColorDepth.Depth32Bit;
                    images.Images.Add(ipdImage.ImageList32x32.Images[159]);
                    images.Images.Add(ipdImage.ImageList32x32.Images[160]);
                    images.Images.Add(ipdImage.ImageList32x32.Images[157]);
                    images.Images.Add(ipdImage.ImageList32x32.Images[158]);
                    images.Images.Add(ipdImage.ImageList32x32.Images[164]);
                    images.Images.Add(ipdImage.ImageList32x32.Images[165]);

                    ((LorviDor.IpdImageAndTextColumn.TextAndImageCell)dataGridView1.Rows[0].Cells[0]).Image = images.Images[0];
                    ((LorviDor.IpdImageAndTextColumn.TextAndImageCell)dataGridView1.Rows[1].Cells[0]).Image = images.Images[1];
                    ((LorviDor.IpdImageAndTextColumn.TextAndImageCell)dataGridView1.Rows[2].Cells[0]).Image = images.Images[2];
                    ((LorviDor.IpdImageAndTextColumn.TextAndImageCell)dataGridView1.Rows[3].Cells[0]).Image = images.Images[3];
                    ((LorviDor.IpdImageAndTextColumn.TextAndImageCell)dataGridView1.Rows[4].Cells[0]).Image = images.Images[4];
                    ((LorviDor.IpdImageAndTextColumn.TextAndImageCell)dataGridView1.Rows[5].Cells[0]).Image = images.Images[5];

                }
                // Runs after the rows exist, so the conditions already in FilterData appear as
                // checked boxes.
                UpdateGrid();
            }
            catch (Exception err)
            {
                CLog.Log.AddException(m_LogType, err);
            }
        }

        /// <summary>
        /// Cet évènement permet de gérer l'appuis sur les cases checkbox de la grille
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Ignores header clicks (row -1) and the Type column (0); only columns 1 and 2
                // hold checkboxes.
                if (e.RowIndex < 0 || e.ColumnIndex < 1)
                {
                    return;
                }
                // The toggle is done by hand. A checked box is simply unchecked. An unchecked box
                // first clears both boxes of its row, then checks itself. For example, with row 2
                // on With, a click on WithOut leaves column 1 false and column 2 true.
                if ((bool)dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value)
                {
                    dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = false;
                }
                else
                {
                    dataGridView1.Rows[e.RowIndex].Cells[1].Value = false;
                    dataGridView1.Rows[e.RowIndex].Cells[2].Value = false;
                    dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = true;
                }
                // The token list is rebuilt after every click, so FilterData always matches the
                // grid.
                UpdateToken();
            }
            catch (Exception err)
            {
                CLog.Log.AddException(m_LogType, err);
            }
        }

        /// <summary>
        /// Permet de metrre à jour la grille complete
        /// </summary>
        private void UpdateGrid()
        {
            int ptr = -1;
            int col = -1;
            AssetItemResume assetresume = null;
            try
            {
                // All six rows are reset first, so a box whose token is gone is cleared; the count
                // of 6 must match the rows added in Load.
                for (int ptri = 0; ptri < 6; ptri++)
                {
                    dataGridView1.Rows[ptri].Cells[1].Value = false;
                    dataGridView1.Rows[ptri].Cells[2].Value = false;
                }

                for (int i = 0; i < m_FilterData.FilterToken.Sons.Count; i++)
                {
                    // AND operator tokens are skipped. The cast assumes that every other child
                    // holds an AssetItemResume, as UpdateToken builds them; any other value throws
                    // and is logged.
                    if (m_FilterData.FilterToken.Sons[i].Type != DetectFormatType.Operator)
                    {
                        assetresume = (AssetItemResume)m_FilterData.FilterToken.Sons[i].Value;

                        // Maps the condition type back to its row index, mirroring the row order
                        // of Load and UpdateToken.
                        switch (assetresume.Type)
                        {
                            case CIPRemoteConstants.ResumeAssetItem.AssetItemIsClipHires:
                                ptr = 0;
                                break;
                            case CIPRemoteConstants.ResumeAssetItem.AssetItemIsClipLores:
                                ptr = 1;
                                break;
                            case CIPRemoteConstants.ResumeAssetItem.AssetItemIsFileHires:
                                ptr = 2;
                                break;
                            case CIPRemoteConstants.ResumeAssetItem.AssetItemIsFileLores:
                                ptr = 3;
                                break;
                            case CIPRemoteConstants.ResumeAssetItem.AssetItemIsFileHiresMustBeOffline:
                                ptr = 4;
                                break;
                            case CIPRemoteConstants.ResumeAssetItem.AssetItemIsFileLoresMustBeOffline:
                                ptr = 5;
                                break;
                        }
                        // Any status other than With, None included, lands in the WithOut column.
                        if (assetresume.AssetItemResumeStatus == AssetItemResumeStatus.With)
                        {
                            col = 1;
                        }
                        else
                        {
                            col = 2;
                        }
                        dataGridView1.Rows[ptr].Cells[col].Value = true;
                    }
                }

                // The text shown comes from FilterData.FilterDisplayString, not from the grid.
                txtCondition.Text = m_FilterData.FilterDisplayString;
            }
            catch (Exception err)
            {
                CLog.Log.AddException(m_LogType, err);
            }
        }

        /// <summary>
        /// Permet de mettre à jour l'arbre résumant les filtres saisient
        /// </summary>
        private void UpdateToken()
        {
            AssetItemResume assetresume = null;
            // Collects only the rows that have a checked box, in row order, which gives the order
            // of the tokens.
            List<AssetItemResume> aiLst = new List<AssetItemResume>();
            try
            {
                for (int i = 0; i < 6; i++)
                {
                    // Builds a fresh entry for row i with status None; the case order must match
                    // the rows added in Load.
                    switch (i)
                    {
                        case 0:
                            assetresume = new AssetItemResume(CIPRemoteConstants.ResumeAssetItem.AssetItemIsClipHires, AssetItemResumeStatus.None);
                            break;
                        case 1:
                            assetresume = new AssetItemResume(CIPRemoteConstants.ResumeAssetItem.AssetItemIsClipLores, AssetItemResumeStatus.None);
                            break;
                        case 2:
                            assetresume = new AssetItemResume(CIPRemoteConstants.ResumeAssetItem.AssetItemIsFileHires, AssetItemResumeStatus.None);
                            break;
                        case 3:
                            assetresume = new AssetItemResume(CIPRemoteConstants.ResumeAssetItem.AssetItemIsFileLores, AssetItemResumeStatus.None);
                            break;
                        case 4:
                            assetresume = new AssetItemResume(CIPRemoteConstants.ResumeAssetItem.AssetItemIsFileHiresMustBeOffline, AssetItemResumeStatus.None);
                            break;
                        case 5:
                            assetresume = new AssetItemResume(CIPRemoteConstants.ResumeAssetItem.AssetItemIsFileLoresMustBeOffline, AssetItemResumeStatus.None);
                            break;
                    }

                    // Checked in order, so if both boxes were somehow true, WithOut wins because
                    // it is tested second.
                    if ((bool)dataGridView1[1, i].Value)
                    {
                        assetresume.AssetItemResumeStatus = AssetItemResumeStatus.With;
                    }
                    if ((bool)dataGridView1[2, i].Value)
                    {
                        assetresume.AssetItemResumeStatus = AssetItemResumeStatus.WithNo;
                    }
                    // Only entries whose status has moved from the enum's zero value are kept.
                    if (assetresume.AssetItemResumeStatus != 0)
                    {
                        aiLst.Add(assetresume);
                    }
                }

                // The children are rebuilt from scratch, with an AND operator only between two
                // conditions, never at the start. For example, row 0 on With and row 4 on WithOut
                // give three children: the clip-hires condition, " AND ", then the "NO "-prefixed
                // offline condition.
                m_FilterData.FilterToken.Sons.Clear();
                for (int i = 0; i < aiLst.Count; i++)
                {
                    if (m_FilterData.FilterToken.Sons.Count > 0)
                    {
                        m_FilterData.FilterToken.Sons.Add(new Token(DetectFormatType.Operator, " AND ", TokenOperator.And, m_FilterData.FilterToken));
                    }

                    if (aiLst[i].AssetItemResumeStatus == AssetItemResumeStatus.WithNo)
                    {
                        // A WithOut condition gets "NO " in front of its type text. The
                        // AssetItemResume itself is stored as the token value, which is what
                        // UpdateGrid reads back.
                        m_FilterData.FilterToken.Sons.Add(new Token(DetectFormatType.AssetItemResume, "NO " + aiLst[i].Type.ToString(), aiLst[i], m_FilterData.FilterToken));
                    }
                    else
                    {
                        m_FilterData.FilterToken.Sons.Add(new Token(DetectFormatType.AssetItemResume, aiLst[i].Type.ToString(), aiLst[i], m_FilterData.FilterToken));
                    }
                }

                // Shows the filter text again once the tokens have been rebuilt.
                txtCondition.Text = m_FilterData.FilterDisplayString;
            }
            catch (Exception err)
            {
                CLog.Log.AddException(m_LogType, err);
            }
        }
    }
}
