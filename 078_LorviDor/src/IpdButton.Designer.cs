namespace LorviDor
{
    partial class IpdButton
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Code généré par le Concepteur de composants

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // IpdButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.DoubleBuffered = true;
            this.Name = "IpdButton";
            this.Size = new System.Drawing.Size(20, 20);
            this.Enter += new System.EventHandler(this.IpdButton_Enter);
            this.LocationChanged += new System.EventHandler(this.UCbutton_LocationChanged);
            this.Click += new System.EventHandler(this.UCbutton_Click);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UCbutton_MouseDown);
            this.Leave += new System.EventHandler(this.UCbutton_Leave);
            this.Resize += new System.EventHandler(this.UCbutton_Resize);
            this.MouseEnter += new System.EventHandler(this.UCbutton_MouseEnter);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.UCbutton_KeyUp);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.UCbutton_KeyPress);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.UCbutton_Paint);
            this.MouseLeave += new System.EventHandler(this.UCbutton_MouseLeave);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.UCbutton_MouseUp);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UCbutton_KeyDown);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
