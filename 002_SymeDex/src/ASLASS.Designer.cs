namespace SymeDex
{
    partial class ASLASS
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
            this.components = new System.ComponentModel.Container();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lblASLAAS = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(275, 12);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(239, 40);
            this.btnUpdate.TabIndex = 0;
            this.btnUpdate.Text = "Update ASLAAS";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // webBrowser1
            // 
            this.webBrowser1.Location = new System.Drawing.Point(12, 73);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.ScriptErrorsSuppressed = true;
            this.webBrowser1.Size = new System.Drawing.Size(1092, 482);
            this.webBrowser1.TabIndex = 1;
            this.webBrowser1.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted);
            // 
            // lblASLAAS
            // 
            this.lblASLAAS.AutoSize = true;
            this.lblASLAAS.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblASLAAS.ForeColor = System.Drawing.Color.Green;
            this.lblASLAAS.Location = new System.Drawing.Point(12, 25);
            this.lblASLAAS.Name = "lblASLAAS";
            this.lblASLAAS.Size = new System.Drawing.Size(184, 14);
            this.lblASLAAS.TabIndex = 2;
            this.lblASLAAS.Text = "Pending Accounts to Update";
            // 
            // ASLASS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1116, 567);
            this.Controls.Add(this.lblASLAAS);
            this.Controls.Add(this.webBrowser1);
            this.Controls.Add(this.btnUpdate);
            this.Name = "ASLASS";
            this.Text = "ASLAAS";
            this.Load += new System.EventHandler(this.ASLASS_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label lblASLAAS;
    }
}
