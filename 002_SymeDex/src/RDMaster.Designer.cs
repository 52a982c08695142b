namespace SymeDex
{
    partial class RDMaster
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnAccountSearch = new System.Windows.Forms.Button();
            this.btnSettings = new System.Windows.Forms.Button();
            this.btnAslaas = new System.Windows.Forms.Button();
            this.btnPrintSlip = new System.Windows.Forms.Button();
            this.btnPrintSlips = new System.Windows.Forms.Button();
            this.btnBlankSlip = new System.Windows.Forms.Button();
            this.btnBlankSlipNoCF = new System.Windows.Forms.Button();
            this.lblBankRef = new System.Windows.Forms.Label();
            this.txtBankRef = new System.Windows.Forms.TextBox();
            this.grpAgent = new System.Windows.Forms.GroupBox();
            this.lblAgentName = new System.Windows.Forms.Label();
            this.txtAgentName = new System.Windows.Forms.TextBox();
            this.lblDopId = new System.Windows.Forms.Label();
            this.txtDopId = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.btnSaveAgent = new System.Windows.Forms.Button();
            this.grpAgent.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnAccountSearch
            // 
            this.btnAccountSearch.Location = new System.Drawing.Point(12, 12);
            this.btnAccountSearch.Name = "btnAccountSearch";
            this.btnAccountSearch.Size = new System.Drawing.Size(160, 30);
            this.btnAccountSearch.Text = "Account Search";
            this.btnAccountSearch.UseVisualStyleBackColor = true;
            this.btnAccountSearch.Click += new System.EventHandler(this.btnAccountSearch_Click);
            // 
            // btnSettings
            // 
            this.btnSettings.Location = new System.Drawing.Point(182, 12);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(160, 30);
            this.btnSettings.Text = "Settings";
            this.btnSettings.UseVisualStyleBackColor = true;
            this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click);
            // 
            // btnAslaas
            // 
            this.btnAslaas.Location = new System.Drawing.Point(352, 12);
            this.btnAslaas.Name = "btnAslaas";
            this.btnAslaas.Size = new System.Drawing.Size(160, 30);
            this.btnAslaas.Text = "ASLAAS";
            this.btnAslaas.UseVisualStyleBackColor = true;
            this.btnAslaas.Click += new System.EventHandler(this.btnAslaas_Click);
            // 
            // btnPrintSlip
            // 
            this.btnPrintSlip.Location = new System.Drawing.Point(12, 96);
            this.btnPrintSlip.Name = "btnPrintSlip";
            this.btnPrintSlip.Size = new System.Drawing.Size(160, 30);
            this.btnPrintSlip.Text = "Print Slip";
            this.btnPrintSlip.UseVisualStyleBackColor = true;
            this.btnPrintSlip.Click += new System.EventHandler(this.btnPrintSlip_Click);
            // 
            // btnPrintSlips
            // 
            this.btnPrintSlips.Location = new System.Drawing.Point(182, 96);
            this.btnPrintSlips.Name = "btnPrintSlips";
            this.btnPrintSlips.Size = new System.Drawing.Size(160, 30);
            this.btnPrintSlips.Text = "Print Slips (3 a page)";
            this.btnPrintSlips.UseVisualStyleBackColor = true;
            this.btnPrintSlips.Click += new System.EventHandler(this.btnPrintSlips_Click);
            // 
            // btnBlankSlip
            // 
            this.btnBlankSlip.Location = new System.Drawing.Point(12, 136);
            this.btnBlankSlip.Name = "btnBlankSlip";
            this.btnBlankSlip.Size = new System.Drawing.Size(160, 30);
            this.btnBlankSlip.Text = "Blank Slip";
            this.btnBlankSlip.UseVisualStyleBackColor = true;
            this.btnBlankSlip.Click += new System.EventHandler(this.btnBlankSlip_Click);
            // 
            // btnBlankSlipNoCF
            // 
            this.btnBlankSlipNoCF.Location = new System.Drawing.Point(182, 136);
            this.btnBlankSlipNoCF.Name = "btnBlankSlipNoCF";
            this.btnBlankSlipNoCF.Size = new System.Drawing.Size(160, 30);
            this.btnBlankSlipNoCF.Text = "Blank Slip without Counterfoil";
            this.btnBlankSlipNoCF.UseVisualStyleBackColor = true;
            this.btnBlankSlipNoCF.Click += new System.EventHandler(this.btnBlankSlipNoCF_Click);
            // 
            // lblBankRef
            // 
            this.lblBankRef.AutoSize = true;
            this.lblBankRef.Location = new System.Drawing.Point(12, 62);
            this.lblBankRef.Name = "lblBankRef";
            this.lblBankRef.Text = "Bank Reference (comma-separated for several)";
            // 
            // txtBankRef
            // 
            this.txtBankRef.Location = new System.Drawing.Point(260, 59);
            this.txtBankRef.Name = "txtBankRef";
            this.txtBankRef.Size = new System.Drawing.Size(252, 20);
            // 
            // grpAgent
            // 
            this.grpAgent.Controls.Add(this.lblAgentName);
            this.grpAgent.Controls.Add(this.txtAgentName);
            this.grpAgent.Controls.Add(this.lblDopId);
            this.grpAgent.Controls.Add(this.txtDopId);
            this.grpAgent.Controls.Add(this.lblPassword);
            this.grpAgent.Controls.Add(this.txtPassword);
            this.grpAgent.Controls.Add(this.btnSaveAgent);
            this.grpAgent.Location = new System.Drawing.Point(12, 180);
            this.grpAgent.Name = "grpAgent";
            this.grpAgent.Size = new System.Drawing.Size(500, 140);
            this.grpAgent.Text = "First run: enter the Agent Details";
            this.grpAgent.Visible = false;
            // 
            // lblAgentName
            // 
            this.lblAgentName.AutoSize = true;
            this.lblAgentName.Location = new System.Drawing.Point(10, 23);
            this.lblAgentName.Name = "lblAgentName";
            this.lblAgentName.Text = "Agent Name";
            // 
            // txtAgentName
            // 
            this.txtAgentName.Location = new System.Drawing.Point(120, 20);
            this.txtAgentName.Name = "txtAgentName";
            this.txtAgentName.Size = new System.Drawing.Size(236, 20);
            // 
            // lblDopId
            // 
            this.lblDopId.AutoSize = true;
            this.lblDopId.Location = new System.Drawing.Point(10, 51);
            this.lblDopId.Name = "lblDopId";
            this.lblDopId.Text = "DOP ID";
            // 
            // txtDopId
            // 
            this.txtDopId.Location = new System.Drawing.Point(120, 48);
            this.txtDopId.Name = "txtDopId";
            this.txtDopId.Size = new System.Drawing.Size(236, 20);
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(10, 79);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Text = "Password";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(120, 76);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(236, 20);
            this.txtPassword.UseSystemPasswordChar = true;
            // 
            // btnSaveAgent
            // 
            this.btnSaveAgent.Location = new System.Drawing.Point(120, 104);
            this.btnSaveAgent.Name = "btnSaveAgent";
            this.btnSaveAgent.Size = new System.Drawing.Size(160, 30);
            this.btnSaveAgent.Text = "Save Agent Details";
            this.btnSaveAgent.UseVisualStyleBackColor = true;
            this.btnSaveAgent.Click += new System.EventHandler(this.btnSaveAgent_Click);
            // 
            // RDMaster
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(524, 332);
            this.Controls.Add(this.btnAccountSearch);
            this.Controls.Add(this.btnSettings);
            this.Controls.Add(this.btnAslaas);
            this.Controls.Add(this.btnPrintSlip);
            this.Controls.Add(this.btnPrintSlips);
            this.Controls.Add(this.btnBlankSlip);
            this.Controls.Add(this.btnBlankSlipNoCF);
            this.Controls.Add(this.lblBankRef);
            this.Controls.Add(this.txtBankRef);
            this.Controls.Add(this.grpAgent);
            this.Name = "RDMaster";
            this.Text = "SymeDex";
            this.Load += new System.EventHandler(this.RDMaster_Load);
            this.grpAgent.ResumeLayout(false);
            this.grpAgent.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnAccountSearch;
        private System.Windows.Forms.Button btnSettings;
        private System.Windows.Forms.Button btnAslaas;
        private System.Windows.Forms.Button btnPrintSlip;
        private System.Windows.Forms.Button btnPrintSlips;
        private System.Windows.Forms.Button btnBlankSlip;
        private System.Windows.Forms.Button btnBlankSlipNoCF;
        private System.Windows.Forms.Button btnSaveAgent;
        private System.Windows.Forms.Label lblBankRef;
        private System.Windows.Forms.TextBox txtBankRef;
        private System.Windows.Forms.GroupBox grpAgent;
        private System.Windows.Forms.Label lblAgentName;
        private System.Windows.Forms.TextBox txtAgentName;
        private System.Windows.Forms.Label lblDopId;
        private System.Windows.Forms.TextBox txtDopId;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
    }
}
