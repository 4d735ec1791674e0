/*
 * Runs a supplied action on a background worker while showing a borderless modal dialog with its
 * progress. ShowForm wires the handlers and blocks in ShowDialog. The Load handler then starts the
 * worker, and connector progress events reach the label and bar through ReportProgress. On
 * completion any exception is stored in Error and the form closes. The cancel button only sets
 * connector.Cancelled, and the dialog stays open until the worker finishes.
 */
using MellaRex.BLL;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MellaRex.UI
{
    public class ProgressForm : Form
    {
        private Label lbState;
        private ProgressBar pbProcess;
        internal BackgroundWorker bgwProcess;
        private Button btnDoNotSync;
        private IContainer components = null;

        public Exception Error { get; set; }

        public ProgressForm()
        {
            InitializeComponent();
            // Clears the designer's preset bar value of 78 to an empty range.
            InitProgresser(null, EventArgs.Empty);
        }

        public void InitProgresser(object sender, EventArgs arg)
        {
            pbProcess.Maximum = 0;
            pbProcess.Value = 0;
        }

        public void ShowForm(Action process, IEventConnector connector)
        {
            ShowInTaskbar = false;

            bgwProcess.DoWork += (s, e) =>
            {
                // ReportProgress raises ProgressChanged back on the UI thread, so connector events
                // from the worker can update controls.
                connector.GetEvents += (object x, ProgressEventArg arg) => bgwProcess.ReportProgress(arg.Value, arg);
                process();
            };

            bgwProcess.RunWorkerCompleted += (s, e) =>
            {
                // Error is null on success, and callers read it after ShowDialog returns.
                Error = e.Error;
                Close();
            };

            btnDoNotSync.Click += (s, e) => 
            {
                DialogResult result = MessageBox.Show("Any recent changes to your events will not be updated.", "Are you sure?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    btnDoNotSync.Enabled = false;
                    connector.Cancelled = true;
                    lbState.Text = "Cancelling...";
                }
            };

            ShowDialog();
        }

        private void ProgressForm_Load(object sender, EventArgs e)
        {
            // Starting on Load ensures the dialog exists before progress arrives.
            bgwProcess.RunWorkerAsync();
        }

        private void bgwProcess_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            var res = e.UserState as ProgressEventArg;
            if (res == null) return;

            lbState.Text = res.Message;
            // Maximum must grow before Value is set, since for example Value 3 against Maximum 0
            // would throw.
            if (res.Total != pbProcess.Maximum) pbProcess.Maximum = res.Total;
            pbProcess.Value = res.Value;
            Application.DoEvents();
        }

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
            this.lbState = new Label();
            this.pbProcess = new ProgressBar();
            this.bgwProcess = new BackgroundWorker();
            this.btnDoNotSync = new Button();
            this.SuspendLayout();
            // 
            // lbState
            // 
            this.lbState.AutoSize = true;
            this.lbState.Location = new Point(12, 6);
            this.lbState.Name = "lbState";
            this.lbState.Size = new Size(35, 13);
            this.lbState.TabIndex = 18;
            this.lbState.Text = "State:";
            // 
            // pbProcess
            // 
            this.pbProcess.Location = new Point(12, 22);
            this.pbProcess.Name = "pbProcess";
            this.pbProcess.Size = new Size(314, 17);
            this.pbProcess.TabIndex = 17;
            this.pbProcess.Value = 78;
            // 
            // bgwProcess
            // 
            this.bgwProcess.WorkerReportsProgress = true;
            this.bgwProcess.ProgressChanged += new ProgressChangedEventHandler(this.bgwProcess_ProgressChanged);
            // 
            // btnDoNotSync
            // 
            this.btnDoNotSync.Location = new Point(135, 44);
            this.btnDoNotSync.Name = "btnDoNotSync";
            this.btnDoNotSync.Size = new Size(75, 23);
            this.btnDoNotSync.TabIndex = 19;
            this.btnDoNotSync.Text = "Do not sync";
            this.btnDoNotSync.UseVisualStyleBackColor = true;
            // 
            // ProgressForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(345, 70);
            this.Controls.Add(this.btnDoNotSync);
            this.Controls.Add(this.lbState);
            this.Controls.Add(this.pbProcess);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "ProgressForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "ProgressForm";
            this.Load += new EventHandler(this.ProgressForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
