/*
 * Shows a form holding a vertical stack of UCTag controls, one for each tag of a playlist element,
 * sized to fit them. The form hides itself instead of closing. The constructor builds the stack
 * once. UpdateTagList compares a new element and tag list against the stored ones and rebuilds the
 * stack only when something differs, returning whether it did. A one-second timer, started by
 * mouse movement over the visible form, counts seconds while the cursor is outside the form's
 * bounds and, after three, queues HideTagWindow through BeginInvoke.
 */
using CLog = Log.CLog;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Log.CLog;
using IpdDataObject;
using PlayerControler;
using RenlaNix;


namespace PlaylistControler
{
	public class TagList : LorviDor.IpdForm
	{
		/// <summary>
		/// Tags currently displayed; null until the parameterized constructor runs, in which case
		/// UpdateTagList treats any input as modified.
		/// </summary>
		List<DataObject<PlaylistTag>> m_selectedTags;
        /// <summary>
        /// Ticks counted while the cursor is outside the form; reset by mouse movement over the
        /// form and after a hide is queued.
        /// </summary>
        int seconde = 0;
		private System.ComponentModel.IContainer components;
        /// <summary>
        /// Category passed to every CLog.Log.AddException call in this class.
        /// </summary>
        private int m_LogType = 38;
        /// <summary>
        /// A Windows Forms timer, so Tick runs on the UI thread that created the form.
        /// </summary>
        System.Windows.Forms.Timer m_timer = new System.Windows.Forms.Timer();

        /// <summary>
        /// Element the current stack was built for; UpdateTagList compares its ID, video bounds and
        /// position with the next element.
        /// </summary>
        private PlaylistCtrlPlaylistElem m_OldElem;

        /// <summary>
        /// Liste de tag contextuelle
        /// </summary>
		public TagList()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // A one-second interval makes seconde a count of seconds, so the threshold of 3 in
            // m_timer_Tick is roughly three seconds.
            m_timer.Interval = 1000;
            m_timer.Tick += new EventHandler(m_timer_Tick);
            // Title from the resource manager, replacing the Text set by the designer code.
            this.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_TAG_LIST");
		}

        /// <summary>
        /// liste de tags contextuelle
        /// </summary>
        /// <param name="_elem">elem du playlist</param>
        /// <param name="_selectedTags">liste des tags appartenant a un clip du playlist</param>
        /// <param name="_PlayerCtrl">Référence du PlayerCtrl associé à l'élément du playlist (en ouput)</param>
        /// <param name="_fromCtrlPanel">Vrai si la demande viens du bandeau de lecture</param>
        public TagList(PlaylistCtrlPlaylistElem _elem, List<DataObject<PlaylistTag>> _selectedTags, CPlayerControler _PlayerCtrl, bool _fromCtrlPanel)
            : this()
        {
            try
            {
                // Stored so a later UpdateTagList call has something to compare against.
                m_OldElem = _elem;
                m_selectedTags = _selectedTags;
                // Width starts at 10 and grows to the widest UCTag; height starts at 10 and adds
                // each control's height plus a 5-pixel gap. Two 200x30 tags give width 200 and
                // height 10+35+35=80, placed at Y 0 and 35.
                int width = 10;
                int height = 10;
                Point pt = new Point(0, 0);
                foreach (DataObject<PlaylistTag> tag in _selectedTags)
                {
                    UCTag ucTag = new UCTag(_elem, tag.Value, _PlayerCtrl, _fromCtrlPanel);
                    if (ucTag.Width > width)
                        width = ucTag.Width;
                    height += (ucTag.Height + 5);
                    ucTag.Location = pt;
                    this.Controls.Add(ucTag);
                    pt.Y += (ucTag.Height + 5);
                }
                this.Size = new Size(width , height );
            }
            catch (Exception ex)
            {
                // A failure partway through is logged, and the controls already added stay on the
                // form.
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Mis à jours de la liste contextuelle
        /// si la liste de tag a eu un changement
        /// </summary>
        /// <param name="_elem">elem du playlist</param>
        /// <param name="_selectedTags">liste des tags appartenant a un clip du playlist</param>
        /// <param name="_PlayerCtrl">Référence du PlayerCtrl associé à l'élément du playlist (en ouput)</param>
        /// <param name="_fromCtrlPanel">Vrai si la demande viens du bandeau de lecture</param>
        public bool UpdateTagList(PlaylistCtrlPlaylistElem _elem, List<DataObject<PlaylistTag>> _selectedTags, CPlayerControler _PlayerCtrl, bool _fromCtrlPanel)
        {
            bool find = false;
            bool isModified = false;
            try
            {
                if (m_selectedTags != null)
                {
                    // A different tag count or any changed element field marks the list modified
                    // without comparing the tags one by one.
                    if (m_selectedTags.Count != _selectedTags.Count
                        || (m_OldElem != null && m_OldElem.ID.Value != _elem.ID.Value)
                        || m_OldElem.VideoBorneIn.Value != _elem.VideoBorneIn.Value
                        || m_OldElem.VideoBorneOut.Value != _elem.VideoBorneOut.Value
                        || m_OldElem.Position.Value != _elem.Position.Value)
                    {
                        isModified = true;
                    }
                    else
                    {
                        // Each incoming tag must equal some stored tag on all eight fields. Order
                        // is ignored: [A,B] against [B,A] finds a match for both and reports no
                        // change.
                        foreach (DataObject<PlaylistTag> tagIn in _selectedTags)
                        {
                            foreach (DataObject<PlaylistTag> tagExist in m_selectedTags)
                            {
                                if (tagIn.Value.ID.Value != tagExist.Value.ID.Value ||
                                    tagIn.Value.TcField.Value != tagExist.Value.TcField.Value ||
                                    tagIn.Value.Command.Value != tagExist.Value.Command.Value ||
                                    tagIn.Value.Comment.Value != tagExist.Value.Comment.Value ||
                                    tagIn.Value.Param.Value != tagExist.Value.Param.Value ||
                                    tagIn.Value.AdvanceDelay.Value != tagExist.Value.AdvanceDelay.Value ||
                                    tagIn.Value.LinkTo.Value != tagExist.Value.LinkTo.Value ||
                                    tagIn.Value.AdvanceDelayDuration.Value != tagExist.Value.AdvanceDelayDuration.Value)
                                    find = false;
                                else
                                {
                                    // The first full match ends the search for this incoming tag.
                                    find = true;
                                    break;
                                }
                            }
                            // An incoming tag with no equal stored tag is enough to rebuild, so
                            // the outer loop stops.
                            if (!find)
                            {
                                isModified = true;
                                break;
                            }
                        }
                    }
                }
                else isModified = true;
                // Also reached when m_selectedTags was null.
                if (isModified)
                {
                    m_selectedTags = _selectedTags;
                    // Controls are collected first because disposing one removes it from
                    // this.Controls, which would change the collection during the enumeration.
                    List<Control> ControlToRemove = new List<Control>();
                    foreach (Control ctrl in this.Controls)
                    {
                        if (ctrl is UCTag)
                            ControlToRemove.Add(ctrl);
                    }
                    foreach (Control ctrl in ControlToRemove)
                    {
                        ctrl.Dispose();
                    }
                    // Same layout as the constructor: widest control, summed heights plus 5-pixel
                    // gaps, starting at 10.
                    int width = 10;
                    int height = 10;
                    Point pt = new Point(0, 0);
                    foreach (DataObject<PlaylistTag> tag in _selectedTags)
                    {
                        UCTag ucTag = new UCTag(_elem, tag.Value, _PlayerCtrl, _fromCtrlPanel);
                        if (ucTag.Width > width)
                            width = ucTag.Width;
                        height += (ucTag.Height + 5);
                        ucTag.Location = pt;
                        this.Controls.Add(ucTag);
                        pt.Y += (ucTag.Height + 5);
                    }
                    this.Size = new Size(width,height);
                }
                // Updated even when nothing was rebuilt, so the next call compares against the
                // latest element.
                m_OldElem = _elem;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            // If an exception was logged, this returns whatever the flag held when it was thrown.
            return isModified;
        }

        /// <summary>
        /// Evite que la liste de tags soit fermée.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TagList_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Closing is cancelled and the form hidden, so the same instance can be shown
                // again later.
                e.Cancel = true;
                this.Visible = false;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void TagList_MouseLeave(object sender, EventArgs e)
        {
            try
            {
			}
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Si la souris des la zone on reinitialise le timer.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TagList_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Movement over a visible form starts the timer if needed and clears the count,
                // which keeps the form open while the mouse is on it.
                if (this.Visible)
                {
                    if (!m_timer.Enabled)
                        m_timer.Start();
                    seconde = 0;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void TagList_MouseHover(object sender, EventArgs e)
        {            
        }

        /// <summary>
        /// Gestion de l'affichage de la liste de tags contextuelle.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_timer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Counts only when the cursor lies outside the rectangle spanned by the form's
                // Location, Width and Height; seconds spent inside neither add to nor clear the
                // count.
                if (this.Visible &&
                    (System.Windows.Forms.Control.MousePosition.X < this.Location.X ||
                    System.Windows.Forms.Control.MousePosition.X > this.Location.X + Width ||
                    System.Windows.Forms.Control.MousePosition.Y < this.Location.Y ||
                    System.Windows.Forms.Control.MousePosition.Y > this.Location.Y + Height))
                {
                    seconde++;
                }
                // With the cursor outside at three consecutive ticks, the count reaches 3 on the
                // third and the hide is queued.
                if (seconde >= 3)
                {
                    // BeginInvoke queues HideTagWindow through FormMatrix and returns without
                    // waiting for it to run.
                    RenlaNix.StaticMatrixFunction.FormMatrix.BeginInvoke(new RenlaNix.CCShowDelegate.DelegateDo(HideTagWindow));
                    // Cleared at once so the following ticks do not queue more hides before
                    // HideTagWindow stops the timer.
                    seconde = 0;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Cache la liste contextuelle.
        /// </summary>
        private void HideTagWindow()
        {
            try
            {
                // The timer is stopped only here; it starts again on the next mouse movement over
                // the form once it is visible.
                if (this.Visible)
                {
                    this.Visible = false;
                    m_timer.Stop();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The timer is stopped and released along with the designer components only on
			// explicit disposal.
			if( disposing )
			{
				m_timer.Stop();
				m_timer.Dispose();
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Location = new System.Drawing.Point(2, 20);
            this.pnlControls.Size = new System.Drawing.Size(39, 7);
            // 
            // TagList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(44, 30);
            this.Name = "TagList";
            this.Text = "TagList";
            this.MouseLeave += new System.EventHandler(this.TagList_MouseLeave);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TagList_FormClosing);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TagList_MouseMove);
            this.MouseHover += new System.EventHandler(this.TagList_MouseHover);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
