/*
 * Drives a web portal through a WebBrowser control to write an ASLAAS number for pending accounts,
 * one account at a time. btnUpdate_Click takes the first pending account, starts the web status
 * check, enables the timer and navigates to the portal. Each newly loaded page then reaches
 * webBrowser1_DocumentCompleted, where the step field decides what to fill in or click and which
 * step comes next. After each saved result the pending list is read again, and the loop returns to
 * the ASLAAS form until the list is empty. CloseIt ends a run by replacing the browser and
 * resetting step, PrevPage and the shared start time, while the button text serves as the running
 * flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Windows.Threading;

namespace SymeDex
{
    public partial class ASLASS : Form
    {
        public ASLASS()
        {
            InitializeComponent();
        }

        /// <summary>
        /// URL of the last page that was handled. Completions for the same URL are skipped, so each
        /// page's step logic runs once.
        /// </summary>
        string PrevPage = "";

        /// <summary>
        /// Holds DateTime.MinValue while no run is active. It is set to Now when a run starts and
        /// again on each newly handled page.
        /// </summary>
        public static DateTime startedTime = DateTime.MinValue;

        /// <summary>
        /// Set to Now after the login fields are filled. It is pushed 365 days ahead whenever the
        /// ASLAAS form link is clicked.
        /// </summary>
        public static DateTime startedTimeNew = DateTime.MinValue;

        public static DateTime stoppedTime = DateTime.MinValue;

        /// <summary>
        /// Account whose numbers are entered on the ASLAAS form. Case 3 does nothing while it is
        /// null.
        /// </summary>
        MasterDetails ProcessingMaster = null;

        /// <summary>
        /// Ends a run: puts a new browser in place of the old one, with its handler, and sends
        /// the next run back to the login form, clears startedTime, records stoppedTime, stops
        /// timer1 and restores the button text, which lets btnUpdate_Click start a new run. Only a
        /// failed password shows a message.
        /// </summary>
        private void CloseIt(bool isPassword)
        {
            webBrowser1.Stop();
            // The old bounds are kept so the replacement browser covers the same area of the form.
            System.Drawing.Rectangle bounds = webBrowser1.Bounds;
            webBrowser1.Dispose();
            webBrowser1 = new WebBrowser { Bounds = bounds, ScriptErrorsSuppressed = true };
            webBrowser1.DocumentCompleted += webBrowser1_DocumentCompleted;
            Controls.Add(webBrowser1);
            // Clearing PrevPage as well as step lets the first page of the next run be handled
            // even if its URL matches the last page of this run.
            step = 0;
            PrevPage = "";
            startedTime = DateTime.MinValue;
            stoppedTime = DateTime.Now;
            timer1.Enabled = false;
            btnUpdate.Text = "Update ASLAAS";
            if (isPassword)
            {
                MessageBox.Show("Password Failed, Change your Password in Settings Screen");
            }
        }

        private async void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // DocumentCompleted can fire more than once for one navigation. Work starts only once
            // the browser as a whole reports Complete.
            if (webBrowser1.ReadyState == WebBrowserReadyState.Complete)
            {
                if (PrevPage == "" || PrevPage != webBrowser1.Url.ToString())
                {
                    startedTime = DateTime.Now;
                    PrevPage = webBrowser1.Url.ToString();
                    // This text comes from the browser's own error page, not the portal. Resetting
                    // step to 0 makes the next run start again at the login form.
                    if (webBrowser1.Document.Body.InnerHtml.Contains("Navigation to the webpage was cancelled"))
                    {
                        MessageBox.Show("Internet Connection Issue or Server is Down");
                        startedTime = DateTime.MinValue;
                        btnUpdate.Text = "Update ASLASS";
                        step = 0;
                    }
                    else
                    {
                        // step follows the portal: 0 is the login form, 1 follows the login,
                        // 2 is the dashboard, 3 is the ASLAAS form, 4 is the confirm page and 5 is
                        // the result.
                        switch (step)
                        {
                            case 0:
                                // The login field is filled here, but nothing is clicked. Setting
                                // step to 1 before the await means the next page to load is
                                // treated as the result of the login.
                                if (webBrowser1.Document.GetElementById("AuthenticationFG.USER_PRINCIPAL") != null)
                                {
                                    step = 1;
                                    UserDetails objDetails = new UserDetails();
                                    await objDetails.GetUserDetails();
                                    webBrowser1.Document.GetElementById("AuthenticationFG.USER_PRINCIPAL").InnerText = objDetails.Username;
                                    webBrowser1.Document.GetElementById("AuthenticationFG.ACCESS_CODE").InnerText = objDetails.Password;
                                    startedTimeNew = DateTime.Now;
                                }
                                break;
                            case 1:
                                // Singleline lets .*? span line breaks, so the failure notice is
                                // found even when it wraps across lines of the HTML.
                                Match match = Regex.Match(webBrowser1.DocumentText, @"(</a>You have made .*? unsuccessful attempt.*? The maximum retry attempts allowed for this access mode are 5.</div>)", RegexOptions.Singleline);

                                List<AgentDetails> lstAgentDetails = await new RDDB().GetAgentDetails();
                                if (match.Success)
                                {
                                    // btnUpdate_Click refuses to start a run while PasswordFailed
                                    // is above 0. The run is blocked until the value is changed
                                    // elsewhere.
                                    lstAgentDetails[0].PasswordFailed = 1;
                                    await new RDDB().SaveAgentDetails(lstAgentDetails[0]);
                                    CloseIt(true);
                                }
                                else
                                {
                                    // The login form came back without the failure notice, so the
                                    // fields are filled again and step stays 1.
                                    if (webBrowser1.Document.GetElementById("AuthenticationFG.USER_PRINCIPAL") != null)
                                    {
                                        step = 1;
                                        UserDetails objDetails = new UserDetails();
                                        await objDetails.GetUserDetails();
                                        webBrowser1.Document.GetElementById("AuthenticationFG.USER_PRINCIPAL").InnerText = objDetails.Username;
                                        webBrowser1.Document.GetElementById("AuthenticationFG.ACCESS_CODE").InnerText = objDetails.Password;
                                        startedTimeNew = DateTime.Now;
                                    }
                                    else if (webBrowser1.Document.GetElementById("Accounts") != null)
                                    {
                                        if (lstAgentDetails != null && lstAgentDetails.Count > 0)
                                        {
                                            string ExpDays = webBrowser1.Document.GetElementById("HREF_DashboardFG.LOGIN_EXPIRY_DAYS").InnerHtml;
                                            string LLogin = webBrowser1.Document.GetElementById("lastLogin").InnerHtml;
                                            // IST is removed before parsing. DateTime.TryParse
                                            // would reject the string with it left in; AM and PM
                                            // stay, so an afternoon time keeps its hour.
                                            if (ExpDays != null && ExpDays.Trim() != "" && int.TryParse(ExpDays, out int expDays) && DateTime.TryParse(LLogin.Replace("IST", "").Trim(), out DateTime dt))
                                            {
                                                // For example, if the page shows 30 days,
                                                // passwordExpiry becomes the last-login time plus 30
                                                // days. If either value fails to parse, nothing is
                                                // saved and the run still goes on to the dashboard.
                                                dt = dt.AddDays(expDays);
                                                lstAgentDetails[0].passwordExpiry = dt;
                                                await new RDDB().SaveAgentDetails(lstAgentDetails[0]);
                                            }
                                        }
                                        step = 2;
                                        webBrowser1.Document.GetElementById("Accounts").InvokeMember("Click");
                                    }
                                    else
                                    {
                                        // The page is neither the login form nor the dashboard, so
                                        // the run ends without a message.
                                        CloseIt(false);
                                    }
                                }
                                break;
                            case 2:
                                if (webBrowser1.Document.GetElementById("Update ASLAAS Number") != null)
                                {
                                    step = 3;
                                    // The ASLAAS form link is clicked here and again in case 5,
                                    // and both places push startedTimeNew a year ahead.
                                    startedTimeNew = DateTime.Now.AddDays(365);
                                    webBrowser1.Document.GetElementById("Update ASLAAS Number").InvokeMember("Click");
                                }
                                break;
                            case 3:
                                // The account number and ASLAAS number are written into the form
                                // before the confirm button is clicked.
                                if (webBrowser1.Document.GetElementById("LOAD_CONFIRM_PAGE") != null && ProcessingMaster != null)
                                {
                                    webBrowser1.Document.GetElementById("CustomAgentAslaasNoFG.RD_ACC_NO").InnerText = ProcessingMaster.AccountNumber;
                                    webBrowser1.Document.GetElementById("CustomAgentAslaasNoFG.ASLAAS_NO").InnerText = ProcessingMaster.Aslaas;
                                    step = 4;
                                    webBrowser1.Document.GetElementById("LOAD_CONFIRM_PAGE").InvokeMember("Click");
                                }
                                break;
                            case 4:
                                if (webBrowser1.Document.GetElementById("ADD_FIELD_SUBMIT") != null)
                                {
                                    step = 5;
                                    // Step moves to 5 before the click, so the page that loads
                                    // next is read as the submit result.
                                    webBrowser1.Document.GetElementById("ADD_FIELD_SUBMIT").InvokeMember("Click");
                                }
                                break;
                            case 5:
                                // If the portal reports an error, step stays 5 and ProcessingMaster
                                // is kept, so the account is not marked as updated.
                                if (webBrowser1.DocumentText.Contains("Exception while submitting"))
                                {
                                    MessageBox.Show("Website Error");
                                }
                                else
                                {
                                    // The account is saved as updated before the pending list is
                                    // read again.
                                    ProcessingMaster.isAslaasUpdated = true;
                                    await new RDDB().SaveMasterAsync(ProcessingMaster);
                                    ProcessingMaster = null;
                                    List<MasterDetails> lstMaster = await new RDDB().GetMastersAslaasAsync();
                                    lblASLAAS.Text = "Pending Accounts to Update: " + lstMaster.Count.ToString();
                                    if (lstMaster.Count > 0)
                                    {
                                        // The next account goes straight back to the ASLAAS form
                                        // from the result page, with step 3, and without a new
                                        // login.
                                        ProcessingMaster = lstMaster[0];
                                        step = 3;
                                        startedTimeNew = DateTime.Now.AddDays(365);
                                        webBrowser1.Document.GetElementById("Update ASLAAS Number").InvokeMember("Click");
                                    }
                                    else
                                    {
                                        ProcessingMaster = null;
                                        MessageBox.Show("Finished.");
                                        // The browser is hidden once the pending list is empty.
                                        webBrowser1.Visible = false;
                                    }
                                }
                                break;
                        }
                    }
                }
            }
        }

        private async void btnUpdate_Click(object sender, EventArgs e)
        {
            // lstAgentDetails[0] is read without a count check, so at least one agent record is
            // expected here.
            List<AgentDetails> lstAgentDetails = await new RDDB().GetAgentDetails();
            if (lstAgentDetails[0].PasswordFailed > 0)
            {
                MessageBox.Show("WRONG PASSWORD, Please change the password in settings Screen");
            }
            else
            {
                // The button text doubles as the running flag. CloseIt restores it, which allows a
                // new run.
                if (btnUpdate.Text != "Processing....")
                {
                    List<MasterDetails> lstMaster = await new RDDB().GetMastersAslaasAsync();
                    if (lstMaster.Count > 0)
                    {
                        webBrowser1.Visible = true;
                        ProcessingMaster = lstMaster[0];
                        // This call is not awaited, so the status check runs alongside the portal
                        // navigation, and its message can appear while pages are loading.
                        CheckUserStatusonWeb();
                        btnUpdate.Text = "Processing....";
                        startedTime = DateTime.Now;
                        timer1.Enabled = true;
                        webBrowser1.Navigate("https://dopagent.indiapost.gov.in/");
                    }
                    else
                    {
                        MessageBox.Show("No Account to Update.");
                    }
                }
                else
                {
                    MessageBox.Show("Processing, Wait..");
                }
            }
        }

        private async void CheckUserStatusonWeb()
        {
            string Message = await new StatusCheck().CheckUserStatusonWeb();
            switch (Message)
            {
                // An empty result and the connection message are both dropped without a message.
                // Any other text is shown in a box titled License.
                case "":
                    break;
                case "Internet Connection Issue or Server is Down":
                    break;
                default:
                    System.Action action = () =>
                    {
                        MessageBox.Show(Message, "License");
                    };
                    // The message box is queued on the dispatcher of the current thread, and its
                    // Task is awaited until the box is closed.
                    await Dispatcher.CurrentDispatcher.BeginInvoke(action).Task;
                    break;
            }
        }

        /// <summary>
        /// Selects the case in webBrowser1_DocumentCompleted that handles the next loaded page. It
        /// is set back to 0 by CloseIt and by the cancelled-navigation path.
        /// </summary>
        int step = 0;

        private async void ASLASS_Load(object sender, EventArgs e)
        {
            // Shows the pending count when the form opens, before any run has started.
            List<MasterDetails> lstMaster = await new RDDB().GetMastersAslaasAsync();
            lblASLAAS.Text = "Pending Accounts to Update: " + lstMaster.Count.ToString();
        }
    }
}
