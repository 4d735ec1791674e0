/*
 * Signs a user in on the UI thread and reports the outcome in the form itself. btSignIn_Click
 * checks that both boxes are filled, probes the remote service, saves the keep-signed-in choice,
 * decides whether the text is an email or an event name, and calls AuthHelper.Authenticate.
 * Success raises SuccessLogin and closes with OK. Failures are logged through Logger and shown in
 * a red message area, either one centred label or a three-part text with a link to the log file.
 * As an IProgresserForm it can show a status line and progress bar for a caller, and it lets the
 * user open or change the data folder.
 */
using MellaRex.BLL;
using MellaRex.Helpers;
using LogAPI;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net.Mail;
using System.ServiceModel;
using System.Windows.Automation;
using System.Windows.Forms;

namespace MellaRex.UI
{
    /// <summary>
    /// Sign-in dialog that accepts either an email or an event name. The kind is inferred from the
    /// text and passed to AuthHelper.Authenticate.
    /// </summary>
    public class LoginForm : Form, IProgresserForm
    {
        private Control[] controls;
        private Control[] processControls;
        private Button btSignIn;
        private Button btnCancel;
        private TextBox txtEmail;
        private TextBox txtPassword;
        private Label labEmail;
        private Label label2;
        private Label label3;
        private CheckBox cbxKeepMe;
        private Label label4;
        private LinkLabel lbDataFolder;
        private Label lbMessage;
        private ProgressBar pbProcess;
        private Label lbState;
        private LinkLabel lbLogFile;
        private Label lbMessage2;
        private Button btChangeDataFolder;
        private Label label5;

        /// <summary>
        /// Raised from btSignIn_Click just before DialogResult becomes OK, so handlers run while
        /// the form is still open.
        /// </summary>
        public event EventHandler SuccessLogin;

        public void InvokeSuccessLogin(EventArgs e)
        {
            // Copying the delegate to a local first means a handler removed between the null check
            // and the call cannot leave a null to invoke.
            var handler = SuccessLogin;
            if (handler != null) handler(this, e);
        }

        /// <summary>
        /// Holds either an email or an event name, depending on what the user typed.
        /// </summary>
        public string Email
        {
            get
            {
                return txtEmail.Text;
            }
        }

        public string Password
        {
            get
            {
                return txtPassword.Text;
            }
        }

        public bool KeepMeSignedIn
        {
            get
            {
                return cbxKeepMe.Checked;
            }
        }

        /// <summary>
        /// Set by each sign-in attempt that passes the early checks, and kept afterwards so later
        /// messages use the same wording; false until then.
        /// </summary>
        private bool isEventLogin { get; set; } = false;

        private System.ComponentModel.IContainer components = null;

        public LoginForm()
        {
            InitializeComponent();
            // Inputs disabled while a sign-in attempt runs.
            controls = new Control[] { txtEmail, txtPassword, btSignIn, btnCancel, cbxKeepMe };
            // Status label and progress bar, shown only while progress is reported.
            processControls = new Control[] { lbState, pbProcess };
            // Runs after InitializeComponent, so it replaces the icon loaded from resources with
            // the one associated with the executable.
            Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            txtPassword.TextChanged += ChangedEmailPassword;
            txtEmail.TextChanged += ChangedEmailPassword;
            // Clicking into a box hides the error message, just as editing it does.
            txtPassword.Click += ChangedEmailPassword;
            txtEmail.Click += ChangedEmailPassword;
        }

        private void LoginForm_Load(object sender, EventArgs e)
        {
            lbDataFolder.Text = ApplicationSettings.DataFolder;
            // Restores the saved keep-signed-in choice that btSignIn_Click writes back through
            // RegistryHelper.SetUseKeepLogin.
            cbxKeepMe.Checked = RegistryHelper.UseKeppLogin();
            try
            {
                AutomationElement element = AutomationElement.FromHandle(Handle);
            }
            catch { }
        }

        private void lbDataFolder_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The folder is created first so Process.Start has an existing path to open.
            if (!FileUtils.CheckFolder(ApplicationSettings.DataFolder))
                FileUtils.CreateFolder(ApplicationSettings.DataFolder);

            System.Diagnostics.Process.Start(ApplicationSettings.DataFolder);
        }

        /// <summary>
        /// Only a successful sign-in sets DialogResult to OK; btSignIn carries none, since Mono closes a
        /// modal form as soon as a button sets it. The other paths keep DialogResult at None.
        /// </summary>
        private void btSignIn_Click(object sender, EventArgs e)
        {
            // Every return path below re-enables these controls, including both early exits.
            SetControlsEnable(controls, false);
            // Empty input shows the invalid-credentials text for the login kind set by the last
            // attempt.
            if (String.IsNullOrEmpty(txtEmail.Text) || String.IsNullOrEmpty(txtPassword.Text))
            {
                ProcessException(string.Empty);
                DialogResult = DialogResult.None;
                SetControlsEnable(controls, true);
                return;
            }
            // A failed probe skips Authenticate and also skips StartWatchingFolder, since it
            // returns before the end of the method.
            if (!ServiceHelper.CheckRemoteService())
            {
                lbState.Visible = false;
                ProcessException("Cannot connect to the server. Please check your internet connectivity.");
                DialogResult = DialogResult.None;
                SetControlsEnable(controls, true);
                return;
            }

            try
            {
                lbState.Visible = true;
                lbState.Text = "Connecting to remote service ...";
                // Authenticate blocks the UI thread, so this lets the status text paint before the
                // call.
                Application.DoEvents();

                // The checkbox choice is saved before authentication, so it is stored even when
                // sign-in fails.
                RegistryHelper.SetUseKeepLogin(cbxKeepMe.Checked);
                // Anything that does not parse as a bare address counts as an event name, e.g.
                // "Summer Party".
                isEventLogin = !IsValidEmail(txtEmail.Text);
                if (AuthHelper.Authenticate(txtEmail.Text, txtPassword.Text, cbxKeepMe.Checked, isEventLogin))
                {
                    InvokeSuccessLogin(EventArgs.Empty);
                    // The form closes only after this handler returns, so the lines after the try
                    // block still run on success.
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    lbState.Visible = false;
                    ProcessException(string.Empty);
                    DialogResult = DialogResult.None;
                }
            }
            catch (TimeoutException ex)
            {
                // Timeouts and service faults get fixed messages. Other errors link to the written
                // log file when it exists.
                string logPath = new Logger(ApplicationSettings.LogsFolder).WriteLog(ex);
                ProcessException("Timeout error occurred. Please repeate your attempt.");
            }
            catch (FaultException ex)
            {
                string logPath = new Logger(ApplicationSettings.LogsFolder).WriteLog(ex);
                ProcessException("Internal server error occurred.");
            }
            catch (Exception ex)
            {
                string logPath = new Logger(ApplicationSettings.LogsFolder).WriteLog(ex);
                // WriteLog returns the path it wrote; when no file is there, a plain message is
                // shown in place of the link.
                if (File.Exists(logPath))
                    ProcessExceptionWithLink("error occurred, please see ", "for more details", logPath);
                else
                    ProcessException("Error occurred.");
            }

            // Runs after every attempt that passes the two early checks, whatever the outcome.
            WatchFolderHelper.StartWatchingFolder();

            SetControlsEnable(controls, true);
        }

        /// <summary>
        /// Returns true only when MailAddress parses the text and its Address equals the trimmed
        /// input, so text that adds a display name or angle brackets counts as an event name. Text
        /// ending in a dot is rejected before parsing, and any parse exception gives false.
        /// </summary>
        private bool IsValidEmail(string email)
        {
            var text = email.Trim();
            if (text.EndsWith(".")) return false;

            try
            {
                var addr = new MailAddress(email);
                return addr.Address == text;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Shows a single-label message and hides the log-file link parts, the status label and the
        /// progress bar left from an earlier attempt.
        /// </summary>
        private void ProcessException(string message)
        {
            // A fixed width close to the form's lets the centre-aligned text sit mid-form.
            // ProcessExceptionWithLink turns AutoSize back on.
            lbMessage.AutoSize = false;
            lbMessage.Width = this.Width - 10;

            lbMessage2.Visible = false;
            lbLogFile.Visible = false;
            lbState.Visible = false;
            SetVisibleControls(processControls, false);
            ShowInvalidLoginMessage(message);
            DialogResult = DialogResult.None;
        }

        /// <summary>
        /// Builds the three-part message "message, link, messge2" in one row.
        /// </summary>
        private void ProcessExceptionWithLink(string message, string messge2, string path)
        {
            // The status label and bar are hidden first so they don't stay on screen beside the
            // error text.
            SetVisibleControls(processControls, false);

            lbMessage.AutoSize = true;
            lbMessage2.Text = messge2;

            lbLogFile.AutoSize = true;
            ShowInvalidLoginMessage(message);
            // Centres the three-part message on the form. With Width 365 and label widths 150, 37
            // and 100, the first label starts at (365 - 287) / 2 = 39 and the others follow end to
            // end.
            lbMessage.Location = new Point((this.Width - (lbMessage.Width + lbLogFile.Width + lbMessage2.Width)) / 2, lbMessage.Location.Y);
            lbLogFile.Location = new Point(lbMessage.Location.X + lbMessage.Width, lbLogFile.Location.Y);
            lbMessage2.Location = new Point(lbLogFile.Location.X + lbLogFile.Width, lbMessage2.Location.Y);
            // The log path travels in Tag for lbLogFile_LinkClicked.
            lbLogFile.Tag = path;

            lbLogFile.Visible = true;
            lbMessage2.Visible = true;
            lbState.Visible = false;
            DialogResult = DialogResult.None;
        }

        private void ChangedEmailPassword(object sender, EventArgs e)
        {
            // Only lbMessage is hidden here; lbLogFile and lbMessage2 stay as they are until the
            // next message is shown.
            lbMessage.Visible = false;
        }

        /// <summary>
        /// Also swaps the cursor, wait while disabled and default while enabled, so one call covers
        /// both.
        /// </summary>
        private void SetControlsEnable(Control[] controls, bool enable)
        {
            if (enable)
                this.Cursor = Cursors.Default;
            else
                this.Cursor = Cursors.WaitCursor;
            
            foreach (var control in controls)
            {
                control.Enabled = enable;
            }
        }

        private void ShowInvalidLoginMessage(string message)
        {
            // An empty message means rejected credentials. The wording follows the login kind of
            // the last attempt.
            if (!string.IsNullOrEmpty(message))
                lbMessage.Text = message;
            else if(!isEventLogin)
                lbMessage.Text = "Invalid email or password";
            else
                lbMessage.Text = "Invalid event name or password";

            lbMessage.Visible = true;
        }

        /// <summary>
        /// Resets the bar whether the controls are being shown or hidden.
        /// </summary>
        private void SetVisibleControls(Control[] controls, bool visible)
        {
            foreach (var control in controls)
                control.Visible = visible;

            // Leaves the bar at zero so the next InitProgresser starts empty.
            pbProcess.Maximum = 0;
            pbProcess.Value = 0;
        }

        /// <summary>
        /// Shows the status label and an empty bar, since SetVisibleControls zeroes it.
        /// </summary>
        public void InitProgresser(object sender, EventArgs arg)
        {
            SetVisibleControls(processControls, true);
        }

        /// <summary>
        /// With Total 10 and Value 4 the bar is set to Maximum 10 and shows four tenths full.
        /// </summary>
        public void UpdateProgresser(object sender, ProgressEventArg args)
        {
            lbState.Text = args.Message;
            // Maximum is set before Value because ProgressBar throws when Value exceeds Maximum.
            if (args.Total != pbProcess.Maximum) pbProcess.Maximum = args.Total;
            pbProcess.Value = args.Value;
            // Pumps messages so the new text and bar paint even while the UI thread is busy.
            Application.DoEvents();
        }

        /// <summary>
        /// Leaves the status label and bar as they are; ProcessException and
        /// ProcessExceptionWithLink are what hide them.
        /// </summary>
        public void CloseProgresser(object sender, EventArgs arg)
        {
        }

        private void lbLogFile_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the log path stored in Tag with the shell's default handler for that file.
            System.Diagnostics.Process.Start((string)lbLogFile.Tag);
        }

        private void btChangeDataFolder_Click(object sender, EventArgs e)
        {
            // Cancelling the folder dialog leaves the setting and the label unchanged.
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                dlg.SelectedPath = ApplicationSettings.DataFolder;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    ApplicationSettings.SetDataFolder(dlg.SelectedPath);
                    // Shows the stored setting rather than the raw dialog path.
                    lbDataFolder.Text = ApplicationSettings.DataFolder;
                }
            }
        }

        protected new void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AcceptButton makes Enter run btSignIn_Click. CancelButton plus btnCancel's DialogResult
        /// of Cancel close the form on Esc or a click with no handler of its own.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginForm));
            this.btSignIn = new Button();
            this.btnCancel = new Button();
            this.txtEmail = new TextBox();
            this.txtPassword = new TextBox();
            this.labEmail = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.cbxKeepMe = new CheckBox();
            this.label4 = new Label();
            this.lbDataFolder = new LinkLabel();
            this.lbMessage = new Label();
            this.pbProcess = new ProgressBar();
            this.lbState = new Label();
            this.lbLogFile = new LinkLabel();
            this.lbMessage2 = new Label();
            this.btChangeDataFolder = new Button();
            this.label5 = new Label();
            this.SuspendLayout();
            // 
            // btSignIn
            // 
            this.btSignIn.Location = new Point(97, 214);
            this.btSignIn.Name = "btSignIn";
            this.btSignIn.Size = new Size(75, 23);
            this.btSignIn.TabIndex = 3;
            this.btSignIn.Text = "Sign In";
            this.btSignIn.UseVisualStyleBackColor = true;
            this.btSignIn.Click += new EventHandler(this.btSignIn_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(179, 214);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new Point(71, 124);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new Size(247, 20);
            this.txtEmail.TabIndex = 0;
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new Point(71, 152);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new Size(247, 20);
            this.txtPassword.TabIndex = 1;
            // 
            // labEmail
            // 
            this.labEmail.AutoSize = true;
            this.labEmail.Location = new Point(34, 127);
            this.labEmail.Name = "labEmail";
            this.labEmail.Size = new Size(32, 13);
            this.labEmail.TabIndex = 4;
            this.labEmail.Text = "Email";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 155);
            this.label2.Name = "label2";
            this.label2.Size = new Size(53, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Password";
            // 
            // label3
            // 
            this.label3.Location = new Point(14, 9);
            this.label3.Name = "label3";
            this.label3.Size = new Size(317, 26);
            this.label3.TabIndex = 6;
            this.label3.Text = "Welcome to Photo Party Upload Helper. Please enter your credentials\r\nto access a list of available events";
            // 
            // cbxKeepMe
            // 
            this.cbxKeepMe.AutoSize = true;
            this.cbxKeepMe.Location = new Point(119, 191);
            this.cbxKeepMe.Name = "cbxKeepMe";
            this.cbxKeepMe.Size = new Size(113, 17);
            this.cbxKeepMe.TabIndex = 2;
            this.cbxKeepMe.Text = "Keep me signed in";
            this.cbxKeepMe.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(14, 66);
            this.label4.Name = "label4";
            this.label4.Size = new Size(62, 13);
            this.label4.TabIndex = 11;
            this.label4.Text = "Data folder:";
            // 
            // lbDataFolder
            // 
            this.lbDataFolder.Location = new Point(79, 66);
            this.lbDataFolder.Name = "lbDataFolder";
            this.lbDataFolder.Size = new Size(210, 13);
            this.lbDataFolder.TabIndex = 5;
            this.lbDataFolder.TabStop = true;
            this.lbDataFolder.Text = "lbDataFolder";
            this.lbDataFolder.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lbDataFolder_LinkClicked);
            // 
            // lbMessage
            // 
            this.lbMessage.ForeColor = Color.Red;
            this.lbMessage.Location = new Point(-1, 175);
            this.lbMessage.Name = "lbMessage";
            this.lbMessage.Size = new Size(147, 13);
            this.lbMessage.TabIndex = 14;
            this.lbMessage.Text = "Invalid email or password";
            this.lbMessage.TextAlign = ContentAlignment.MiddleCenter;
            this.lbMessage.Visible = false;
            // 
            // pbProcess
            // 
            this.pbProcess.Location = new Point(17, 102);
            this.pbProcess.Name = "pbProcess";
            this.pbProcess.Size = new Size(314, 17);
            this.pbProcess.TabIndex = 15;
            this.pbProcess.Value = 78;
            this.pbProcess.Visible = false;
            // 
            // lbState
            // 
            this.lbState.AutoSize = true;
            this.lbState.Location = new Point(14, 86);
            this.lbState.Name = "lbState";
            this.lbState.Size = new Size(35, 13);
            this.lbState.TabIndex = 16;
            this.lbState.Text = "State:";
            this.lbState.Visible = false;
            // 
            // lbLogFile
            // 
            this.lbLogFile.AutoSize = true;
            this.lbLogFile.Location = new Point(141, 175);
            this.lbLogFile.Name = "lbLogFile";
            this.lbLogFile.Size = new Size(37, 13);
            this.lbLogFile.TabIndex = 17;
            this.lbLogFile.TabStop = true;
            this.lbLogFile.Text = "log file";
            this.lbLogFile.Visible = false;
            this.lbLogFile.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lbLogFile_LinkClicked);
            // 
            // lbMessage2
            // 
            this.lbMessage2.AutoSize = true;
            this.lbMessage2.ForeColor = Color.Red;
            this.lbMessage2.Location = new Point(202, 175);
            this.lbMessage2.Name = "lbMessage2";
            this.lbMessage2.Size = new Size(125, 13);
            this.lbMessage2.TabIndex = 18;
            this.lbMessage2.Text = "Invalid email or password";
            this.lbMessage2.TextAlign = ContentAlignment.MiddleCenter;
            this.lbMessage2.Visible = false;
            // 
            // btChangeDataFolder
            // 
            this.btChangeDataFolder.Location = new Point(293, 61);
            this.btChangeDataFolder.Name = "btChangeDataFolder";
            this.btChangeDataFolder.Size = new Size(25, 23);
            this.btChangeDataFolder.TabIndex = 19;
            this.btChangeDataFolder.Text = "...";
            this.btChangeDataFolder.UseVisualStyleBackColor = true;
            this.btChangeDataFolder.Click += new EventHandler(this.btChangeDataFolder_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(14, 44);
            this.label5.Name = "label5";
            this.label5.Size = new Size(204, 13);
            this.label5.TabIndex = 20;
            this.label5.Text = "Please make sure your firewall is disabled.";
            // 
            // LoginForm
            // 
            this.AcceptButton = this.btSignIn;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(349, 252);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btChangeDataFolder);
            this.Controls.Add(this.lbMessage2);
            this.Controls.Add(this.lbLogFile);
            this.Controls.Add(this.lbState);
            this.Controls.Add(this.pbProcess);
            this.Controls.Add(this.lbMessage);
            this.Controls.Add(this.lbDataFolder);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cbxKeepMe);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.labEmail);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.txtEmail);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btSignIn);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "LoginForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Sign In";
            this.Load += new EventHandler(this.LoginForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
