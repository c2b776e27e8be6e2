namespace Evnetro
{
   partial class CETimelines
   {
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
      /// Required method for Designer support.
      /// </summary>
      private void InitializeComponent()
      {
         this.editListDataGrid = new LorviDor.IpdDataGridView();
         ((System.ComponentModel.ISupportInitialize)(this.editListDataGrid)).BeginInit();
         this.SuspendLayout();
         // 
         // editListDataGrid
         // 
         this.editListDataGrid.AllowUserToAddRows = false;
         this.editListDataGrid.AllowUserToDeleteRows = false;
         this.editListDataGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.editListDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
         this.editListDataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
         this.editListDataGrid.Location = new System.Drawing.Point(0, 0);
         this.editListDataGrid.MultiSelect = false;
         this.editListDataGrid.Name = "editListDataGrid";
         this.editListDataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
         this.editListDataGrid.Size = new System.Drawing.Size(606, 360);
         this.editListDataGrid.TabIndex = 0;
         this.editListDataGrid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.editListDataGrid_MouseDown);
         this.editListDataGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.editListDataGrid_CellClick);
         this.editListDataGrid.MouseMove += new System.Windows.Forms.MouseEventHandler(this.editListDataGrid_MouseMove);
         // 
         // CETimelines
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.editListDataGrid);
         this.Name = "CETimelines";
         this.Size = new System.Drawing.Size(606, 360);
         this.Load += new System.EventHandler(this.CETimelines_Load);
         ((System.ComponentModel.ISupportInitialize)(this.editListDataGrid)).EndInit();
         this.ResumeLayout(false);

      }

      #endregion

      private LorviDor.IpdDataGridView editListDataGrid;
   }
}
