namespace SymeDex
{
    partial class UserList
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserList));
            this.grdFull = new System.Windows.Forms.DataGridView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkIncludeOld = new System.Windows.Forms.CheckBox();
            this.rdNew = new System.Windows.Forms.RadioButton();
            this.rdComplete = new System.Windows.Forms.RadioButton();
            this.chkPending = new System.Windows.Forms.CheckBox();
            this.rdSecond = new System.Windows.Forms.RadioButton();
            this.rdFirst = new System.Windows.Forms.RadioButton();
            this.btnSearch = new System.Windows.Forms.Button();
            this.rd60 = new System.Windows.Forms.RadioButton();
            this.rd59 = new System.Windows.Forms.RadioButton();
            this.rdAll = new System.Windows.Forms.RadioButton();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.btnPrint = new System.Windows.Forms.Button();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.TxtSearch = new System.Windows.Forms.TextBox();
            this.rdID = new System.Windows.Forms.RadioButton();
            this.rdAccountNumber = new System.Windows.Forms.RadioButton();
            this.rdName = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnSearchPending = new System.Windows.Forms.Button();
            this.cmbPending = new System.Windows.Forms.ComboBox();
            this.lblCount = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.chkWithoutAslass = new System.Windows.Forms.CheckBox();
            this.chkWithAslass = new System.Windows.Forms.CheckBox();
            this.btnAsLass = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grdFull)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // grdFull
            // 
            this.grdFull.AllowUserToAddRows = false;
            this.grdFull.AllowUserToDeleteRows = false;
            this.grdFull.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grdFull.ColumnHeadersHeight = 50;
            this.grdFull.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.grdFull.Location = new System.Drawing.Point(12, 38);
            this.grdFull.Name = "grdFull";
            this.grdFull.ReadOnly = true;
            this.grdFull.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.grdFull.ShowCellErrors = false;
            this.grdFull.ShowCellToolTips = false;
            this.grdFull.ShowEditingIcon = false;
            this.grdFull.ShowRowErrors = false;
            this.grdFull.Size = new System.Drawing.Size(820, 546);
            this.grdFull.TabIndex = 0;
            this.grdFull.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdFull_CellEndEdit);
            this.grdFull.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.grdFull_DataBindingComplete);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkIncludeOld);
            this.groupBox1.Controls.Add(this.rdNew);
            this.groupBox1.Controls.Add(this.rdComplete);
            this.groupBox1.Controls.Add(this.chkPending);
            this.groupBox1.Controls.Add(this.rdSecond);
            this.groupBox1.Controls.Add(this.rdFirst);
            this.groupBox1.Controls.Add(this.btnSearch);
            this.groupBox1.Controls.Add(this.rd60);
            this.groupBox1.Controls.Add(this.rd59);
            this.groupBox1.Controls.Add(this.rdAll);
            this.groupBox1.Location = new System.Drawing.Point(838, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(262, 152);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Search";
            // 
            // chkIncludeOld
            // 
            this.chkIncludeOld.AutoSize = true;
            this.chkIncludeOld.Location = new System.Drawing.Point(17, 114);
            this.chkIncludeOld.Name = "chkIncludeOld";
            this.chkIncludeOld.Size = new System.Drawing.Size(127, 17);
            this.chkIncludeOld.TabIndex = 11;
            this.chkIncludeOld.Text = "Include Old accounts";
            this.chkIncludeOld.UseVisualStyleBackColor = true;
            // 
            // rdNew
            // 
            this.rdNew.AutoSize = true;
            this.rdNew.Location = new System.Drawing.Point(90, 45);
            this.rdNew.Name = "rdNew";
            this.rdNew.Size = new System.Drawing.Size(47, 17);
            this.rdNew.TabIndex = 10;
            this.rdNew.Text = "New";
            this.rdNew.UseVisualStyleBackColor = true;
            // 
            // rdComplete
            // 
            this.rdComplete.AutoSize = true;
            this.rdComplete.Location = new System.Drawing.Point(6, 45);
            this.rdComplete.Name = "rdComplete";
            this.rdComplete.Size = new System.Drawing.Size(75, 17);
            this.rdComplete.TabIndex = 9;
            this.rdComplete.Text = "Completed";
            this.rdComplete.UseVisualStyleBackColor = true;
            // 
            // chkPending
            // 
            this.chkPending.AutoSize = true;
            this.chkPending.Location = new System.Drawing.Point(7, 82);
            this.chkPending.Name = "chkPending";
            this.chkPending.Size = new System.Drawing.Size(65, 17);
            this.chkPending.TabIndex = 8;
            this.chkPending.Text = "Pending";
            this.chkPending.UseVisualStyleBackColor = true;
            // 
            // rdSecond
            // 
            this.rdSecond.AutoSize = true;
            this.rdSecond.Location = new System.Drawing.Point(167, 82);
            this.rdSecond.Name = "rdSecond";
            this.rdSecond.Size = new System.Drawing.Size(84, 17);
            this.rdSecond.TabIndex = 7;
            this.rdSecond.Text = "Second Half";
            this.rdSecond.UseVisualStyleBackColor = true;
            // 
            // rdFirst
            // 
            this.rdFirst.AutoSize = true;
            this.rdFirst.Location = new System.Drawing.Point(89, 82);
            this.rdFirst.Name = "rdFirst";
            this.rdFirst.Size = new System.Drawing.Size(66, 17);
            this.rdFirst.TabIndex = 6;
            this.rdFirst.Text = "First Half";
            this.rdFirst.UseVisualStyleBackColor = true;
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(150, 109);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(93, 24);
            this.btnSearch.TabIndex = 5;
            this.btnSearch.Text = "Search";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.BtnSearch_Click);
            // 
            // rd60
            // 
            this.rd60.AutoSize = true;
            this.rd60.Location = new System.Drawing.Point(150, 19);
            this.rd60.Name = "rd60";
            this.rd60.Size = new System.Drawing.Size(95, 17);
            this.rd60.TabIndex = 2;
            this.rd60.Text = "60 Installments";
            this.rd60.UseVisualStyleBackColor = true;
            // 
            // rd59
            // 
            this.rd59.AutoSize = true;
            this.rd59.Location = new System.Drawing.Point(49, 19);
            this.rd59.Name = "rd59";
            this.rd59.Size = new System.Drawing.Size(95, 17);
            this.rd59.TabIndex = 1;
            this.rd59.Text = "59 Installments";
            this.rd59.UseVisualStyleBackColor = true;
            // 
            // rdAll
            // 
            this.rdAll.AutoSize = true;
            this.rdAll.Checked = true;
            this.rdAll.Location = new System.Drawing.Point(7, 20);
            this.rdAll.Name = "rdAll";
            this.rdAll.Size = new System.Drawing.Size(36, 17);
            this.rdAll.TabIndex = 0;
            this.rdAll.TabStop = true;
            this.rdAll.Text = "All";
            this.rdAll.UseVisualStyleBackColor = true;
            // 
            // printDocument1
            // 
            this.printDocument1.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.PrintDocument1_BeginPrint);
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.PrintDocument1_PrintPage);
            // 
            // btnPrint
            // 
            this.btnPrint.FlatAppearance.BorderSize = 0;
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.Image = global::SymeDex.Properties.Resources.print_icon;
            this.btnPrint.Location = new System.Drawing.Point(748, 4);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(72, 28);
            this.btnPrint.TabIndex = 2;
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.BtnPrint_Click);
            // 
            // printPreviewDialog1
            // 
            this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog1.Document = this.printDocument1;
            this.printPreviewDialog1.Enabled = true;
            this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printPreviewDialog1.Visible = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.TxtSearch);
            this.groupBox2.Controls.Add(this.rdID);
            this.groupBox2.Controls.Add(this.rdAccountNumber);
            this.groupBox2.Controls.Add(this.rdName);
            this.groupBox2.Location = new System.Drawing.Point(838, 286);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(262, 86);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Search";
            // 
            // TxtSearch
            // 
            this.TxtSearch.Location = new System.Drawing.Point(5, 44);
            this.TxtSearch.Name = "TxtSearch";
            this.TxtSearch.Size = new System.Drawing.Size(251, 20);
            this.TxtSearch.TabIndex = 6;
            this.TxtSearch.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TxtSearch_KeyUp);
            // 
            // rdID
            // 
            this.rdID.AutoSize = true;
            this.rdID.Checked = true;
            this.rdID.Location = new System.Drawing.Point(165, 20);
            this.rdID.Name = "rdID";
            this.rdID.Size = new System.Drawing.Size(75, 17);
            this.rdID.TabIndex = 2;
            this.rdID.TabStop = true;
            this.rdID.Text = "ShortCode";
            this.rdID.UseVisualStyleBackColor = true;
            // 
            // rdAccountNumber
            // 
            this.rdAccountNumber.AutoSize = true;
            this.rdAccountNumber.Location = new System.Drawing.Point(60, 20);
            this.rdAccountNumber.Name = "rdAccountNumber";
            this.rdAccountNumber.Size = new System.Drawing.Size(105, 17);
            this.rdAccountNumber.TabIndex = 1;
            this.rdAccountNumber.Text = "Account Number";
            this.rdAccountNumber.UseVisualStyleBackColor = true;
            // 
            // rdName
            // 
            this.rdName.AutoSize = true;
            this.rdName.Location = new System.Drawing.Point(7, 20);
            this.rdName.Name = "rdName";
            this.rdName.Size = new System.Drawing.Size(53, 17);
            this.rdName.TabIndex = 0;
            this.rdName.Text = "Name";
            this.rdName.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btnSearchPending);
            this.groupBox3.Controls.Add(this.cmbPending);
            this.groupBox3.Location = new System.Drawing.Point(843, 170);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(262, 86);
            this.groupBox3.TabIndex = 7;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Search";
            // 
            // btnSearchPending
            // 
            this.btnSearchPending.Location = new System.Drawing.Point(134, 19);
            this.btnSearchPending.Name = "btnSearchPending";
            this.btnSearchPending.Size = new System.Drawing.Size(93, 24);
            this.btnSearchPending.TabIndex = 6;
            this.btnSearchPending.Text = "Search";
            this.btnSearchPending.UseVisualStyleBackColor = true;
            this.btnSearchPending.Click += new System.EventHandler(this.btnSearchPending_Click);
            // 
            // cmbPending
            // 
            this.cmbPending.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPending.FormattingEnabled = true;
            this.cmbPending.Items.AddRange(new object[] {
            "1 Month or More",
            "2 Months or More",
            "3 Months or More",
            "4 Months or More",
            "5 Months or More",
            "6 Months"});
            this.cmbPending.Location = new System.Drawing.Point(7, 19);
            this.cmbPending.Name = "cmbPending";
            this.cmbPending.Size = new System.Drawing.Size(121, 21);
            this.cmbPending.TabIndex = 0;
            // 
            // lblCount
            // 
            this.lblCount.AutoSize = true;
            this.lblCount.Location = new System.Drawing.Point(13, 19);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(13, 13);
            this.lblCount.TabIndex = 8;
            this.lblCount.Text = "0";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.chkWithoutAslass);
            this.groupBox4.Controls.Add(this.chkWithAslass);
            this.groupBox4.Controls.Add(this.btnAsLass);
            this.groupBox4.Location = new System.Drawing.Point(843, 388);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(256, 79);
            this.groupBox4.TabIndex = 9;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "ASLAAS";
            // 
            // chkWithoutAslass
            // 
            this.chkWithoutAslass.AutoSize = true;
            this.chkWithoutAslass.Location = new System.Drawing.Point(104, 19);
            this.chkWithoutAslass.Name = "chkWithoutAslass";
            this.chkWithoutAslass.Size = new System.Drawing.Size(107, 17);
            this.chkWithoutAslass.TabIndex = 2;
            this.chkWithoutAslass.Text = "Without ASLAAS";
            this.chkWithoutAslass.UseVisualStyleBackColor = true;
            // 
            // chkWithAslass
            // 
            this.chkWithAslass.AutoSize = true;
            this.chkWithAslass.Location = new System.Drawing.Point(6, 19);
            this.chkWithAslass.Name = "chkWithAslass";
            this.chkWithAslass.Size = new System.Drawing.Size(92, 17);
            this.chkWithAslass.TabIndex = 1;
            this.chkWithAslass.Text = "With ASLAAS";
            this.chkWithAslass.UseVisualStyleBackColor = true;
            // 
            // btnAsLass
            // 
            this.btnAsLass.Location = new System.Drawing.Point(66, 42);
            this.btnAsLass.Name = "btnAsLass";
            this.btnAsLass.Size = new System.Drawing.Size(172, 23);
            this.btnAsLass.TabIndex = 0;
            this.btnAsLass.Text = "Search";
            this.btnAsLass.UseVisualStyleBackColor = true;
            this.btnAsLass.Click += new System.EventHandler(this.btnAsLass_Click);
            // 
            // UserList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(1114, 643);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.grdFull);
            this.MinimizeBox = false;
            this.Name = "UserList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Account Search";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.UserList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdFull)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView grdFull;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rd60;
        private System.Windows.Forms.RadioButton rd59;
        private System.Windows.Forms.RadioButton rdAll;
        private System.Windows.Forms.Button btnSearch;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox TxtSearch;
        private System.Windows.Forms.RadioButton rdID;
        private System.Windows.Forms.RadioButton rdAccountNumber;
        private System.Windows.Forms.RadioButton rdName;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ComboBox cmbPending;
        private System.Windows.Forms.RadioButton rdSecond;
        private System.Windows.Forms.RadioButton rdFirst;
        private System.Windows.Forms.Button btnSearchPending;
        private System.Windows.Forms.CheckBox chkPending;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.RadioButton rdComplete;
        private System.Windows.Forms.RadioButton rdNew;
        private System.Windows.Forms.CheckBox chkIncludeOld;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.CheckBox chkWithoutAslass;
        private System.Windows.Forms.CheckBox chkWithAslass;
        private System.Windows.Forms.Button btnAsLass;
    }
}
