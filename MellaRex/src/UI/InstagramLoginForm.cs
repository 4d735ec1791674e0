/*
 * Collects a username and password, then runs InstagramApi.InstagramLogin2 on a BackgroundWorker
 * so the dialog stays responsive during the call. The click handler validates the boxes, disables
 * the form and hands both strings to the worker. DoWork stores the returned bytes in LoginData.
 * The completed handler re-enables the form and either reports the exception or closes with OK.
 */
using MellaRex.Services;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MellaRex.UI
{
    /// <summary>
    /// Modal dialog that signs in on a background worker. After an OK result, LoginData holds what
    /// InstagramLogin2 returned and Username holds the entered name.
    /// </summary>
    public class InstagramLoginForm : Form
    {
        private Button buttonCancel;
        private Button buttonLogin;
        private Label label2;
        private Label label1;
        private TextBox textBoxPassword;
        private TextBox textBoxUsername;
        private BackgroundWorker backgroundWorkerLogin;
        private IContainer components = null;

        public InstagramLoginForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The username is checked first, so with both boxes blank only the username message
        /// appears and focus moves there; the worker is not started.
        /// </summary>
        private void buttonLogin_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrWhiteSpace(textBoxUsername.Text))
            {
                MessageBox.Show("Please enter username", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBoxUsername.Focus();
                return;
            }
            if (String.IsNullOrWhiteSpace(textBoxPassword.Text))
            {
                MessageBox.Show("Please enter password", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBoxPassword.Focus();
                return;
            }

            // Disabling the whole form blocks a second click while the worker is busy.
            // RunWorkerAsync throws InvalidOperationException if it is called again before the
            // worker completes.
            Enabled = false;
            Cursor = Cursors.WaitCursor;
            // The text is read here on the UI thread and passed as a two-item array. DoWork
            // expects the username at index 0 and the password at index 1.
            backgroundWorkerLogin.RunWorkerAsync(new string[] { textBoxUsername.Text, textBoxPassword.Text });
        }

        /// <summary>
        /// The form is disabled while a login runs, so this is reachable only between attempts.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Reads the text box live, so it reports whatever was typed when the dialog closed.
        /// </summary>
        public string Username
        {
            get
            {
                return textBoxUsername.Text;
            }
        }

        /// <summary>
        /// Keeps its earlier value, null on a fresh form, when InstagramLogin2 throws, because the
        /// assignment is then skipped.
        /// </summary>
        public byte[] LoginData { get; private set; }

        /// <summary>
        /// Runs on a worker thread, so it must not touch controls. An exception thrown here arrives
        /// as e.Error in the completed handler.
        /// </summary>
        private void backgroundWorkerLogin_DoWork(object sender, DoWorkEventArgs e)
        {
            string[] data = e.Argument as string[];
            // A new InstagramApi is created for every attempt.
            InstagramApi api = new InstagramApi();
            LoginData = api.InstagramLogin2(data[0], data[1]);
        }

        private void backgroundWorkerLogin_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Re-enabling comes first on both outcomes so the user can retry once the error box
            // closes; clearing Cursor drops the wait cursor set before the worker started.
            Enabled = true;
            Cursor = null;

            // On failure the dialog stays open so the user can retry. Only success closes it with
            // OK.
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                DialogResult = DialogResult.OK;
            }
        }

        private void InstagramLoginForm_Load(object sender, EventArgs e)
        {
            // Places the caret in the username box as soon as the dialog opens.
            textBoxUsername.Select();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires the Click, DoWork, RunWorkerCompleted and Load handlers above; the constructor
        /// calls it before any field is used.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonCancel = new Button();
            this.buttonLogin = new Button();
            this.label2 = new Label();
            this.label1 = new Label();
            this.textBoxPassword = new TextBox();
            this.textBoxUsername = new TextBox();
            this.backgroundWorkerLogin = new BackgroundWorker();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new Point(197, 86);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            // 
            // buttonLogin
            // 
            this.buttonLogin.Location = new Point(80, 86);
            this.buttonLogin.Name = "buttonLogin";
            this.buttonLogin.Size = new Size(75, 23);
            this.buttonLogin.TabIndex = 6;
            this.buttonLogin.Text = "Login";
            this.buttonLogin.UseVisualStyleBackColor = true;
            this.buttonLogin.Click += new EventHandler(this.buttonLogin_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(24, 50);
            this.label2.Name = "label2";
            this.label2.Size = new Size(53, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "Password";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(22, 22);
            this.label1.Name = "label1";
            this.label1.Size = new Size(55, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "Username";
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Location = new Point(83, 47);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.PasswordChar = '*';
            this.textBoxPassword.Size = new Size(247, 20);
            this.textBoxPassword.TabIndex = 8;
            // 
            // textBoxUsername
            // 
            this.textBoxUsername.Location = new Point(83, 19);
            this.textBoxUsername.Name = "textBoxUsername";
            this.textBoxUsername.Size = new Size(247, 20);
            this.textBoxUsername.TabIndex = 7;
            // 
            // backgroundWorkerLogin
            // 
            this.backgroundWorkerLogin.DoWork += new DoWorkEventHandler(this.backgroundWorkerLogin_DoWork);
            this.backgroundWorkerLogin.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.backgroundWorkerLogin_RunWorkerCompleted);
            // 
            // InstagramLoginForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(352, 124);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxPassword);
            this.Controls.Add(this.textBoxUsername);
            this.Controls.Add(this.buttonLogin);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InstagramLoginForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Instagram Login";
            this.Load += new EventHandler(this.InstagramLoginForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
