namespace SFCManager
{
    partial class SelectErrorCode
    {
        private void InitializeComponent()
        {
            this.listErrorCode = new System.Windows.Forms.ListView();
            this.columnCode = new System.Windows.Forms.ColumnHeader();
            this.columnDesc = new System.Windows.Forms.ColumnHeader();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listErrorCode
            // 
            this.listErrorCode.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.listErrorCode.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnCode,
            this.columnDesc});
            this.listErrorCode.FullRowSelect = true;
            this.listErrorCode.HideSelection = false;
            this.listErrorCode.Location = new System.Drawing.Point(12, 12);
            this.listErrorCode.MultiSelect = false;
            this.listErrorCode.Name = "listErrorCode";
            this.listErrorCode.Size = new System.Drawing.Size(360, 300);
            this.listErrorCode.TabIndex = 0;
            this.listErrorCode.UseCompatibleStateImageBehavior = false;
            this.listErrorCode.View = System.Windows.Forms.View.Details;
            this.listErrorCode.DoubleClick += new System.EventHandler(this.OnBtnOK);
            // 
            // columnCode
            // 
            this.columnCode.Text = "Error Code";
            this.columnCode.Width = 90;
            // 
            // columnDesc
            // 
            this.columnDesc.Text = "Description";
            this.columnDesc.Width = 250;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(282, 322);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 28);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.OnBtnOK);
            // 
            // SelectErrorCode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 361);
            this.Controls.Add(this.listErrorCode);
            this.Controls.Add(this.btnOK);
            this.Name = "SelectErrorCode";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Select Error Code";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SelectErrorCode_FormClosing);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ListView listErrorCode;
        private System.Windows.Forms.ColumnHeader columnCode;
        private System.Windows.Forms.ColumnHeader columnDesc;
        private System.Windows.Forms.Button btnOK;
    }
}
