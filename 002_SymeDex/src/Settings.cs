/*
 * Backs a WinForms settings window. On load it copies the first agent record and the first
 * general-settings record from RDDB into the controls, and two save buttons write them back. A
 * hidden WebBrowser changes the agent's website password: each DocumentCompleted event moves
 * through the login, menu and form pages, using step and PrevPage as shared state, and CloseIt
 * resets them. Backup copies the local database file to a timestamped file and uploads it to
 * Dropbox under the agent's DOP ID, and Restore downloads that object into the Backup folder. The
 * two template check boxes are kept opposite each other, and only the default one is saved.
 */
using Dropbox.Api;
using Dropbox.Api.Files;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace SymeDex
{
    public class Settings : Form
    {
        /// <summary>
        /// Public and static, so it is shared by every Settings instance. It is set to the current
        /// time at each page the password flow handles, and set to DateTime.MinValue by CloseIt.
        /// </summary>
        public static DateTime startedTime;
        /// <summary>
        /// Set by CloseIt to the time the password flow ended, whatever the outcome.
        /// </summary>
        public static DateTime stoppedTime;

        /// <summary>
        /// Current stage of the password-change flow, 0 to 4. It moves forward only inside
        /// WebBrowser1_DocumentCompleted and returns to 0 only in CloseIt.
        /// </summary>
        private int step = 0;
        /// <summary>
        /// Not added to the form's Controls in InitializeComponent, so its pages never appear in
        /// the window. CloseIt disposes it and assigns a fresh instance.
        /// </summary>
        private WebBrowser webBrowser1 = new WebBrowser();
        /// <summary>
        /// URL of the last page the flow handled. The empty string means no page yet, and CloseIt
        /// restores it.
        /// </summary>
        private string PrevPage = "";

        /// <summary>
        /// Holds timer1, which InitializeComponent creates with this container, and is disposed in
        /// Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private GroupBox groupBox1;
        private Label label4;
        private Label label3;
        private Label label2;
        private GroupBox groupBox2;
        private TextBox txtCopies;
        private Label label1;
        private CheckBox chkAuto;
        private TextBox txtAccount;
        private TextBox txtPass;
        private TextBox txtID;
        private TextBox txtName;
        private Label label5;
        private Button btnSaveAgentDetails;
        private Button btnSaveSettings;
        private Label lblResult;
        private Label lblResultAgent;
        private TextBox txtBranch;
        private Label label6;
        private CheckBox chkDefaultTemplate;
        private GroupBox groupBox3;
        private Label label7;
        private Button BtnChange;
        private TextBox txtNewPass;
        private Label label9;
        private PictureBox pictureLoading;
        private System.Windows.Forms.Timer timer1;
        private GroupBox groupBox4;
        private CheckBox chkTotal;
        private CheckBox chkDenomination;
        private GroupBox groupBox5;
        private Label lblbackupResult;
        private PictureBox loading2;
        private Label label8;
        private Button BtnBackup;
        private GroupBox groupBox6;
        private Label lblrestoreResult;
        private PictureBox Loading3;
        private Label label10;
        private Button btnRestore;
        private CheckBox chkBackup;
        private GroupBox groupBox7;
        private CheckBox chkRefNo;
        private CheckBox chkNoAccounts;
        private TextBox txtBlock;
        private Label label11;
        private CheckBox chkCounter;
        private TextBox txtPhone;
        private Label label12;
        private CheckBox chkWait;
        private CheckBox chkPrint;
        private GroupBox groupBox9;
        private CheckBox chkDefaultBanking;
        private GroupBox groupBox8;
        private CheckBox chkCustomTemplate;
        private GroupBox groupBox10;
        private Label label13;
        private Label label14;
        private Label label15;
        private CheckBox chkRemoveDate;
        private CheckBox chkname;

        public Settings()
        {
            // Runs first so every designer control exists before the browser handler can fire.
            this.InitializeComponent();
            // The handler is attached here to the browser created with the form, and again by
            // CloseIt to each browser that replaces it.
            this.webBrowser1.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.WebBrowser1_DocumentCompleted);
            // Keeps script errors from the website from opening dialogs during the hidden flow.
            this.webBrowser1.ScriptErrorsSuppressed = true;
        }

        /// <summary>
        /// Fills the controls from the first row of each list. When a list is null or empty, the
        /// matching controls keep their designer values.
        /// </summary>
        private async void Settings_Load(object sender, EventArgs e)
        {
            RDDB rdDB = new RDDB();
            List<AgentDetails> objList = await rdDB.GetAgentDetails();
            if (objList != null && objList.Count > 0)
            {
                this.txtName.Text = objList[0].Agent_Name;
                this.txtID.Text = objList[0].DOP_ID;
                this.txtPass.Text = objList[0].Password;
                this.txtAccount.Text = objList[0].Account;
                this.txtBranch.Text = objList[0].Branch;
                this.txtBlock.Text = objList[0].Block;
                this.txtPhone.Text = objList[0].Phone;
            }
            List<GeneralSettings> list = await rdDB.GetSettings();
            if (list != null && list.Count > 0)
            {
                this.chkAuto.Checked = list[0].AutoProcessing;
                this.chkBackup.Checked = list[0].AutoBackup;
                // Copies is shown as text and is parsed back by BtnSaveSettings_Click.
                this.txtCopies.Text = list[0].Copies.ToString();
                this.chkDefaultTemplate.Checked = list[0].PrintDefault;
                this.chkTotal.Checked = list[0].PrintTotal;
                this.chkDenomination.Checked = list[0].PrintDenomination;
                this.chkNoAccounts.Checked = list[0].PaySlipTotalAcc;
                this.chkRefNo.Checked = list[0].PaySlipRefNo;
                this.chkCounter.Checked = list[0].PaySlipCounterFoil;
                this.chkWait.Checked = list[0].waitForPrinting;
                this.chkPrint.Checked = list[0].Printing;
                this.chkDefaultBanking.Checked = list[0].RemoveBanking;
                this.chkRemoveDate.Checked = list[0].RemoveDate;
                this.chkname.Checked = list[0].PrintName;
                // Custom Template has no stored value of its own, so it is set to the opposite of
                // PrintDefault.
                if (this.chkDefaultTemplate.Checked)
                    this.chkCustomTemplate.Checked = false;
                else
                    this.chkCustomTemplate.Checked = true;
            }
        }

        /// <summary>
        /// Checks run in order and the first failure shows a message, focuses the box and stops.
        /// Example: an 8-character password after trimming is rejected, and 9 to 28 characters
        /// pass. The phone check counts only characters, so 9 to 13 of any kind pass.
        /// </summary>
        private async void BtnSaveAgentDetails_Click(object sender, EventArgs e)
        {
            if (this.txtName.Text.Trim() == "")
            {
                MessageBox.Show("Please check Agent Name");
                this.txtName.Focus();
            }
            else if (this.txtPass.Text.Trim().Length < 9 || this.txtPass.Text.Trim().Length > 28)
            {
                MessageBox.Show("Please check DOP Password");
                this.txtPass.Focus();
            }
            else if (this.txtPhone.Text.Trim().Length < 9 || this.txtPhone.Text.Trim().Length > 13)
            {
                MessageBox.Show("Please check Phone Number");
                this.txtPhone.Focus();
            }
            else
            {
                RDDB rdDB = new RDDB();
                // The record is updated in place, never created. If no agent row exists, nothing
                // is saved and no message appears.
                List<AgentDetails> objList = await rdDB.GetAgentDetails();
                if (objList != null && objList.Count > 0)
                {
                    objList[0].Agent_Name = this.txtName.Text.Trim();
                    // PasswordFailed is cleared only when the password text differs from the
                    // stored one. Saving the same password again leaves the flag set by the
                    // browser flow as it was.
                    if (this.txtPass.Text.Trim() != objList[0].Password)
                    {
                        objList[0].Password = this.txtPass.Text.Trim();
                        objList[0].PasswordFailed = 0;
                    }
                    // DOP_ID is not written back. Its text box is disabled in InitializeComponent.
                    objList[0].Account = this.txtAccount.Text.Trim();
                    objList[0].Phone = this.txtPhone.Text.Trim();
                    objList[0].Branch = this.txtBranch.Text.Trim();
                    objList[0].Block = this.txtBlock.Text.Trim();
                    await rdDB.SaveAgentDetails(objList[0]);
                    this.lblResultAgent.Text = "Agent Details Saved.";
                }
            }
        }

        /// <summary>
        /// The copies value gates the whole save. Text that fails to parse becomes 0, so "x", "0"
        /// and "-1" all show "Invalid Number of Copies", while "2" saves Copies as 2.
        /// </summary>
        private async void BtnSaveSettings_Click(object sender, EventArgs e)
        {
            this.lblResult.Text = "";
            RDDB rdDB = new RDDB();
            int result;
            if (!int.TryParse(this.txtCopies.Text.Trim(), out result))
                result = 0;
            if (result > 0)
            {
                GeneralSettings objSetting = null;
                // The first stored settings row is reused when present, so any of its fields not
                // set here keep their values. Otherwise a new GeneralSettings is saved.
                List<GeneralSettings> Setting = await rdDB.GetSettings();
                if (Setting != null && Setting.Count > 0)
                    objSetting = Setting[0];
                if (objSetting == null)
                    objSetting = new GeneralSettings();
                objSetting.AutoProcessing = this.chkAuto.Checked;
                objSetting.AutoBackup = this.chkBackup.Checked;
                // chkCustomTemplate is not stored and is rebuilt as the inverse of
                // chkDefaultTemplate on load.
                objSetting.PrintDefault = this.chkDefaultTemplate.Checked;
                objSetting.RemoveBanking = this.chkDefaultBanking.Checked;
                objSetting.RemoveDate = this.chkRemoveDate.Checked;
                objSetting.PrintDenomination = this.chkDenomination.Checked;
                objSetting.PrintTotal = this.chkTotal.Checked;
                objSetting.PaySlipRefNo = this.chkRefNo.Checked;
                objSetting.PaySlipTotalAcc = this.chkNoAccounts.Checked;
                objSetting.PaySlipCounterFoil = this.chkCounter.Checked;
                objSetting.Printing = this.chkPrint.Checked;
                objSetting.waitForPrinting = this.chkWait.Checked;
                objSetting.PrintName = this.chkname.Checked;
                objSetting.Copies = result;
                await rdDB.SaveSettings(objSetting);
                this.lblResult.Text = "Settings Saved.";
            }
            else
                this.lblResult.Text = "Invalid Number of Copies";
        }

        /// <summary>
        /// Only validates and starts the page load. Everything else happens in
        /// WebBrowser1_DocumentCompleted, which expects step to be 0 here, as set at construction
        /// or by CloseIt.
        /// </summary>
        private void BtnChange_Click(object sender, EventArgs e)
        {
            if (this.txtNewPass.Text.Trim() == "")
            {
                MessageBox.Show("Enter New password");
                this.txtNewPass.Focus();
            }
            else if (this.txtPass.Text.Trim() == "")
            {
                MessageBox.Show("Enter Old password");
                this.txtPass.Focus();
            }
            else if (this.txtNewPass.Text.Trim() == this.txtPass.Text.Trim())
            {
                MessageBox.Show("New and old signon passwords are same");
            }
            else
            {
                // The spinner stays visible until CloseIt hides it.
                this.webBrowser1.Navigate("https://dopagent.indiapost.gov.in/");
                this.pictureLoading.Visible = true;
            }
        }

        /// <summary>
        /// Drives the password change on the postal agent website as a state machine keyed on step: 0
        /// logs in, 1 opens Change Password, 2 picks the change option, 3 fills and submits the
        /// form, 4 reads the result. Each step runs only once its page has fully loaded.
        /// </summary>
        private async void WebBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // DocumentCompleted can fire several times for one navigation. Only the event raised
            // once the whole document has finished is acted on.
            if (this.webBrowser1.ReadyState == WebBrowserReadyState.Complete)
            {
                // A step runs only when the URL differs from the last handled one, so repeated
                // completions of the same page are ignored.
                if (this.PrevPage == "" || this.PrevPage != this.webBrowser1.Url.ToString())
                {
                    Settings.startedTime = DateTime.Now;
                    this.PrevPage = this.webBrowser1.Url.ToString();
                    switch (this.step)
                    {
                        case 0:
                            // If the login field is missing, step stays 0 and the next new page is
                            // checked again.
                            if (this.webBrowser1.Document.GetElementById("AuthenticationFG.USER_PRINCIPAL") == null)
                                break;
                            // step moves on before the await so that a DocumentCompleted raised
                            // while the credentials load cannot start a second login.
                            this.step = 1;
                            UserDetails objDetails = new UserDetails();
                            await objDetails.GetUserDetails();
                            // The login uses the credentials from UserDetails, not the txtPass
                            // box. txtPass is used only as the old password in step 3.
                            this.webBrowser1.Document.GetElementById("AuthenticationFG.USER_PRINCIPAL").InnerText = objDetails.Username;
                            this.webBrowser1.Document.GetElementById("AuthenticationFG.ACCESS_CODE").InnerText = objDetails.Password;
                            this.webBrowser1.Document.GetElementById("VALIDATE_RM_PLUS_CREDENTIALS_CATCHA_DISABLED").InvokeMember("Click");
                            break;
                        case 1:
                            // Runs before the menu check. A failed-login notice ends the flow
                            // silently after the stored agent record's PasswordFailed is set to 1.
                            Match match = Regex.Match(this.webBrowser1.DocumentText, "(</span>You have made .*? unsuccessful attempt.*? The maximum retry attempts allowed for this access mode are 5.</div>)", RegexOptions.Singleline);
                            if (match.Success)
                            {
                                List<AgentDetails> objList = await new RDDB().GetAgentDetails();
                                objList[0].PasswordFailed = 1;
                                await new RDDB().SaveAgentDetails(objList[0]);
                                this.CloseIt();
                                break;
                            }
                            // While the menu item is absent, step stays 1 and later pages are
                            // tried.
                            if (this.webBrowser1.Document.GetElementById("Change Password") == null)
                                break;
                            this.step = 2;
                            this.webBrowser1.Document.GetElementById("Change Password").InvokeMember("Click");
                            break;
                        case 2:
                            if (this.webBrowser1.Document.GetElementById("PersonalModuleFG.OPTION_ID") == null)
                                break;
                            this.step = 3;
                            // The option value is set directly on the element, then the OK button
                            // submits it, which loads the next page.
                            this.webBrowser1.Document.GetElementById("PersonalModuleFG.OPTION_ID").SetAttribute("value", "CHANGE_PWD_RM");
                            this.webBrowser1.Document.GetElementById("Action.OK_CLICKED__[1]").InvokeMember("Click");
                            break;
                        case 3:
                            // Until the form fields exist, step stays 3.
                            if (this.webBrowser1.Document.GetElementById("PasswordChangeFG.SIGNON_PWD") == null)
                                break;
                            // Old password from txtPass, and the new one typed into both the new
                            // and retype fields.
                            this.webBrowser1.Document.GetElementById("PasswordChangeFG.SIGNON_PWD").InnerText = this.txtPass.Text.Trim();
                            this.webBrowser1.Document.GetElementById("PasswordChangeFG.SIGNON_NEW_PWD").InnerText = this.txtNewPass.Text.Trim();
                            this.webBrowser1.Document.GetElementById("PasswordChangeFG.RETYPE_SIGNON_PWD").InnerText = this.txtNewPass.Text.Trim();
                            this.webBrowser1.Document.GetElementById("CHANGE_PASSWORD").InvokeMember("Click");
                            // step becomes 4 only after the submit click, so the result page is
                            // read by the next step.
                            this.step = 4;
                            break;
                        case 4:
                            // The server messages are tried in order and the first match ends the
                            // flow. Success is checked last. If the page matches none of them,
                            // nothing happens and step stays 4.
                            match = Regex.Match(this.webBrowser1.DocumentText, "(You have made .*? unsuccessful attempt.*? The maximum retry attempts allowed for this access mode are 5.)", RegexOptions.Singleline);
                            // A wrong old password shows the server text and focuses txtPass so
                            // the user can correct it.
                            if (match.Success)
                            {
                                MessageBox.Show("Wrong Password " + match.Value);
                                this.txtPass.Focus();
                                this.CloseIt();
                                break;
                            }
                            // The reuse and special-character rejections both focus txtNewPass,
                            // since the new value is the one to change.
                            match = Regex.Match(this.webBrowser1.DocumentText, "(New passwords cannot be the same as previous \"3\" passwords.)", RegexOptions.Singleline);
                            if (match.Success)
                            {
                                MessageBox.Show(match.Value);
                                this.txtNewPass.Focus();
                                this.CloseIt();
                                break;
                            }
                            match = Regex.Match(this.webBrowser1.DocumentText, "(At least one Special Character should  be present in Signon Password.)", RegexOptions.Singleline);
                            if (match.Success)
                            {
                                MessageBox.Show(match.Value);
                                this.txtNewPass.Focus();
                                this.CloseIt();
                                break;
                            }
                            match = Regex.Match(this.webBrowser1.DocumentText, "(Password changed successfully.)", RegexOptions.Singleline);
                            // Only a confirmed change updates the stored password and moves the
                            // new value into txtPass. This keeps the saved credentials and the
                            // form in step with the website.
                            if (match.Success)
                            {
                                List<AgentDetails> objList = await new RDDB().GetAgentDetails();
                                objList[0].Password = this.txtNewPass.Text.Trim();
                                await new RDDB().SaveAgentDetails(objList[0]);
                                this.txtPass.Text = this.txtNewPass.Text.Trim();
                                this.txtNewPass.Text = "";
                                // The browser is reset before the modal message box, so no further
                                // page events act on the old flow while it is shown.
                                this.CloseIt();
                                MessageBox.Show(match.Value);
                                break;
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Stops and disposes the embedded browser, replaces it with a new instance with the same
        /// handler, sends the next change back to the login step, clears startedTime to
        /// DateTime.MinValue, stamps stoppedTime and hides the spinner.
        /// </summary>
        private void CloseIt()
        {
            // Stops any load before disposing, then builds a replacement with the same handler and
            // settings so the next change starts from a clean browser.
            this.webBrowser1.Stop();
            this.webBrowser1.Dispose();
            this.webBrowser1 = new WebBrowser();
            this.webBrowser1.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.WebBrowser1_DocumentCompleted);
            this.webBrowser1.ScriptErrorsSuppressed = true;
            // Resetting step and PrevPage lets the next BtnChange_Click start again at the login
            // page.
            this.step = 0;
            this.PrevPage = "";
            Settings.startedTime = DateTime.MinValue;
            Settings.stoppedTime = DateTime.Now;
            this.timer1.Enabled = false;
            this.pictureLoading.Visible = false;
        }

        /// <summary>
        /// Wired to timer1's Tick with a 1000 ms interval. Its body is empty, so ticks have no
        /// effect.
        /// </summary>
        private void Timer1_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Clears the result label and shows the spinner. Download hides the spinner when it
        /// finishes or fails.
        /// </summary>
        private async void btnRestore_Click(object sender, EventArgs e)
        {
            this.lblrestoreResult.Text = "";
            this.Loading3.Visible = true;
            await this.Download();
        }

        /// <summary>
        /// Same pattern as restore: Upload writes the result label and hides loading2.
        /// </summary>
        private async void BtnBackup_Click(object sender, EventArgs e)
        {
            this.lblbackupResult.Text = "";
            this.loading2.Visible = true;
            await this.Upload();
        }

        /// <summary>
        /// Downloads this agent's Dropbox object into Backup\iprda.guru under the working
        /// directory. Any exception, including an empty agent list indexed at [0], is reported with
        /// a generic message.
        /// </summary>
        private async Task Download()
        {
            try
            {
                if (!Directory.Exists(Directory.GetCurrentDirectory() + "\\Backup"))
                    Directory.CreateDirectory(Directory.GetCurrentDirectory() + "\\Backup");
                // An earlier restored copy is deleted before the new download is written.
                if (File.Exists(Directory.GetCurrentDirectory() + "\\Backup\\iprda.guru"))
                    File.Delete(Directory.GetCurrentDirectory() + "\\Backup\\iprda.guru");
                RDDB rddb = new RDDB();
                List<AgentDetails> agentDetailsList = await rddb.GetAgentDetails();
                if (agentDetailsList != null)
                {
                    // A new client is built for each call with a fixed access token.
                    DropboxClient dropbox = new DropboxClient("YOUR_DROPBOX_ACCESS_TOKEN");
                    // The remote path is /SymeDex_Backup/ followed by the DOP ID and
                    // _iprda.guru.
                    using (Dropbox.Api.Stone.IDownloadResponse<FileMetadata> response = await dropbox.Files.DownloadAsync("/SymeDex_Backup/" + agentDetailsList[0].DOP_ID + "_iprda.guru"))
                    {
                        using (FileStream fileStream = File.Create(Directory.GetCurrentDirectory() + "\\Backup\\iprda.guru"))
                        {
                            (await response.GetContentAsStreamAsync()).CopyTo(fileStream);
                            this.lblrestoreResult.Text = "Backup File Restored";
                            this.Loading3.Visible = false;
                        }
                    }
                }
            }
            catch (Exception)
            {
                this.lblrestoreResult.Text = "Error Occured, Please try again later";
                this.Loading3.Visible = false;
            }
        }

        /// <summary>
        /// Copies iprda.guru from the working directory into a timestamped .bak file in Backup,
        /// then uploads that copy. Any failure, such as a missing source file making ReadAllBytes
        /// throw, ends in the generic error text.
        /// </summary>
        private async Task Upload()
        {
            try
            {
                // The name is built from year, month, day, hour and minute with no zero padding,
                // so month 3 gives "_3_". Two backups in the same minute share a name, and the
                // copy overwrites the earlier one.
                string fileName = DateTime.Now.Year.ToString() + "_" + DateTime.Now.Month + "_" + DateTime.Now.Day + "_" + DateTime.Now.Hour + "_" + DateTime.Now.Minute + "_iprda.bak";
                if (!Directory.Exists(Directory.GetCurrentDirectory() + "\\Backup"))
                    Directory.CreateDirectory(Directory.GetCurrentDirectory() + "\\Backup");
                if (File.Exists(Directory.GetCurrentDirectory() + "\\iprda.guru"))
                    File.Copy(Directory.GetCurrentDirectory() + "\\iprda.guru", Directory.GetCurrentDirectory() + "\\Backup\\" + fileName, true);
                RDDB rddb = new RDDB();
                List<AgentDetails> agentDetailsList = await rddb.GetAgentDetails();
                if (agentDetailsList != null && agentDetailsList.Count > 0)
                {
                    DropboxClient dropbox = new DropboxClient("YOUR_DROPBOX_ACCESS_TOKEN");
                    // The whole backup file is read into memory and uploaded from a MemoryStream.
                    using (MemoryStream mem = new MemoryStream(File.ReadAllBytes(Directory.GetCurrentDirectory() + "\\Backup\\" + fileName)))
                    {
                        // The remote name is fixed per DOP ID and WriteMode.Overwrite replaces it.
                        // Dropbox therefore keeps one current backup per agent, while the local
                        // Backup folder keeps every timestamped copy.
                        FileMetadata fileMetadata = await dropbox.Files.UploadAsync("/SymeDex_Backup/" + agentDetailsList[0].DOP_ID + "_iprda.guru", WriteMode.Overwrite.Instance, false, null, false, null, false, mem);
                        // Rev is the revision string Dropbox returns for the uploaded file.
                        this.lblbackupResult.Text = string.Format("Saved rev {0}", fileMetadata.Rev);
                        this.loading2.Visible = false;
                    }
                }
            }
            catch (Exception)
            {
                this.lblbackupResult.Text = "Error Occured, Please try again later";
                this.loading2.Visible = false;
            }
        }

        /// <summary>
        /// Handles clicks on Custom Template. CheckBox toggles Checked before raising Click, so
        /// this handler sees the new state and sets Default Template to the opposite.
        /// </summary>
        private void chkCustomTemplate_Click(object sender, EventArgs e)
        {
            if (this.chkCustomTemplate.Checked)
                this.chkDefaultTemplate.Checked = false;
            else
                this.chkDefaultTemplate.Checked = true;
        }

        /// <summary>
        /// Wired to Default Template's Click, despite its name. It mirrors the other handler so the
        /// two boxes always differ after a click. Setting Checked in code does not raise Click, so
        /// the handlers do not call each other.
        /// </summary>
        private void chkCustomPrinting_Click(object sender, EventArgs e)
        {
            if (this.chkDefaultTemplate.Checked)
                this.chkCustomTemplate.Checked = false;
            else
                this.chkCustomTemplate.Checked = true;
        }

        /// <summary>
        /// Disposes the designer container, which includes timer1, before the base Form releases
        /// its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out every control and wires the click, tick and load handlers. Layout is
        /// suspended while controls are added and resumed at the end, and the spinner images and
        /// label7 text come from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(Settings));
            this.groupBox1 = new GroupBox();
            this.txtPhone = new TextBox();
            this.label12 = new Label();
            this.txtBlock = new TextBox();
            this.label11 = new Label();
            this.txtBranch = new TextBox();
            this.label6 = new Label();
            this.lblResultAgent = new Label();
            this.btnSaveAgentDetails = new Button();
            this.txtAccount = new TextBox();
            this.txtPass = new TextBox();
            this.txtID = new TextBox();
            this.txtName = new TextBox();
            this.label5 = new Label();
            this.label4 = new Label();
            this.label3 = new Label();
            this.label2 = new Label();
            this.groupBox2 = new GroupBox();
            this.groupBox10 = new GroupBox();
            this.label13 = new Label();
            this.groupBox9 = new GroupBox();
            this.chkRemoveDate = new CheckBox();
            this.label14 = new Label();
            this.chkDefaultBanking = new CheckBox();
            this.chkDefaultTemplate = new CheckBox();
            this.groupBox4 = new GroupBox();
            this.chkname = new CheckBox();
            this.label15 = new Label();
            this.chkCustomTemplate = new CheckBox();
            this.chkTotal = new CheckBox();
            this.chkDenomination = new CheckBox();
            this.groupBox8 = new GroupBox();
            this.chkWait = new CheckBox();
            this.chkAuto = new CheckBox();
            this.chkPrint = new CheckBox();
            this.chkBackup = new CheckBox();
            this.groupBox7 = new GroupBox();
            this.chkCounter = new CheckBox();
            this.chkRefNo = new CheckBox();
            this.chkNoAccounts = new CheckBox();
            this.lblResult = new Label();
            this.btnSaveSettings = new Button();
            this.txtCopies = new TextBox();
            this.label1 = new Label();
            this.groupBox3 = new GroupBox();
            this.pictureLoading = new PictureBox();
            this.label7 = new Label();
            this.BtnChange = new Button();
            this.txtNewPass = new TextBox();
            this.label9 = new Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.groupBox5 = new GroupBox();
            this.lblbackupResult = new Label();
            this.loading2 = new PictureBox();
            this.label8 = new Label();
            this.BtnBackup = new Button();
            this.groupBox6 = new GroupBox();
            this.lblrestoreResult = new Label();
            this.Loading3 = new PictureBox();
            this.label10 = new Label();
            this.btnRestore = new Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((ISupportInitialize)this.pictureLoading).BeginInit();
            this.groupBox5.SuspendLayout();
            ((ISupportInitialize)this.loading2).BeginInit();
            this.groupBox6.SuspendLayout();
            ((ISupportInitialize)this.Loading3).BeginInit();
            this.SuspendLayout();
            this.groupBox1.Controls.Add(this.txtPhone);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.txtBlock);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.txtBranch);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.lblResultAgent);
            this.groupBox1.Controls.Add(this.btnSaveAgentDetails);
            this.groupBox1.Controls.Add(this.txtAccount);
            this.groupBox1.Controls.Add(this.txtPass);
            this.groupBox1.Controls.Add(this.txtID);
            this.groupBox1.Controls.Add(this.txtName);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new Point(373, 16);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(377, 278);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "User Details";
            this.txtPhone.Location = new Point(117, 43);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new Size(236, 20);
            this.txtPhone.TabIndex = 16;
            this.label12.AutoSize = true;
            this.label12.Location = new Point(74, 47);
            this.label12.Name = "label12";
            this.label12.Size = new Size(38, 13);
            this.label12.TabIndex = 15;
            this.label12.Text = "Phone";
            this.txtBlock.Location = new Point(119, 202);
            this.txtBlock.Name = "txtBlock";
            this.txtBlock.Size = new Size(236, 20);
            this.txtBlock.TabIndex = 14;
            this.label11.AutoSize = true;
            this.label11.Location = new Point(44, 206);
            this.label11.Name = "label11";
            this.label11.Size = new Size(65, 13);
            this.label11.TabIndex = 13;
            this.label11.Text = "Block Name";
            this.txtBranch.Location = new Point(118, 173);
            this.txtBranch.Name = "txtBranch";
            this.txtBranch.Size = new Size(236, 20);
            this.txtBranch.TabIndex = 12;
            this.label6.AutoSize = true;
            this.label6.Location = new Point(13, 177);
            this.label6.Name = "label6";
            this.label6.Size = new Size(96, 13);
            this.label6.TabIndex = 11;
            this.label6.Text = "Post Office Branch";
            this.lblResultAgent.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, (byte)0);
            this.lblResultAgent.ForeColor = Color.Red;
            this.lblResultAgent.Location = new Point(12, 228);
            this.lblResultAgent.Name = "lblResultAgent";
            this.lblResultAgent.Size = new Size(222, 45);
            this.lblResultAgent.TabIndex = 10;
            this.lblResultAgent.Text = ":";
            this.btnSaveAgentDetails.Location = new Point(234, 228);
            this.btnSaveAgentDetails.Name = "btnSaveAgentDetails";
            this.btnSaveAgentDetails.Size = new Size(119, 36);
            this.btnSaveAgentDetails.TabIndex = 9;
            this.btnSaveAgentDetails.Text = "Save Agent Details";
            this.btnSaveAgentDetails.UseVisualStyleBackColor = true;
            this.btnSaveAgentDetails.Click += new EventHandler(this.BtnSaveAgentDetails_Click);
            this.txtAccount.Location = new Point(117, 137);
            this.txtAccount.Name = "txtAccount";
            this.txtAccount.Size = new Size(236, 20);
            this.txtAccount.TabIndex = 8;
            this.txtPass.Location = new Point(117, 107);
            this.txtPass.Name = "txtPass";
            this.txtPass.Size = new Size(236, 20);
            this.txtPass.TabIndex = 7;
            this.txtID.Enabled = false;
            this.txtID.Location = new Point(117, 74);
            this.txtID.Name = "txtID";
            this.txtID.Size = new Size(236, 20);
            this.txtID.TabIndex = 6;
            this.txtName.Location = new Point(117, 17);
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(236, 20);
            this.txtName.TabIndex = 5;
            this.label5.Location = new Point(6, 137);
            this.label5.Name = "label5";
            this.label5.Size = new Size(103, 33);
            this.label5.TabIndex = 3;
            this.label5.Text = "CA (Certificate Authority) Number";
            this.label5.TextAlign = ContentAlignment.TopRight;
            this.label4.AutoSize = true;
            this.label4.Location = new Point(74, 21);
            this.label4.Name = "label4";
            this.label4.Size = new Size(35, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "Name";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(56, 111);
            this.label3.Name = "label3";
            this.label3.Size = new Size(53, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Password";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(65, 78);
            this.label2.Name = "label2";
            this.label2.Size = new Size(44, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "DOP ID";
            this.groupBox2.Controls.Add(this.groupBox10);
            this.groupBox2.Controls.Add(this.groupBox8);
            this.groupBox2.Controls.Add(this.groupBox7);
            this.groupBox2.Controls.Add(this.lblResult);
            this.groupBox2.Controls.Add(this.btnSaveSettings);
            this.groupBox2.Controls.Add(this.txtCopies);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.groupBox2.Location = new Point(13, 16);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(347, 729);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "General Settings";
            this.groupBox10.BackColor = SystemColors.ControlLight;
            this.groupBox10.Controls.Add(this.label13);
            this.groupBox10.Controls.Add(this.groupBox9);
            this.groupBox10.Controls.Add(this.groupBox4);
            this.groupBox10.Location = new Point(6, 47);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new Size(340, 258);
            this.groupBox10.TabIndex = 12;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Print Template";
            this.label13.AutoSize = true;
            this.label13.Location = new Point(142, 105);
            this.label13.Name = "label13";
            this.label13.Size = new Size(25, 13);
            this.label13.TabIndex = 13;
            this.label13.Text = "OR";
            this.groupBox9.BackColor = SystemColors.Control;
            this.groupBox9.Controls.Add(this.chkRemoveDate);
            this.groupBox9.Controls.Add(this.label14);
            this.groupBox9.Controls.Add(this.chkDefaultBanking);
            this.groupBox9.Controls.Add(this.chkDefaultTemplate);
            this.groupBox9.Location = new Point(3, 31);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new Size(331, 51);
            this.groupBox9.TabIndex = 11;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Default Template";
            this.chkRemoveDate.AutoSize = true;
            this.chkRemoveDate.CheckAlign = ContentAlignment.MiddleRight;
            this.chkRemoveDate.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.chkRemoveDate.Location = new Point(237, 18);
            this.chkRemoveDate.Name = "chkRemoveDate";
            this.chkRemoveDate.Size = new Size(92, 17);
            this.chkRemoveDate.TabIndex = 8;
            this.chkRemoveDate.Text = "Remove Date";
            this.chkRemoveDate.UseVisualStyleBackColor = true;
            this.label14.AutoSize = true;
            this.label14.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.label14.Location = new Point(174, -1);
            this.label14.Name = "label14";
            this.label14.Size = new Size(152, 13);
            this.label14.TabIndex = 7;
            this.label14.Text = "Similar to the print from website";
            this.chkDefaultBanking.AutoSize = true;
            this.chkDefaultBanking.CheckAlign = ContentAlignment.MiddleRight;
            this.chkDefaultBanking.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.chkDefaultBanking.Location = new Point(108, 18);
            this.chkDefaultBanking.Name = "chkDefaultBanking";
            this.chkDefaultBanking.Size = new Size(129, 17);
            this.chkDefaultBanking.TabIndex = 6;
            this.chkDefaultBanking.Text = "Remove Bank Details";
            this.chkDefaultBanking.UseVisualStyleBackColor = true;
            this.chkDefaultTemplate.AutoSize = true;
            this.chkDefaultTemplate.CheckAlign = ContentAlignment.MiddleRight;
            this.chkDefaultTemplate.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.chkDefaultTemplate.Location = new Point(1, 18);
            this.chkDefaultTemplate.Name = "chkDefaultTemplate";
            this.chkDefaultTemplate.Size = new Size(107, 17);
            this.chkDefaultTemplate.TabIndex = 5;
            this.chkDefaultTemplate.Text = "Default Template";
            this.chkDefaultTemplate.UseVisualStyleBackColor = true;
            this.chkDefaultTemplate.Click += new EventHandler(this.chkCustomPrinting_Click);
            this.groupBox4.BackColor = SystemColors.Control;
            this.groupBox4.Controls.Add(this.chkname);
            this.groupBox4.Controls.Add(this.label15);
            this.groupBox4.Controls.Add(this.chkCustomTemplate);
            this.groupBox4.Controls.Add(this.chkTotal);
            this.groupBox4.Controls.Add(this.chkDenomination);
            this.groupBox4.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.groupBox4.Location = new Point(5, 137);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(331, 94);
            this.groupBox4.TabIndex = 6;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Custom Print Template";
            this.chkname.AutoSize = true;
            this.chkname.CheckAlign = ContentAlignment.MiddleRight;
            this.chkname.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.chkname.Location = new Point(246, 55);
            this.chkname.Name = "chkname";
            this.chkname.Size = new Size(78, 17);
            this.chkname.TabIndex = 9;
            this.chkname.Text = "Print Name";
            this.chkname.UseVisualStyleBackColor = true;
            this.label15.AutoSize = true;
            this.label15.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.label15.Location = new Point(198, 0);
            this.label15.Name = "label15";
            this.label15.Size = new Size(128, 13);
            this.label15.TabIndex = 8;
            this.label15.Text = "Customize duplicate fields";
            this.chkCustomTemplate.AutoSize = true;
            this.chkCustomTemplate.CheckAlign = ContentAlignment.MiddleRight;
            this.chkCustomTemplate.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.chkCustomTemplate.Location = new Point(6, 22);
            this.chkCustomTemplate.Name = "chkCustomTemplate";
            this.chkCustomTemplate.Size = new Size(108, 17);
            this.chkCustomTemplate.TabIndex = 6;
            this.chkCustomTemplate.Text = "Custom Template";
            this.chkCustomTemplate.UseVisualStyleBackColor = true;
            this.chkCustomTemplate.Click += new EventHandler(this.chkCustomTemplate_Click);
            this.chkTotal.AutoSize = true;
            this.chkTotal.CheckAlign = ContentAlignment.MiddleRight;
            this.chkTotal.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.chkTotal.Location = new Point(260, 22);
            this.chkTotal.Name = "chkTotal";
            this.chkTotal.Size = new Size(65, 17);
            this.chkTotal.TabIndex = 3;
            this.chkTotal.Text = "Balance";
            this.chkTotal.UseVisualStyleBackColor = true;
            this.chkDenomination.AutoSize = true;
            this.chkDenomination.CheckAlign = ContentAlignment.MiddleRight;
            this.chkDenomination.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.chkDenomination.Location = new Point(131, 22);
            this.chkDenomination.Name = "chkDenomination";
            this.chkDenomination.Size = new Size(91, 17);
            this.chkDenomination.TabIndex = 2;
            this.chkDenomination.Text = "Denomination";
            this.chkDenomination.UseVisualStyleBackColor = true;
            this.groupBox8.Controls.Add(this.chkWait);
            this.groupBox8.Controls.Add(this.chkAuto);
            this.groupBox8.Controls.Add(this.chkPrint);
            this.groupBox8.Controls.Add(this.chkBackup);
            this.groupBox8.Location = new Point(9, 397);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new Size(329, 91);
            this.groupBox8.TabIndex = 10;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Other Settings";
            this.chkWait.AutoSize = true;
            this.chkWait.CheckAlign = ContentAlignment.MiddleRight;
            this.chkWait.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.chkWait.Location = new Point(194, 68);
            this.chkWait.Name = "chkWait";
            this.chkWait.Size = new Size(84, 17);
            this.chkWait.TabIndex = 9;
            this.chkWait.Text = "Wait to Print";
            this.chkWait.UseVisualStyleBackColor = true;
            this.chkAuto.AutoSize = true;
            this.chkAuto.CheckAlign = ContentAlignment.MiddleRight;
            this.chkAuto.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.chkAuto.Location = new Point(19, 30);
            this.chkAuto.Name = "chkAuto";
            this.chkAuto.Size = new Size(103, 17);
            this.chkAuto.TabIndex = 1;
            this.chkAuto.Text = "Auto Processing";
            this.chkAuto.UseVisualStyleBackColor = true;
            this.chkPrint.AutoSize = true;
            this.chkPrint.CheckAlign = ContentAlignment.MiddleRight;
            this.chkPrint.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.chkPrint.Location = new Point(40, 68);
            this.chkPrint.Name = "chkPrint";
            this.chkPrint.Size = new Size(82, 17);
            this.chkPrint.TabIndex = 8;
            this.chkPrint.Text = "Do not Print";
            this.chkPrint.UseVisualStyleBackColor = true;
            this.chkBackup.AutoSize = true;
            this.chkBackup.CheckAlign = ContentAlignment.MiddleRight;
            this.chkBackup.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.chkBackup.Location = new Point(190, 30);
            this.chkBackup.Name = "chkBackup";
            this.chkBackup.Size = new Size(88, 17);
            this.chkBackup.TabIndex = 7;
            this.chkBackup.Text = "Auto Backup";
            this.chkBackup.UseVisualStyleBackColor = true;
            this.groupBox7.Controls.Add(this.chkCounter);
            this.groupBox7.Controls.Add(this.chkRefNo);
            this.groupBox7.Controls.Add(this.chkNoAccounts);
            this.groupBox7.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.groupBox7.Location = new Point(9, 321);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new Size(333, 59);
            this.groupBox7.TabIndex = 7;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Pay Slip";
            this.chkCounter.AutoSize = true;
            this.chkCounter.CheckAlign = ContentAlignment.MiddleRight;
            this.chkCounter.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.chkCounter.Location = new Point(252, 20);
            this.chkCounter.Name = "chkCounter";
            this.chkCounter.Size = new Size(76, 17);
            this.chkCounter.TabIndex = 4;
            this.chkCounter.Text = "Counterfoil";
            this.chkCounter.UseVisualStyleBackColor = true;
            this.chkRefNo.AutoSize = true;
            this.chkRefNo.CheckAlign = ContentAlignment.MiddleRight;
            this.chkRefNo.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.chkRefNo.Location = new Point(133, 20);
            this.chkRefNo.Name = "chkRefNo";
            this.chkRefNo.Size = new Size(116, 17);
            this.chkRefNo.TabIndex = 3;
            this.chkRefNo.Text = "Reference Number";
            this.chkRefNo.UseVisualStyleBackColor = true;
            this.chkNoAccounts.CheckAlign = ContentAlignment.MiddleRight;
            this.chkNoAccounts.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.chkNoAccounts.Location = new Point(4, 12);
            this.chkNoAccounts.Name = "chkNoAccounts";
            this.chkNoAccounts.Size = new Size(123, 32);
            this.chkNoAccounts.TabIndex = 2;
            this.chkNoAccounts.Text = "Number of Accounts";
            this.chkNoAccounts.UseVisualStyleBackColor = true;
            this.lblResult.AutoSize = true;
            this.lblResult.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, (byte)0);
            this.lblResult.ForeColor = Color.Red;
            this.lblResult.Location = new Point(-1, 519);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new Size(14, 20);
            this.lblResult.TabIndex = 4;
            this.lblResult.Text = ":";
            this.btnSaveSettings.Location = new Point(223, 512);
            this.btnSaveSettings.Name = "btnSaveSettings";
            this.btnSaveSettings.Size = new Size(111, 34);
            this.btnSaveSettings.TabIndex = 3;
            this.btnSaveSettings.Text = "Save Settings";
            this.btnSaveSettings.UseVisualStyleBackColor = true;
            this.btnSaveSettings.Click += new EventHandler(this.BtnSaveSettings_Click);
            this.txtCopies.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Pixel, (byte)0);
            this.txtCopies.Location = new Point(102, 22);
            this.txtCopies.Name = "txtCopies";
            this.txtCopies.Size = new Size(29, 21);
            this.txtCopies.TabIndex = 2;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.label1.Location = new Point(7, 24);
            this.label1.Name = "label1";
            this.label1.Size = new Size(91, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Number of Copies";
            this.groupBox3.Controls.Add(this.pictureLoading);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.BtnChange);
            this.groupBox3.Controls.Add(this.txtNewPass);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Location = new Point(373, 300);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(715, 242);
            this.groupBox3.TabIndex = 8;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Change Website Password";
            this.pictureLoading.Image = (Image)componentResourceManager.GetObject("pictureLoading.Image");
            this.pictureLoading.Location = new Point(475, 13);
            this.pictureLoading.Name = "pictureLoading";
            this.pictureLoading.Size = new Size(30, 30);
            this.pictureLoading.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureLoading.TabIndex = 8;
            this.pictureLoading.TabStop = false;
            this.pictureLoading.Visible = false;
            this.label7.Location = new Point(6, 50);
            this.label7.Name = "label7";
            this.label7.Size = new Size(691, 176);
            this.label7.TabIndex = 7;
            this.label7.Text = componentResourceManager.GetString("label7.Text");
            this.BtnChange.Location = new Point(354, 17);
            this.BtnChange.Name = "BtnChange";
            this.BtnChange.Size = new Size(115, 23);
            this.BtnChange.TabIndex = 6;
            this.BtnChange.Text = "Change Password";
            this.BtnChange.UseVisualStyleBackColor = true;
            this.BtnChange.Click += new EventHandler(this.BtnChange_Click);
            this.txtNewPass.Location = new Point(135, 19);
            this.txtNewPass.Name = "txtNewPass";
            this.txtNewPass.Size = new Size(213, 20);
            this.txtNewPass.TabIndex = 4;
            this.label9.AutoSize = true;
            this.label9.Location = new Point(51, 22);
            this.label9.Name = "label9";
            this.label9.Size = new Size(78, 13);
            this.label9.TabIndex = 1;
            this.label9.Text = "New Password";
            this.timer1.Interval = 1000;
            this.timer1.Tick += new EventHandler(this.Timer1_Tick);
            this.groupBox5.Controls.Add(this.lblbackupResult);
            this.groupBox5.Controls.Add(this.loading2);
            this.groupBox5.Controls.Add(this.label8);
            this.groupBox5.Controls.Add(this.BtnBackup);
            this.groupBox5.Location = new Point(756, 27);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new Size(332, 131);
            this.groupBox5.TabIndex = 9;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Manual Backup";
            this.lblbackupResult.AutoSize = true;
            this.lblbackupResult.Location = new Point(218, 42);
            this.lblbackupResult.Name = "lblbackupResult";
            this.lblbackupResult.Size = new Size(13, 13);
            this.lblbackupResult.TabIndex = 9;
            this.lblbackupResult.Text = "_";
            this.loading2.Image = (Image)componentResourceManager.GetObject("loading2.Image");
            this.loading2.Location = new Point(56, 30);
            this.loading2.Name = "loading2";
            this.loading2.Size = new Size(30, 30);
            this.loading2.SizeMode = PictureBoxSizeMode.AutoSize;
            this.loading2.TabIndex = 8;
            this.loading2.TabStop = false;
            this.loading2.Visible = false;
            this.label8.Location = new Point(6, 78);
            this.label8.Name = "label8";
            this.label8.Size = new Size(308, 38);
            this.label8.TabIndex = 7;
            this.label8.Text = "Backup your database, Will be able to restore if your data is lost.";
            this.BtnBackup.Location = new Point(96, 33);
            this.BtnBackup.Name = "BtnBackup";
            this.BtnBackup.Size = new Size(115, 23);
            this.BtnBackup.TabIndex = 6;
            this.BtnBackup.Text = "Backup";
            this.BtnBackup.UseVisualStyleBackColor = true;
            this.BtnBackup.Click += new EventHandler(this.BtnBackup_Click);
            this.groupBox6.Controls.Add(this.lblrestoreResult);
            this.groupBox6.Controls.Add(this.Loading3);
            this.groupBox6.Controls.Add(this.label10);
            this.groupBox6.Controls.Add(this.btnRestore);
            this.groupBox6.Location = new Point(756, 169);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new Size(332, 100);
            this.groupBox6.TabIndex = 10;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Restore";
            this.lblrestoreResult.AutoSize = true;
            this.lblrestoreResult.Location = new Point(218, 42);
            this.lblrestoreResult.Name = "lblrestoreResult";
            this.lblrestoreResult.Size = new Size(13, 13);
            this.lblrestoreResult.TabIndex = 9;
            this.lblrestoreResult.Text = "_";
            this.Loading3.Image = (Image)componentResourceManager.GetObject("Loading3.Image");
            this.Loading3.Location = new Point(56, 31);
            this.Loading3.Name = "Loading3";
            this.Loading3.Size = new Size(30, 30);
            this.Loading3.SizeMode = PictureBoxSizeMode.AutoSize;
            this.Loading3.TabIndex = 8;
            this.Loading3.TabStop = false;
            this.Loading3.Visible = false;
            this.label10.Location = new Point(6, 62);
            this.label10.Name = "label10";
            this.label10.Size = new Size(320, 35);
            this.label10.TabIndex = 7;
            this.label10.Text = "Restore your Backup";
            this.label10.TextAlign = ContentAlignment.MiddleCenter;
            this.btnRestore.Location = new Point(96, 33);
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Size = new Size(115, 23);
            this.btnRestore.TabIndex = 6;
            this.btnRestore.Text = "Restore";
            this.btnRestore.UseVisualStyleBackColor = true;
            this.btnRestore.Click += new EventHandler(this.btnRestore_Click);
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1100, 782);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "Settings";
            this.Text = "Settings";
            this.Load += new EventHandler(this.Settings_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((ISupportInitialize)this.pictureLoading).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((ISupportInitialize)this.loading2).EndInit();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((ISupportInitialize)this.Loading3).EndInit();
            this.ResumeLayout(false);
        }
    }
}
