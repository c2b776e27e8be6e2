namespace TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls
{
    using System.ComponentModel;
    using System.Drawing;

    public partial class ucAudioMatrix
    { 
        #region INotifyPropertyChanged Members
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // AudioMatrix
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Name = "ucAudioMatrix";
            this.Size = new System.Drawing.Size(241, 163);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.AudioMatrix_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AudioMatrix_MouseDown);
            this.ResumeLayout(false);
        }

        #endregion

    }
}
