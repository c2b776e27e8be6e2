/*
 * A WinForms control that draws an audio routing grid, with source columns across the top, output
 * rows down the side and a white dot where each output takes its source. Matrix holds one byte per
 * output: 0 means muted, any other value is the 1-based source number. The first Paint only calls
 * Init, which sets the spacing, fills a default matrix if none is set, and samples the background
 * colour. Later Paints call Render, which draws into an off-screen bitmap and copies it onto the
 * control. A mouse click toggles one cell, redraws at once and raises PropertyChanged for Matrix.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;

namespace TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls
{
    /// <summary>
	/// Description : Audio matrix custom control
    /// </summary>

    public partial class ucAudioMatrix : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Per instance: once this control's Init sees more than 8 channels, it becomes 14 for
        /// this control.
        /// </summary>
        private int OFFSET = 20;
        /// <summary>
        /// Read in Init from the top-left pixel of the control's own drawing, because BackColor is
        /// Transparent; Render clears its bitmap with it.
        /// </summary>
        private Color m_ThisBackColor;
        private Font m_TextFont;
        private Font m_MatrixFont;
        private int m_Sources;
        private int m_Outputs;
        /// <summary>
        /// Added to each output's index for its label, so row j reads A(j+1+m_Offset); Init also
        /// uses it to shift the default routing.
        /// </summary>
        private int m_Offset;
        private int m_EffectiveWidth;
        private int m_EffectiveHeight;
        /// <summary>
        /// Pixels above the first grid row kept for the title and the source labels; Render and the
        /// click mapping both subtract it.
        /// </summary>
        private int m_VerticalOffset = 40;

        /// <summary>
        /// Set by the first Paint; until then the setters only store their values and do not call
        /// Refresh.
        /// </summary>
        private bool m_Init;
        /// <summary>
        /// Once Render has resized the control to fit, it stops changing Height.
        /// </summary>
        private bool m_heightSet;

        public byte[] Matrix
        {
            get
            {
                return m_Matrix;
            }
            set
            {
                // A null value is ignored, so once Matrix is set it never goes back to null.
                if (value != null)
                {
                    m_Matrix = value;
                    if (m_Init)
                        Refresh();
                    OnPropertyChanged("Matrix");
                }
            }
        }

        public int Offset
        {
            get
            {
                return m_Offset;
            }
            set
            {
                if (m_Offset != value)
                {
                    m_Offset = value;
                    if (m_Init)
                        Refresh();
                }
            }
        }
        public int Sources
        {
            get
            {
                return m_Sources;
            }
            set
            {
                if (m_Sources != value)
                {
                    m_Sources = value;
                    if (m_Init)
                        Refresh();
                }
            }
        }
        public int Outputs
        {
            get
            {
                return m_Outputs;
            }
            set
            {
                if (m_Outputs != value)
                {
                    m_Outputs = value;
                    if (m_Init)
                        Refresh();
                }
            }
        }

        byte[] m_Matrix;

        string sSources;
        string sOutputs;

        public ucAudioMatrix()
        {
            InitializeComponent();
            m_TextFont = new Font("Arial", 12);
            m_MatrixFont = new Font("Arial", 8);
            // When the lookup gives the key back unchanged, the text counts as missing and the
            // English word is used.
            sSources = Infrastructure.InfraStaticPublic.Instance.RessourceStringManagement.GetString("TIMELINE_AUDIOMATRIX_SOURCES");
            if (sSources == "TIMELINE_AUDIOMATRIX_SOURCES")
                sSources = "Sources";

            sOutputs = Infrastructure.InfraStaticPublic.Instance.RessourceStringManagement.GetString("TIMELINE_AUDIOMATRIX_OUTPUTS");
            if (sOutputs == "TIMELINE_AUDIOMATRIX_OUTPUTS")
                sOutputs = "Outputs";
        }

        internal void Init()
        {
            // More than 8 on either side switches to 14-pixel spacing and a smaller font, and
            // nothing switches it back.
            if (m_Outputs > 8 || m_Sources > 8)
            {
                OFFSET = 14;
                m_MatrixFont = new Font("Arial", 7);
            }

            // Default routing sends output j to source j+1+m_Offset and mutes it past the last
            // source; with 4 sources, 6 outputs and Offset 2 this gives 3,4,0,0,0,0.
            if (m_Matrix == null)
            {
                // m_Init is already true at this point, so the setter also calls Refresh and
                // raises PropertyChanged.
                Matrix = new byte[m_Outputs];
                for (int j = 0; j < m_Outputs; j++)
                {
                    Matrix[j] = (byte)(j + 1 + m_Offset);
                    if (Matrix[j] > m_Sources) Matrix[j] = 0;
                }
            }
            // Each column is OFFSET+4 wide, plus one for the left margin: 8 sources at spacing 20
            // give 9*24 = 216. The height for 8 outputs is 10*20+40 = 240.
            m_EffectiveWidth = (m_Sources + 1) * (OFFSET + 4);
            m_EffectiveHeight = (m_Outputs + 2) * OFFSET + m_VerticalOffset;

            using (Bitmap background = new Bitmap(this.ClientRectangle.Width, this.ClientRectangle.Height))
            {
                this.DrawToBitmap(background, this.ClientRectangle);
                m_ThisBackColor = background.GetPixel(0, 0);
            }
        }

        private void Render(Graphics _f)
        {
            try
            {
                int myEffeW = m_EffectiveWidth;
                int myEffeH = m_EffectiveHeight - m_VerticalOffset;
                int myVertical = 40;

                // With the 14-pixel spacing the vertical lines run one row lower.
                if (OFFSET == 14) myEffeH += 14;

                Bitmap myBitMap = new Bitmap(this.Width, this.Height);
                using (Graphics myBMap = Graphics.FromImage(myBitMap))
                {
                    myBMap.Clear(m_ThisBackColor);
                    myBMap.DrawString(sSources, m_TextFont, Brushes.White, OFFSET, 2);
                    SizeF sizeF;
                    using (StringFormat verticalFormat = new StringFormat(StringFormatFlags.DirectionVertical))
                    {
                        // The measured height of the vertical Outputs label is used at the end to
                        // make the control tall enough.
                        sizeF = myBMap.MeasureString(sOutputs, m_TextFont, int.MaxValue, verticalFormat);
                        myBMap.DrawString(sOutputs, m_TextFont, Brushes.White, myEffeW + 25, myVertical, verticalFormat);
                    }

                    for (int i = 0; i < m_Sources; i++)
                    {
                        // Labels A10 and above are two digits wide, so they move 2 more pixels
                        // left to stay centred on their line.
                        if (i < 9)
                            myBMap.DrawString("A" + (i + 1), m_MatrixFont, Brushes.White, (OFFSET + 4) * (i + 1) - 3, m_VerticalOffset - 15);
                        else
                            myBMap.DrawString("A" + (i + 1), m_MatrixFont, Brushes.White, (OFFSET + 4) * (i + 1) - 5, m_VerticalOffset - 15);
                        myBMap.DrawLine(Pens.Black, (OFFSET + 4) * (i + 1), m_VerticalOffset, (OFFSET + 4) * (i + 1), myEffeH);
                    }
                    for (int j = 0; j < m_Outputs; j++)
                    {
                        myBMap.DrawString("A" + (j + 1 + m_Offset), m_MatrixFont, Brushes.White, myEffeW + 5, m_VerticalOffset + OFFSET * (j + 1) - 8);
                        myBMap.DrawLine(Pens.Black, OFFSET, m_VerticalOffset + OFFSET * (j + 1), myEffeW, m_VerticalOffset + OFFSET * (j + 1));
                    }
                    int diam = 10; //ellipsis diameter
                    for (int i = 0; i < m_Outputs; i++)
                    {
                        // Stops early when Matrix holds fewer entries than there are outputs, for
                        // example when Matrix was set before Outputs grew.
                        if (i >= Matrix.Length)
                            break;
                        // A source number n puts the dot on vertical line n, the same line the
                        // source label sits on.
                        int x = (OFFSET + 4) * Matrix[i];
                        int y = m_VerticalOffset + OFFSET * (i + 1);
                        if (Matrix[i] == 0)
                            myBMap.DrawString("mute -> A" + (i + 1 + m_Offset), m_MatrixFont, Brushes.White, myEffeW + 50, y - 8);
                        else
                        {
                            myBMap.FillEllipse(Brushes.White, x - (diam / 2), y - (diam / 2), diam, diam);
                            myBMap.DrawString("A" + Matrix[i] + "   -> A" + (i + 1 + m_Offset), m_MatrixFont, Brushes.White, myEffeW + 50, y - 8);
                        }
                    }
                    _f.DrawImage(myBitMap, 0, 0);
                    myBitMap.Dispose();

                    // Height becomes the larger of the grid height and the label height plus 40.
                    // It stays unset while m_EffectiveHeight is 0, so a later render tries again.
                    if (!m_heightSet)
                    {
                        int eHeight = m_EffectiveHeight;
                        if ((int)sizeF.Height + myVertical > m_EffectiveHeight)
                            eHeight = (int)sizeF.Height + myVertical;
                        this.Height = eHeight;
                        if (m_EffectiveHeight != 0)
                        {
                            m_heightSet = true;
                        }
                    }
                    Thread.Sleep(10);
                }
            }
            catch (Exception)
            {
            }
        }

        private void AudioMatrix_Paint(object sender, PaintEventArgs e)
        {
            if (!m_Init)
            {
                m_Init = true;
                Init();
            }
            else
                Render(e.Graphics);
        }

        public void AudioMatrix_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Adding 10 before dividing picks the nearest grid line. At spacing 20, X=50 gives
                // 60/24 = 2 (the line at 48), and Y=79 gives (79+10-40)/20-1 = 1 (the row at 80).
                int x = (e.X + 10) / (OFFSET + 4);
                int y = (e.Y + 10 - m_VerticalOffset) / OFFSET - 1;
                // Clicks in the margins or beyond the last source or output do nothing.
                if (x > 0 && x <= m_Sources && y >= 0 && y < m_Outputs)
                {
                    // Clicking the source an output already uses mutes that output; any other
                    // source reroutes it.
                    if (Matrix[y] == x)
                        Matrix[y] = 0;
                    else
                        Matrix[y] = (byte)x;
                    // Redraws straight away through CreateGraphics rather than waiting for the
                    // next Paint.
                    using (Graphics g = CreateGraphics())
                        Render(g);
                    OnPropertyChanged("Matrix");
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
