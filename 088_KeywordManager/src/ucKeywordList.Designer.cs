namespace KeywordManager
{
    partial class ucKeywordList
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private  System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			try
			{
				ResetSearchValue(true);
				ResetSelected(false);
				System.Windows.Forms.Application.RemoveMessageFilter(this);
			}
			catch (System.Exception e)
			{
				Log.CLog.Log.AddException(m_LogType, e);
			}
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
        
		#region Component Designer generated code
		private LorviDor.IpdScrollBar.IpdHScrollBar hScroll;
		
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.hScroll = new LorviDor.IpdScrollBar.IpdHScrollBar();
			this.SuspendLayout();
			// 
			// hScroll
			// 
			this.hScroll.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.hScroll.Location = new System.Drawing.Point(0, 458);
			this.hScroll.Name = "hScroll";
			this.hScroll.Size = new System.Drawing.Size(710, 17);
			this.hScroll.TabIndex = 0;
			// 
			// ucKeywordList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.hScroll);
			this.Name = "ucKeywordList";
			this.Size = new System.Drawing.Size(710, 475);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
