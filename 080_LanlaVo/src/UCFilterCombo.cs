/*
 * Shows each ChoiceValue as a toggle button in a scrolling panel and keeps the direct children of
 * FilterData.FilterToken in step with which buttons are checked. FilterData and ChoiceValues must
 * be set before the control loads, because the Load handler builds the buttons from them and
 * presets each button's checked state from the existing token children. Checking a button appends
 * a combo token, with an OR operator token before it when children already exist. Unchecking
 * removes the matching child. The OK and Cancel buttons, and deactivation of the parent form, set
 * the parent's DialogResult and close it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Log;


namespace LanlaVo
{
    public partial class UCFilterCombo : UserControl, IUserControlFilterBase
    {
        /// <summary>
        /// Root of the token tree that the button handlers edit; the setter guarantees FilterToken
        /// is non-null before any button can change it.
        /// </summary>
        private FilterData m_FilterData;
        /// <summary>
        /// Choices in display order; each one becomes one button, stacked top to bottom.
        /// </summary>
        private List<ChoiceValue> m_ChoiceValues;
        /// <summary>
        /// Category code passed to the logger with every caught exception here and in Dispose.
        /// </summary>
        private int m_LogType = 121;

        /// <summary>
        /// Any exception during construction is logged rather than rethrown, so a failed colour or
        /// language step still leaves a usable control.
        /// </summary>
        public UCFilterCombo()
        {
            try
            {
                InitializeComponent();
                ChangeColors();
                ChangeLanguage();
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        public void ChangeColors()
        {
            try
            {
                RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Replaces the designer's "None"/"All" captions with strings looked up by resource key.
        /// </summary>
        public void ChangeLanguage()
        {
            try
            {
                btnUnSelectAll.Text = JallaDex.JallaDex.RsxMgr.GetString("NONE");
                btnSelectAll.Text = JallaDex.JallaDex.RsxMgr.GetString("ALL");
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Runs once from the Load handler. Each button is placed, captioned from its ChoiceValue
        /// and given its starting checked state from FilterToken before the checked-change handler
        /// is attached.
        /// </summary>
        private void DisplayChoiceValues()
        {
            LorviDor.IpdButton ipdButton;
            ImageList imageList;
            Int32 width;
            Int32 indexChoice = 0;
            try
            {
                // With more than MAX_BUTTON (10) choices the auto-scrolling panel needs room for a
                // vertical scroll bar. For a width of 165, 11 choices give 165-8-20=137 and 10
                // choices give 157.
                if (m_ChoiceValues.Count > MAX_BUTTON)
                {
                    width = this.Size.Width - (2 * BUTTON_OFFSET_WIDTH) - SCROLL_WITDH;
                }
                else
                {
                    width = this.Size.Width - (2 * BUTTON_OFFSET_WIDTH);
                }
                foreach (ChoiceValue cV in m_ChoiceValues)
                {
                    ipdButton = new LorviDor.IpdButton();
                    if (cV.Image != null)
                    {
                        // Each image gets its own one-image list so index 0 always refers to it;
                        // ImageSize is taken from the image so the list does not rescale it.
                        imageList = new ImageList();
                        imageList.ColorDepth = ColorDepth.Depth32Bit;
                        imageList.ImageSize = new Size(cV.Image.Width, cV.Image.Height);
                        imageList.Images.Add(cV.Image);
                        ipdButton.MyImageList = imageList;
                        // Text mode hides the icon with index -1, Icon mode centres the image with
                        // no caption, and IconAndText puts the image on the west side next to the
                        // caption.
                        switch (cV.ChoiceValueDisplay)
                        {
                            case ChoiceValueDisplay.Text:
                                ipdButton.IndexImageChecked = -1;
                                ipdButton.IndexImageDisable = -1;
                                ipdButton.IndexImageEnable = -1;
                                ipdButton.Text = cV.DisplayValueFilter;
                                break;
                            case ChoiceValueDisplay.Icon:
                                ipdButton.IndexImageChecked = 0;
                                ipdButton.IndexImageDisable = 0;
                                ipdButton.IndexImageEnable = 0;
                                ipdButton.ImageAlign = LorviDor.IpdButton.enumImageAlign.Center;
                                break;
                            case ChoiceValueDisplay.IconAndText:
                                ipdButton.IndexImageChecked = 0;
                                ipdButton.IndexImageDisable = 0;
                                ipdButton.IndexImageEnable = 0;
                                ipdButton.ImageAlign = LorviDor.IpdButton.enumImageAlign.West;
                                ipdButton.Text = cV.DisplayValueFilter;
                                break;
                        }
                    }
                    else
                    {
                        // Without an image, Icon mode leaves the button blank; the tooltip set
                        // below is then the only place the value is shown.
                        switch (cV.ChoiceValueDisplay)
                        {
                            case ChoiceValueDisplay.Text:
                                ipdButton.Text = cV.DisplayValueFilter;
                                break;
                            case ChoiceValueDisplay.Icon:
                                ipdButton.Text = "";
                                break;
                            case ChoiceValueDisplay.IconAndText:
                                ipdButton.Text = cV.DisplayValueFilter;
                                break;

                        }
                    }
                    toolTip1.SetToolTip(ipdButton, cV.DisplayValueFilter);
                    // The ChoiceValue is kept in Tag so the checked-change handler knows which
                    // token to add or remove.
                    ipdButton.Tag = cV;
                    ipdButton.RadiusButton = BUTTON_RADIUS;
                    ipdButton.Width = width;
                    ipdButton.Height = BUTTON_HEIGHT;
                    // Buttons are stacked with y = 4 + index*(24+4). For example, the third button
                    // (index 2) sits at y=60.
                    ipdButton.Location = new Point(BUTTON_OFFSET_WIDTH, BUTTON_OFFSET_HEIGHT + (indexChoice * (BUTTON_HEIGHT + BUTTON_OFFSET_HEIGHT)));
                    indexChoice++;
                    ipdButton.AutoCheck = true;
                    // The checked-change handler is attached only after the initial state is set,
                    // so presetting Checked here adds no duplicate tokens.
                    ipdButton.Checked = false;
                    // A choice is matched by Id unless Id is Int32.MinValue, then by DisplayValue.
                    // ChoiceValue.Empty is matched by null. The handler below uses the same keys
                    // when it removes a choice.
                    if (m_FilterData != null && m_FilterData.FilterToken != null)
                    {
                        if (cV.Id != Int32.MinValue)
                        {
                            if (m_FilterData.FilterToken.ExistDirectSon(cV.Id))
                            {
                                ipdButton.Checked = true;
                            }
                        }
                        else if (cV != ChoiceValue.Empty)
                        {
                            if (m_FilterData.FilterToken.ExistDirectSon(cV.DisplayValue))
                            {
                                ipdButton.Checked = true;
                            }
                        }
                        else
                        {
                            if (m_FilterData.FilterToken.ExistDirectSon(null))
                            {
                                ipdButton.Checked = true;
                            }
                        }
                    }
                    // Checked buttons use a CornflowerBlue-to-White gradient and unchecked ones
                    // White-to-Gray, the same colours the handler applies on toggle.
                    if (ipdButton.Checked)
                    {
                        ipdButton.ButtonColorFrom = Color.CornflowerBlue;
                        ipdButton.ButtonColorTo = Color.White;
                    }
                    else
                    {
                        ipdButton.ButtonColorFrom = Color.White;
                        ipdButton.ButtonColorTo = Color.Gray;
                    }
                    ipdButton.CheckedChanged += new EventHandler(ipdButton_CheckedChanged);
                    pnlChoices.Controls.Add(ipdButton);
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Adds a token only if no direct child with the same key exists, so re-checking never
        /// duplicates it. For example, checking A then B gives children [A, OR, B].
        /// </summary>
        private void ipdButton_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (sender is LorviDor.IpdButton)
                {
                    if (((LorviDor.IpdButton)sender).Checked)
                    {
                        ((LorviDor.IpdButton)sender).ButtonColorFrom = Color.CornflowerBlue;
                        ((LorviDor.IpdButton)sender).ButtonColorTo = Color.White;
                        // Id-keyed choices carry Id and Param into the token; DisplayValueFilter
                        // is passed only when it is non-empty, which selects a different Token
                        // constructor.
                        if (((ChoiceValue)((LorviDor.IpdButton)sender).Tag).Id != Int32.MinValue)
                        {
                            if (!m_FilterData.FilterToken.ExistDirectSon(((ChoiceValue)((LorviDor.IpdButton)sender).Tag).Id))
                            {
                                if (m_FilterData.FilterToken.Sons.Count != 0)
                                {
                                    m_FilterData.FilterToken.Sons.Add(new Token(DetectFormatType.Operator, "OR", TokenOperator.Or, m_FilterData.FilterToken));
                                }
                                if (((ChoiceValue)((LorviDor.IpdButton)sender).Tag).DisplayValueFilter != string.Empty)
                                {
                                    m_FilterData.FilterToken.Sons.Add(new Token(DetectFormatType.Combo, ((ChoiceValue)((LorviDor.IpdButton)sender).Tag).DisplayValue
                                        , ((ChoiceValue)((LorviDor.IpdButton)sender).Tag).DisplayValueFilter, ((ChoiceValue)((LorviDor.IpdButton)sender).Tag).Id, m_FilterData.FilterToken
                                        , ((ChoiceValue)((LorviDor.IpdButton)sender).Tag).Param));
                                }
                                else
                                {
                                    m_FilterData.FilterToken.Sons.Add(new Token(DetectFormatType.Combo, ((ChoiceValue)((LorviDor.IpdButton)sender).Tag).DisplayValue
                                        , ((ChoiceValue)((LorviDor.IpdButton)sender).Tag).Id, m_FilterData.FilterToken, ((ChoiceValue)((LorviDor.IpdButton)sender).Tag).Param));
                                }
                            }
                        }
                        else if (!m_FilterData.FilterToken.ExistDirectSon(((ChoiceValue)((LorviDor.IpdButton)sender).Tag).DisplayValue))
                        {
                            if (m_FilterData.FilterToken.Sons.Count != 0)
                            {
                                m_FilterData.FilterToken.Sons.Add(new Token(DetectFormatType.Operator, "OR", TokenOperator.Or, m_FilterData.FilterToken));
                            }
                            // Without an Id the token is keyed by DisplayValue, except for
                            // ChoiceValue.Empty, which gets a null key so the null lookups used
                            // elsewhere find it.
                            ChoiceValue oldChoiceValue = (ChoiceValue)((LorviDor.IpdButton)sender).Tag;
                            string idChoiceValue = null;
                            if (oldChoiceValue != ChoiceValue.Empty)
                            {
                                idChoiceValue = oldChoiceValue.DisplayValue;
                            }
                            if (oldChoiceValue.DisplayValueFilter != string.Empty)
                            {
                                m_FilterData.FilterToken.Sons.Add(new Token(DetectFormatType.Combo, oldChoiceValue.DisplayValue
                                    , oldChoiceValue.DisplayValueFilter, idChoiceValue, m_FilterData.FilterToken));
                            }
                            else
                            {
                                m_FilterData.FilterToken.Sons.Add(new Token(DetectFormatType.Combo, oldChoiceValue.DisplayValue, idChoiceValue, m_FilterData.FilterToken));
                            }
                        }
                    }
                    else
                    {
                        ((LorviDor.IpdButton)sender).ButtonColorFrom = Color.White;
                        ((LorviDor.IpdButton)sender).ButtonColorTo = Color.Gray;
                        // Removal uses the same three-way key as the checks, so a token added for
                        // this choice is found again.
                        ChoiceValue cV = (ChoiceValue)((LorviDor.IpdButton)sender).Tag;
                        if (cV.Id != Int32.MinValue)
                        {
                            m_FilterData.FilterToken.RemoveDirectSon(cV.Id);
                        }
                        else if (cV != ChoiceValue.Empty)
                        {
                            m_FilterData.FilterToken.RemoveDirectSon(cV.DisplayValue);
                        }
                        else
                        {
                            m_FilterData.FilterToken.RemoveDirectSon(null);
                        }
                    }
                }


            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Buttons are built here rather than in the constructor because FilterData and
        /// ChoiceValues are assigned after construction. The Deactivate subscription is undone in
        /// btnOk_Click and in Dispose.
        /// </summary>
        private void UCFilterCombo_Load(object sender, EventArgs e)
        {
            try
            {
                DisplayChoiceValues();
                this.ParentForm.Deactivate += new EventHandler(ParentForm_Deactivate);
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Token changes were already made as buttons toggled, so OK only sets the result and
        /// closes. It unsubscribes Deactivate first so closing the form does not run
        /// ParentForm_Deactivate and click OK again.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                this.ParentForm.DialogResult = DialogResult.OK;
                this.ParentForm.Deactivate -= ParentForm_Deactivate;
                this.ParentForm.Close();
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Sets only the result and closes; FilterToken is left as the toggles made it.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                this.ParentForm.DialogResult = DialogResult.Cancel;
                this.ParentForm.Close();
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Setting Checked raises the checked-change handler for each button, so tokens are added
        /// one at a time with OR operators between them.
        /// </summary>
        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (Control ctrl in pnlChoices.Controls)
                {
                    if ((ctrl is LorviDor.IpdButton) && !((LorviDor.IpdButton)ctrl).Checked)
                    {
                        ((LorviDor.IpdButton)ctrl).Checked = true;
                    }
                }

            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Each button that is switched off raises the handler, which removes its token from
        /// FilterToken.
        /// </summary>
        private void btnUnSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (Control ctrl in pnlChoices.Controls)
                {
                    if ((ctrl is LorviDor.IpdButton) && ((LorviDor.IpdButton)ctrl).Checked)
                    {
                        ((LorviDor.IpdButton)ctrl).Checked = false;
                    }
                }

            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }

        #region IFilter Interface

        #region Property

        /// <summary>
        /// The setter creates an empty root Token when none is given, so the handlers always have a
        /// parent for new children. It widens the control to ColumnSize but never narrows it.
        /// </summary>
        public FilterData FilterData
        {
            get { return m_FilterData; }
            set
            {
                m_FilterData = value;
                if (m_FilterData.FilterToken == null)
                {
                    m_FilterData.FilterToken = new Token();
                }
                if (this.Size.Width < m_FilterData.ColumnSize)
                {
                    this.Size = new Size(m_FilterData.ColumnSize, this.Size.Height);
                }
            }
        }

        /// <summary>
        /// With fewer than MAX_BUTTON choices, the height is fitted to the buttons: 4 + n*28 +
        /// pnlButton.Height + 8. With 3 choices and the 36-pixel button panel that is 132. With 10
        /// or more choices the height is kept and the panel scrolls.
        /// </summary>
        public List<ChoiceValue> ChoiceValues
        {
            get { return m_ChoiceValues; }
            set
            {
                m_ChoiceValues = value;
                if (m_ChoiceValues.Count < MAX_BUTTON)
                {
                    this.Size = new Size(this.Size.Width, BUTTON_OFFSET_HEIGHT + (m_ChoiceValues.Count * (BUTTON_HEIGHT + BUTTON_OFFSET_HEIGHT)) + pnlButton.Height + 2 * BUTTON_OFFSET_HEIGHT);
                }
            }
        }
        #endregion

        /// <summary>
        /// Leaving the popup commits the filter as OK unless the parent's DialogResult is already
        /// Cancel, in which case the cancel path runs instead.
        /// </summary>
        private void ParentForm_Deactivate(object sender, EventArgs e)
        {
            try
            {
                if (this.ParentForm.DialogResult == DialogResult.Cancel)
                {
                    btnCancel.PerformClick();
                }
                else
                {
                    btnOk.PerformClick();
                }
            }
            catch (Exception exc)
            {
                Log.CLog.Log.AddException(m_LogType, exc);
            }
        }
        #endregion IFilter Interface

    }
}
