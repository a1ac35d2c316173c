namespace SFCManager
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.label9 = new System.Windows.Forms.Label();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.button2 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.setSelectErrCodeDlg = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.setInputStationEnable = new System.Windows.Forms.CheckBox();
            this.setCheckStationEnable = new System.Windows.Forms.CheckBox();
            this.setFactory = new System.Windows.Forms.ComboBox();
            this.setSFCEnable = new System.Windows.Forms.CheckBox();
            this.setLineNo = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.setModelNo = new System.Windows.Forms.TextBox();
            this.setTable = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.setVersion = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.setMachineNo = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.setStation = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.setProduct = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.setAutoGetModelNoLineNo = new System.Windows.Forms.CheckBox();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.m_List = new System.Windows.Forms.ListView();
            this.tabCtrl = new System.Windows.Forms.TabControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.AddSubBarcode = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.button3 = new System.Windows.Forms.Button();
            this.tabPage2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabCtrl.SuspendLayout();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Gray;
            this.label9.Location = new System.Drawing.Point(920, 440);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(26, 12);
            this.label9.TabIndex = 2;
            this.label9.Text = "v1.5";
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "SFC Manager";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnClickSystemTray);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.button2);
            this.tabPage2.Controls.Add(this.groupBox1);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(926, 414);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Setting";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button2.Location = new System.Drawing.Point(0, 386);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(109, 28);
            this.button2.TabIndex = 1;
            this.button2.Text = "Save columns width";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.OnBtnSaveColumnsWidth);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.setSelectErrCodeDlg);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.setInputStationEnable);
            this.groupBox1.Controls.Add(this.setCheckStationEnable);
            this.groupBox1.Controls.Add(this.setFactory);
            this.groupBox1.Controls.Add(this.setSFCEnable);
            this.groupBox1.Controls.Add(this.setLineNo);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.setModelNo);
            this.groupBox1.Controls.Add(this.setTable);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.setVersion);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.setMachineNo);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.setStation);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.setProduct);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Location = new System.Drawing.Point(23, 20);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(884, 360);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.label4.Location = new System.Drawing.Point(21, 175);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(55, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "Model No.";
            // 
            // setSelectErrCodeDlg
            // 
            this.setSelectErrCodeDlg.AutoSize = true;
            this.setSelectErrCodeDlg.Location = new System.Drawing.Point(86, 331);
            this.setSelectErrCodeDlg.Name = "setSelectErrCodeDlg";
            this.setSelectErrCodeDlg.Size = new System.Drawing.Size(141, 16);
            this.setSelectErrCodeDlg.TabIndex = 5;
            this.setSelectErrCodeDlg.Text = "Select Error Code Dialog";
            this.setSelectErrCodeDlg.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.Location = new System.Drawing.Point(777, 278);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(92, 69);
            this.button1.TabIndex = 4;
            this.button1.Text = "Apply";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.OnSFC_BtnApply);
            // 
            // setInputStationEnable
            // 
            this.setInputStationEnable.AutoSize = true;
            this.setInputStationEnable.Location = new System.Drawing.Point(86, 25);
            this.setInputStationEnable.Name = "setInputStationEnable";
            this.setInputStationEnable.Size = new System.Drawing.Size(84, 16);
            this.setInputStationEnable.TabIndex = 2;
            this.setInputStationEnable.Text = "Input Station";
            this.setInputStationEnable.UseVisualStyleBackColor = true;
            // 
            // setCheckStationEnable
            // 
            this.setCheckStationEnable.AutoSize = true;
            this.setCheckStationEnable.Location = new System.Drawing.Point(86, 50);
            this.setCheckStationEnable.Name = "setCheckStationEnable";
            this.setCheckStationEnable.Size = new System.Drawing.Size(111, 16);
            this.setCheckStationEnable.TabIndex = 2;
            this.setCheckStationEnable.Text = "Check Station Pass";
            this.setCheckStationEnable.UseVisualStyleBackColor = true;
            // 
            // setFactory
            // 
            this.setFactory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.setFactory.FormattingEnabled = true;
            this.setFactory.Location = new System.Drawing.Point(86, 76);
            this.setFactory.Name = "setFactory";
            this.setFactory.Size = new System.Drawing.Size(223, 20);
            this.setFactory.TabIndex = 3;
            // 
            // setSFCEnable
            // 
            this.setSFCEnable.AutoSize = true;
            this.setSFCEnable.BackColor = System.Drawing.Color.White;
            this.setSFCEnable.Location = new System.Drawing.Point(86, 0);
            this.setSFCEnable.Name = "setSFCEnable";
            this.setSFCEnable.Size = new System.Drawing.Size(79, 16);
            this.setSFCEnable.TabIndex = 2;
            this.setSFCEnable.Text = "SFC Enable";
            this.setSFCEnable.UseVisualStyleBackColor = false;
            // 
            // setLineNo
            // 
            this.setLineNo.Location = new System.Drawing.Point(86, 202);
            this.setLineNo.Name = "setLineNo";
            this.setLineNo.Size = new System.Drawing.Size(223, 22);
            this.setLineNo.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.label5.Location = new System.Drawing.Point(30, 207);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(46, 12);
            this.label5.TabIndex = 0;
            this.label5.Text = "Line No.";
            // 
            // setModelNo
            // 
            this.setModelNo.Location = new System.Drawing.Point(86, 170);
            this.setModelNo.Name = "setModelNo";
            this.setModelNo.Size = new System.Drawing.Size(223, 22);
            this.setModelNo.TabIndex = 1;
            // 
            // setTable
            // 
            this.setTable.Location = new System.Drawing.Point(86, 138);
            this.setTable.Name = "setTable";
            this.setTable.Size = new System.Drawing.Size(223, 22);
            this.setTable.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(45, 143);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(31, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "Table";
            // 
            // setVersion
            // 
            this.setVersion.Location = new System.Drawing.Point(86, 298);
            this.setVersion.Name = "setVersion";
            this.setVersion.Size = new System.Drawing.Size(223, 22);
            this.setVersion.TabIndex = 1;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(39, 303);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 12);
            this.label8.TabIndex = 0;
            this.label8.Text = "Version";
            // 
            // setMachineNo
            // 
            this.setMachineNo.Location = new System.Drawing.Point(86, 266);
            this.setMachineNo.Name = "setMachineNo";
            this.setMachineNo.Size = new System.Drawing.Size(223, 22);
            this.setMachineNo.TabIndex = 1;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(11, 271);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 0;
            this.label6.Text = "Machine No.";
            // 
            // setStation
            // 
            this.setStation.Location = new System.Drawing.Point(86, 234);
            this.setStation.Name = "setStation";
            this.setStation.Size = new System.Drawing.Size(223, 22);
            this.setStation.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(39, 239);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(37, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "Station";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(35, 80);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(40, 12);
            this.label7.TabIndex = 0;
            this.label7.Text = "Factory";
            // 
            // setProduct
            // 
            this.setProduct.Location = new System.Drawing.Point(86, 106);
            this.setProduct.Name = "setProduct";
            this.setProduct.Size = new System.Drawing.Size(223, 22);
            this.setProduct.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(35, 111);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "Product";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panel1.Controls.Add(this.setAutoGetModelNoLineNo);
            this.panel1.Location = new System.Drawing.Point(1, 164);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(385, 66);
            this.panel1.TabIndex = 7;
            // 
            // setAutoGetModelNoLineNo
            // 
            this.setAutoGetModelNoLineNo.AutoSize = true;
            this.setAutoGetModelNoLineNo.Location = new System.Drawing.Point(326, 25);
            this.setAutoGetModelNoLineNo.Name = "setAutoGetModelNoLineNo";
            this.setAutoGetModelNoLineNo.Size = new System.Drawing.Size(47, 16);
            this.setAutoGetModelNoLineNo.TabIndex = 6;
            this.setAutoGetModelNoLineNo.Text = "Auto";
            this.setAutoGetModelNoLineNo.UseVisualStyleBackColor = true;
            this.setAutoGetModelNoLineNo.CheckedChanged += new System.EventHandler(this.OnAutoGetModelNoLineNo);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.m_List);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(926, 414);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Message";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // m_List
            // 
            this.m_List.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_List.Location = new System.Drawing.Point(0, 0);
            this.m_List.MultiSelect = false;
            this.m_List.Name = "m_List";
            this.m_List.Size = new System.Drawing.Size(926, 414);
            this.m_List.TabIndex = 0;
            this.m_List.UseCompatibleStateImageBehavior = false;
            // 
            // tabCtrl
            // 
            this.tabCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tabCtrl.Controls.Add(this.tabPage1);
            this.tabCtrl.Controls.Add(this.tabPage2);
            this.tabCtrl.Controls.Add(this.tabPage3);
            this.tabCtrl.Location = new System.Drawing.Point(12, 1);
            this.tabCtrl.Multiline = true;
            this.tabCtrl.Name = "tabCtrl";
            this.tabCtrl.SelectedIndex = 0;
            this.tabCtrl.Size = new System.Drawing.Size(934, 440);
            this.tabCtrl.TabIndex = 1;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.AddSubBarcode);
            this.tabPage3.Controls.Add(this.dataGridView1);
            this.tabPage3.Controls.Add(this.groupBox2);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(926, 414);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Test Item";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // AddSubBarcode
            // 
            this.AddSubBarcode.Location = new System.Drawing.Point(352, 74);
            this.AddSubBarcode.Name = "AddSubBarcode";
            this.AddSubBarcode.Size = new System.Drawing.Size(117, 26);
            this.AddSubBarcode.TabIndex = 6;
            this.AddSubBarcode.Text = "Add SubBarcode";
            this.AddSubBarcode.UseVisualStyleBackColor = true;
            this.AddSubBarcode.Click += new System.EventHandler(this.AddSubBarcode_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(28, 47);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 24;
            this.dataGridView1.Size = new System.Drawing.Size(266, 317);
            this.dataGridView1.TabIndex = 4;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox2.Controls.Add(this.button3);
            this.groupBox2.Location = new System.Drawing.Point(14, 16);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(298, 392);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Upload Data";
            // 
            // button3
            // 
            this.button3.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.button3.Location = new System.Drawing.Point(107, 358);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(93, 24);
            this.button3.TabIndex = 0;
            this.button3.Text = "Save";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.OnBtnSave_TestResultParam);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(958, 453);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.tabCtrl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form1";
            this.Text = "SFC Manager";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Shown += new System.EventHandler(this.OnShown);
            this.Resize += new System.EventHandler(this.OnResize);
            this.tabPage2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabCtrl.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.CheckBox setInputStationEnable;
        private System.Windows.Forms.CheckBox setCheckStationEnable;
        private System.Windows.Forms.ComboBox setFactory;
        private System.Windows.Forms.CheckBox setSFCEnable;
        private System.Windows.Forms.TextBox setLineNo;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox setModelNo;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox setTable;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox setVersion;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox setMachineNo;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox setStation;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox setProduct;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.ListView m_List;
        private System.Windows.Forms.TabControl tabCtrl;
        private System.Windows.Forms.CheckBox setSelectErrCodeDlg;
        private System.Windows.Forms.CheckBox setAutoGetModelNoLineNo;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button AddSubBarcode;
    }
}
