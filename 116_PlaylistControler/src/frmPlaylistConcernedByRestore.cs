/*
 * Shows the clips that a restore cannot associate with playlist elements, one localized line per
 * entry, with OK and Cancel buttons. The constructor sizes the form to its content: it grows the
 * height per entry up to ten lines, widens the list box to its longest line within the screen
 * width, and then places the buttons against the right edge.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using CLog = Log.CLog;
using VirtuelPlaylistElemManager;
using ScreenManager;


namespace PlaylistControler
{
    public partial class frmPlaylistConcernedByRestore : LorviDor.IpdForm
    {

        #region Local Attribute
        /// <summary>
        /// Log category passed to CLog when the constructor or ChangeLanguage catches an exception.
        /// </summary>
        private int m_LogType = 38;

        #endregion

        #region Contructor
        public frmPlaylistConcernedByRestore(List<VirtuelPlaylistElemManager.VirtuelPlaylistElemManager.CDisplayPaylistConcernedByRestore> _plconcerned)
        {
            InitializeComponent();
            // Any exception in the sizing below, for example from a null list, is logged and
            // leaves the layout as far as it got.
            try
            {
                RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);

                // Each entry adds 11 px to both the form and the list box, capped at 10 entries: 3
                // entries add 33 px, 25 entries add 110 px, and an empty list adds nothing.
                int nbline = 10;
                if (_plconcerned.Count <= 10)
                    nbline = _plconcerned.Count;

                this.Size = new Size(this.Size.Width, this.Size.Height + nbline * 11);
                lboxPl.Size = new Size(lboxPl.Size.Width, lboxPl.Size.Height + nbline * 11);
                foreach (VirtuelPlaylistElemManager.VirtuelPlaylistElemManager.CDisplayPaylistConcernedByRestore aff in _plconcerned)
                {
                    // Each line is the resource string filled with the clip name, clip ID,
                    // playlist name and playlist ID.
                    lboxPl.Items.Add(JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_PL_CONCERNED_BY_RESTORE_TEXT", aff.ClipName, aff.LsmIDClip, aff.PlaylistName, aff.LsmIDPlaylist));
                }

                //----  Gestion de la longueur de la lsitbox
                if (lboxPl.Items.Count != 0)
                {
                    int hauteurF = this.Height;
                    int largeurLB = lboxPl.Width;
                    using (Graphics graphics = lboxPl.CreateGraphics())
                    {
                        // Measures every item in the list box font and keeps the widest, never
                        // going below the designer width.
                        for (int i = 0; i < lboxPl.Items.Count; i++)
                        {
                            int textSize = System.Convert.ToInt32(graphics.MeasureString(System.Convert.ToString(lboxPl.Items[i]), lboxPl.Font).Width);
                            largeurLB = Math.Max(largeurLB, textSize);
                        }
                    }
                    //--  condition ou la taille de la listbox depasse la taille de l'ecran
                    if (largeurLB > ScreenManager.ScreenManager.ScreenWidth - 60)
                    {
                        // Caps the width at screen width minus 60, after the scroll extent takes the
                        // longest entry's width, and adds 20 px of height for the horizontal scrollbar.
                        lboxPl.HorizontalScrollbar = true;
                        lboxPl.HorizontalExtent = largeurLB;
                        largeurLB = ScreenManager.ScreenManager.ScreenWidth - 60;
                        hauteurF += 20;
                        lboxPl.Height += 20;
                    }
                    lboxPl.Width = largeurLB;
                    // The form is 20 px wider than the list box and keeps the height computed
                    // above, including any scrollbar allowance.
                    this.Size = new Size(lboxPl.Width + 20, hauteurF);
                }
                // Buttons are placed from the final form width, Cancel 80 px and OK 150 px left of
                // its right edge, and moved down by the same per-line growth as the list box.
                this.btnCancel.Location = new Point(this.Size.Width - 80, this.btnCancel.Location.Y + nbline * 11);
                this.btnOK.Location = new Point(this.Size.Width - 150, this.btnOK.Location.Y + nbline * 11);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region Method
        /// <summary>
        /// Not called by the constructor; until it runs, the designer texts remain.
        /// </summary>
        public void ChangeLanguage()
        {
            try
            {
                this.btnOK.TextButton = JallaDex.JallaDex.RsxMgr.GetString("OK");
                this.btnCancel.TextButton = JallaDex.JallaDex.RsxMgr.GetString("CANCEL");
                this.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_PL_CONCERNED_BY_RESTORE_TITLE");

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion


    }
}
