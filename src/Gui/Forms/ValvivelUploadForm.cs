/*
 * Runs a serial-port upload of a ValvivelProfile in three stages (convert, upload, verify) and
 * mirrors the progress of a ValvivelBuildThread onto three progress panels and a status label.
 * Init must be called after construction, because it stores the profile and fills the port list.
 * The upload button creates the thread and subscribes all of its events. A finished, failed or
 * cancelled event unsubscribes them through RemoveThread and clears the field. Whether that field
 * is set decides if the form may close and what the Cancel button does. Thread events can arrive
 * off the UI thread, so each handler re-posts itself with BeginInvoke.
 */
using VALVIVEL.PrireVan.Gui.Panels;
using VALVIVEL.PrireVan.Logic;
using VALVIVEL.PrireVan.Logic.Build;
using VALVIVEL.PrireVan.Util;
using VALVIVEL.PrireVan.Util.ErrorHandling;
using VALVIVEL.PrireVan.Util.MultiLanguage;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;

namespace VALVIVEL.PrireVan.Gui.Forms
{
    /// <summary>
    /// Dialog that converts a ValvivelProfile, transfers it over a serial port and verifies it, driven
    /// by events from a ValvivelBuildThread.
    /// </summary>
    public class ValvivelUploadForm : Form
    {
        /// <summary>
        /// Set by Init and passed to the build thread and to the error form when a stage reports an
        /// error.
        /// </summary>
        ValvivelProfile _profile;
        /// <summary>
        /// Non-null only while a run is active: it is assigned in btnStartUpload_Click and cleared
        /// by RemoveThread. FormClosing and the Cancel button both test it.
        /// </summary>
        ValvivelBuildThread _uploadThread;
        /// <summary>
        /// Set to true after a CompileFinished event with Success, and never reset in this form.
        /// Its negation is passed to StartUpload, so the value carries over to later attempts.
        /// </summary>
        Boolean _compiled = false;
        /// <summary>
        /// True after ThreadFinished, which turns the start button into an OK button that closes
        /// the form. A port refresh or a change of selection clears it again.
        /// </summary>
        Boolean _success = false;
        /// <summary>
        /// Counts verify errors in the current run. ThreadStarted resets it, and ThreadFinished
        /// reads it to pick the singular or plural message.
        /// </summary>
        Int32 _verifyRetries;

        private Label label1;
        private ComboBox cboComPorts;
        private Label lblStatus;
        private Button btnStartUpload;
        private Button btnCancelUpload;
        private Panel pnlUpload;
        private Label label2;
        private Button btnRefreshComPorts;
        private ImageList imlButtonIcons;
        private ImageList imlProgressIcons;
        private ValvivelBuildProgressPanel barProgressVerify;
        private ValvivelBuildProgressPanel barProgressUpload;
        private ValvivelBuildProgressPanel barProgressCompile;
        private IContainer components = null;

        /// <summary>
        /// Translation runs after InitializeComponent because the controls must exist first. The
        /// port list stays empty until Init is called.
        /// </summary>
        public ValvivelUploadForm()
        {
            InitializeComponent();
            ValvivelMultiLanguage.Translate(this);
        }

        public void Init(ValvivelProfile profile)
        {
            _profile = profile;

            // Fill the COM port combo box
            RefreshComPortsComboBox();

            // The bar captions are translated here in code, not in the designer, because the bars
            // are created without text.
            barProgressCompile.Init(ValvivelMultiLanguage.Translate("Convert profile to VALVIVEL program"));
            barProgressUpload.Init(ValvivelMultiLanguage.Translate("Upload program to VALVIVEL"));
            barProgressVerify.Init(ValvivelMultiLanguage.Translate("Verify uploaded program"));
        }

        /// <summary>
        /// Refills the combo box and selects the port saved in the settings if it is still present,
        /// otherwise the first port. Example: with ports COM1 and COM3 and COM3 saved, index 1 is
        /// selected; if COM7 was saved, index 0 is selected. Setting SelectedIndex after
        /// Items.Clear changes the index from -1, so cboComPorts_SelectedIndexChanged runs and
        /// writes the "Ready" status.
        /// </summary>
        private void RefreshComPortsComboBox()
        {
            String[] comPorts = SerialPort.GetPortNames();
            Int32 selectIndex = 0;
            String comPort = ValvivelSettings.LoadValue(ValvivelSettings.SETTING_UPLOAD_FORM_COM_PORT, String.Empty);
            // A refresh after a successful run puts the button back into upload mode, so the next
            // click starts a new upload instead of closing.
            _success = false;
            btnStartUpload.Text = ValvivelMultiLanguage.Translate("&Upload");
            btnStartUpload.Image = imlButtonIcons.Images["start"];

            // Fill the COM port combo box
            cboComPorts.Items.Clear();
            // With no ports, nothing is selected and the upload button stays disabled, so
            // btnStartUpload_Click cannot run with an empty port name.
            if (comPorts.Length == 0)
            {
                cboComPorts.Enabled = false;
                btnStartUpload.Enabled = false;
                lblStatus.Text = ValvivelMultiLanguage.Translate("No COM ports available.");
            }
            else
            {
                cboComPorts.Enabled = true;
                btnStartUpload.Enabled = true;
                for (Int32 i = 0; i < comPorts.Length; i++)
                {
                    cboComPorts.Items.Add(comPorts[i]);
                    if (!comPort.IsNullOrEmpty() && comPorts[i] == comPort)
                        selectIndex = i;
                }
                cboComPorts.SelectedIndex = selectIndex;
            }
        }

        /// <summary>
        /// Detaches every handler subscribed in btnStartUpload_Click, so a finished thread can no
        /// longer call into the form. Nulling the field lets FormClosing pass and makes Cancel
        /// close the form. It is only called from handlers that have already moved onto the UI
        /// thread.
        /// </summary>
        private void RemoveThread()
        {
            _uploadThread.ThreadStarted -= UploadThread_ThreadStarted;
            _uploadThread.ThreadFinished -= UploadThread_ThreadFinished;
            _uploadThread.ThreadFailed -= UploadThread_ThreadFailed;
            _uploadThread.ThreadCancelled -= UploadThread_ThreadCancelled;
            _uploadThread.CompileStarted -= UploadThread_CompileStarted;
            _uploadThread.CompileUpdated -= UploadThread_CompileUpdated;
            _uploadThread.CompileFinished -= UploadThread_CompileFinished;
            _uploadThread.UploadStarted -= UploadThread_UploadStarted;
            _uploadThread.UploadUpdated -= UploadThread_UploadUpdated;
            _uploadThread.UploadFinished -= UploadThread_UploadFinished;
            _uploadThread.VerifyStarted -= UploadThread_VerifyStarted;
            _uploadThread.VerifyUpdated -= UploadThread_VerifyUpdated;
            _uploadThread.VerifyFinished -= UploadThread_VerifyFinished;
            _uploadThread = null;
        }

        #region Form events

        /// <summary>
        /// Choosing another port cancels the OK state of a previous success, so the button uploads
        /// again.
        /// </summary>
        private void cboComPorts_SelectedIndexChanged(Object sender, EventArgs e)
        {
            // Reset the form
            lblStatus.BackColor = pnlUpload.BackColor;
            lblStatus.Text = ValvivelMultiLanguage.Translate("Ready to upload via {0}.", cboComPorts.SelectedItem);
            _success = false;
            btnStartUpload.Text = ValvivelMultiLanguage.Translate("&Upload");
            btnStartUpload.Image = imlButtonIcons.Images["start"];
        }

        private void btnRefreshComPorts_Click(Object sender, EventArgs e)
        {
            RefreshComPortsComboBox();
        }

        /// <summary>
        /// After a success the field is already null, so Close gets past FormClosing. Otherwise all
        /// handlers are attached before StartUpload, so no early event is lost. The port is saved
        /// right after the start, using the selected item, and RefreshComPortsComboBox reads it
        /// back next time.
        /// </summary>
        private void btnStartUpload_Click(Object sender, EventArgs e)
        {
            if (_success)
            {
                Close();
            }
            else
            {
                _uploadThread = new ValvivelBuildThread();
                _uploadThread.ThreadStarted += UploadThread_ThreadStarted;
                _uploadThread.ThreadFinished += UploadThread_ThreadFinished;
                _uploadThread.ThreadFailed += UploadThread_ThreadFailed;
                _uploadThread.ThreadCancelled += UploadThread_ThreadCancelled;
                _uploadThread.CompileStarted += UploadThread_CompileStarted;
                _uploadThread.CompileUpdated += UploadThread_CompileUpdated;
                _uploadThread.CompileFinished += UploadThread_CompileFinished;
                _uploadThread.UploadStarted += UploadThread_UploadStarted;
                _uploadThread.UploadUpdated += UploadThread_UploadUpdated;
                _uploadThread.UploadFinished += UploadThread_UploadFinished;
                _uploadThread.VerifyStarted += UploadThread_VerifyStarted;
                _uploadThread.VerifyUpdated += UploadThread_VerifyUpdated;
                _uploadThread.VerifyFinished += UploadThread_VerifyFinished;
                _uploadThread.StartUpload(_profile, cboComPorts.Text, !_compiled);
                ValvivelSettings.SaveValue(ValvivelSettings.SETTING_UPLOAD_FORM_COM_PORT, cboComPorts.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// Stop only requests the cancel. The form stays open until a terminal event runs
        /// RemoveThread, and a second click meanwhile calls Stop again.
        /// </summary>
        private void btnCancelUpload_Click(Object sender, EventArgs e)
        {
            // Cancel the upload, else close the form
            if (_uploadThread == null)
                Close();
            else
                _uploadThread.Stop();
        }

        private void ValvivelUploadForm_Shown(Object sender, EventArgs e)
        {
            btnStartUpload.Focus();
        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so these keys reach the form even when a child
        /// control has focus. Escape during a run is still blocked by FormClosing.
        /// </summary>
        private void ValvivelUploadForm_KeyDown(Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
            else if (e.KeyCode == Keys.Return)
                btnStartUpload.PerformClick();
        }

        /// <summary>
        /// This blocks every close path (Escape, Cancel, the title-bar button) while a run is
        /// active.
        /// </summary>
        private void ValvivelUploadForm_FormClosing(Object sender, FormClosingEventArgs e)
        {
            // Cancel the form closing when the thread is busy
            if (_uploadThread != null)
                e.Cancel = true;
        }
        #endregion

        #region Upload thread events

        private void UploadThread_ThreadStarted(Object sender, EventArgs e)
        {
            // This marshalling pattern repeats in every thread handler: a call from a worker
            // thread queues the same handler on the UI thread and returns, so only the UI thread
            // touches the controls.
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)(() => UploadThread_ThreadStarted(sender, e)));
                return;
            }

            // The retry count starts fresh for each run, so retries from an earlier failed attempt
            // do not show up in the final message.
            _verifyRetries = 0;
            btnStartUpload.Enabled = false;
            btnRefreshComPorts.Enabled = false;
            cboComPorts.Enabled = false;
            lblStatus.Text = ValvivelMultiLanguage.Translate("The upload is in progress ...");
        }

        /// <summary>
        /// The button becomes OK and _success is set after RemoveThread, so the next click, or
        /// Return, closes the form without being blocked.
        /// </summary>
        private void UploadThread_ThreadFinished(Object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)(() => UploadThread_ThreadFinished(sender, e)));
                return;
            }

            btnRefreshComPorts.Enabled = true;
            cboComPorts.Enabled = true;
            btnStartUpload.Enabled = true;
            btnStartUpload.Text = ValvivelMultiLanguage.Translate("&OK");
            btnStartUpload.Image = imlButtonIcons.Images["ok"];
            RemoveThread();
            _success = true;

            // Update message
            if (_verifyRetries == 0)
                lblStatus.Text = ValvivelMultiLanguage.Translate("The upload was completed successfully.");
            else if (_verifyRetries == 1)
                lblStatus.Text = ValvivelMultiLanguage.Translate("The upload was completed successfully (1 retry).");
            else
                lblStatus.Text = ValvivelMultiLanguage.Translate("The upload was completed successfully ({0} retries).", _verifyRetries);
            btnStartUpload.Focus();
        }

        /// <summary>
        /// Unlike ThreadFinished, _success stays false here, so the button keeps its upload role
        /// for another attempt with the same or another port.
        /// </summary>
        private void UploadThread_ThreadFailed(Object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)(() => UploadThread_ThreadFailed(sender, e)));
                return;
            }

            btnRefreshComPorts.Enabled = true;
            cboComPorts.Enabled = true;
            btnStartUpload.Enabled = true;
            btnStartUpload.Text = ValvivelMultiLanguage.Translate("&Upload");
            btnStartUpload.Image = imlButtonIcons.Images["start"];
            RemoveThread();
            lblStatus.Text = ValvivelMultiLanguage.Translate("The upload failed.");
            btnStartUpload.Focus();
        }

        private void UploadThread_ThreadCancelled(Object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)(() => UploadThread_ThreadCancelled(sender, e)));
                return;
            }

            btnRefreshComPorts.Enabled = true;
            cboComPorts.Enabled = true;
            btnStartUpload.Enabled = true;
            btnStartUpload.Text = ValvivelMultiLanguage.Translate("&Upload");
            btnStartUpload.Image = imlButtonIcons.Images["start"];
            RemoveThread();
            lblStatus.Text = ValvivelMultiLanguage.Translate("The upload was cancelled.");
            btnStartUpload.Focus();
        }

        /// <summary>
        /// The later bars are reset so that results from a previous attempt do not stay visible
        /// while a new conversion runs.
        /// </summary>
        private void UploadThread_CompileStarted(Object sender, ValvivelBuildProgress e)
        {
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)(() => UploadThread_CompileStarted(sender, e)));
                return;
            }

            barProgressCompile.Start();
            barProgressUpload.Reset();
            barProgressVerify.Reset();
        }

        private void UploadThread_CompileUpdated(Object sender, ValvivelBuildProgress e)
        {
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)(() => UploadThread_CompileUpdated(sender, e)));
                return;
            }

            barProgressCompile.Update(e);
        }

        /// <summary>
        /// A conversion error opens the error form for the profile. Only a Success status marks the
        /// profile as converted; other statuses leave _compiled unchanged.
        /// </summary>
        private void UploadThread_CompileFinished(Object sender, ValvivelBuildProgress e)
        {
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)(() => UploadThread_CompileFinished(sender, e)));
                return;
            }

            barProgressCompile.Finish(e);
            if (e.Status == ValvivelBuildStatus.Error)
            {
                ValvivelErrorForm.Show(_profile, e.Error);
            }
            else if (e.Status == ValvivelBuildStatus.Success)
            {
                _compiled = true;
            }
        }

        /// <summary>
        /// Only the verify bar is reset, so the compile bar keeps whatever state it last showed.
        /// </summary>
        private void UploadThread_UploadStarted(Object sender, ValvivelBuildProgress e)
        {
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)(() => UploadThread_UploadStarted(sender, e)));
                return;
            }

            barProgressUpload.Start();
            barProgressVerify.Reset();
        }

        private void UploadThread_UploadUpdated(Object sender, ValvivelBuildProgress e)
        {
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)(() => UploadThread_UploadUpdated(sender, e)));
                return;
            }

            barProgressUpload.Update(e);
        }

        private void UploadThread_UploadFinished(Object sender, ValvivelBuildProgress e)
        {
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)(() => UploadThread_UploadFinished(sender, e)));
                return;
            }

            barProgressUpload.Finish(e);
            if (e.Status == ValvivelBuildStatus.Error)
            {
                ValvivelErrorForm.Show(_profile, e.Error);
            }
        }

        private void UploadThread_VerifyStarted(Object sender, ValvivelBuildProgress e)
        {
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)(() => UploadThread_VerifyStarted(sender, e)));
                return;
            }

            barProgressVerify.Start();
        }

        private void UploadThread_VerifyUpdated(Object sender, ValvivelBuildProgress e)
        {
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)(() => UploadThread_VerifyUpdated(sender, e)));
                return;
            }

            barProgressVerify.Update(e);
        }

        /// <summary>
        /// The count is incremented before formatting, so the first failure shows "retry 1". For
        /// example, two failed verifications followed by a success end with "(2 retries)" in
        /// ThreadFinished.
        /// </summary>
        private void UploadThread_VerifyFinished(Object sender, ValvivelBuildProgress e)
        {
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)(() => UploadThread_VerifyFinished(sender, e)));
                return;
            }

            barProgressVerify.Finish(e);
            if (e.Status == ValvivelBuildStatus.Error)
            {
                lblStatus.Text = ValvivelMultiLanguage.Translate("Verification failed, retry {0} ...", ++_verifyRetries);
            }
        }

        #endregion

        #region Designer

        /// <summary>
        /// The components container owns the two ImageLists created with it, so disposing it
        /// releases them together with the form.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The image keys "start" and "ok" set here are the names the code looks
        /// up to swap the start button's icon. The controls whose text is written at run time carry
        /// the IGNORE_LANGUAGE tag, and the FormClosing, Shown and KeyDown handlers are attached at
        /// the end.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ValvivelUploadForm));
            label1 = new Label();
            cboComPorts = new ComboBox();
            lblStatus = new Label();
            btnStartUpload = new Button();
            btnCancelUpload = new Button();
            pnlUpload = new Panel();
            barProgressVerify = new ValvivelBuildProgressPanel();
            barProgressUpload = new ValvivelBuildProgressPanel();
            barProgressCompile = new ValvivelBuildProgressPanel();
            label2 = new Label();
            btnRefreshComPorts = new Button();
            imlButtonIcons = new ImageList(components);
            imlProgressIcons = new ImageList(components);
            pnlUpload.SuspendLayout();
            SuspendLayout();

            // label1
            label1.AutoSize = true;
            label1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label1.Location = new Point(4, 6);
            label1.Name = "label1";
            label1.Size = new Size(104, 13);
            label1.TabIndex = 2;
            label1.Text = "Select COM port:";

            // cboComPorts
            cboComPorts.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            cboComPorts.DropDownStyle = ComboBoxStyle.DropDownList;
            cboComPorts.FormattingEnabled = true;
            cboComPorts.Location = new Point(7, 22);
            cboComPorts.Name = "cboComPorts";
            cboComPorts.Size = new Size(327, 21);
            cboComPorts.TabIndex = 1;
            cboComPorts.Tag = "IGNORE_LANGUAGE";
            cboComPorts.SelectedIndexChanged += cboComPorts_SelectedIndexChanged;

            // lblStatus
            lblStatus.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lblStatus.BorderStyle = BorderStyle.FixedSingle;
            lblStatus.Location = new Point(7, 70);
            lblStatus.Name = "lblStatus";
            lblStatus.Padding = new Padding(0, 10, 0, 0);
            lblStatus.Size = new Size(355, 109);
            lblStatus.TabIndex = 7;
            lblStatus.Tag = "IGNORE_LANGUAGE";
            lblStatus.Text = "lblStatus";
            lblStatus.TextAlign = ContentAlignment.TopCenter;

            // btnStartUpload
            btnStartUpload.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnStartUpload.Image = (Image)resources.GetObject("btnStartUpload.Image");
            btnStartUpload.ImageAlign = ContentAlignment.MiddleLeft;
            btnStartUpload.Location = new Point(262, 206);
            btnStartUpload.Name = "btnStartUpload";
            btnStartUpload.Size = new Size(120, 23);
            btnStartUpload.TabIndex = 101;
            btnStartUpload.Text = "&Upload";
            btnStartUpload.UseVisualStyleBackColor = true;
            btnStartUpload.Click += btnStartUpload_Click;

            // btnCancelUpload
            btnCancelUpload.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnCancelUpload.Image = (Image)resources.GetObject("btnCancelUpload.Image");
            btnCancelUpload.ImageAlign = ContentAlignment.MiddleLeft;
            btnCancelUpload.Location = new Point(12, 206);
            btnCancelUpload.Name = "btnCancelUpload";
            btnCancelUpload.Size = new Size(120, 23);
            btnCancelUpload.TabIndex = 100;
            btnCancelUpload.Text = "&Cancel";
            btnCancelUpload.UseVisualStyleBackColor = true;
            btnCancelUpload.Click += btnCancelUpload_Click;

            // pnlUpload
            pnlUpload.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            pnlUpload.BackColor = SystemColors.Window;
            pnlUpload.BorderStyle = BorderStyle.FixedSingle;
            pnlUpload.Controls.Add(barProgressVerify);
            pnlUpload.Controls.Add(barProgressUpload);
            pnlUpload.Controls.Add(barProgressCompile);
            pnlUpload.Controls.Add(label2);
            pnlUpload.Controls.Add(btnRefreshComPorts);
            pnlUpload.Controls.Add(lblStatus);
            pnlUpload.Controls.Add(label1);
            pnlUpload.Controls.Add(cboComPorts);
            pnlUpload.Location = new Point(12, 12);
            pnlUpload.Name = "pnlUpload";
            pnlUpload.Size = new Size(370, 188);
            pnlUpload.TabIndex = 11;

            // barProgressVerify
            barProgressVerify.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            barProgressVerify.Location = new Point(14, 148);
            barProgressVerify.Name = "barProgressVerify";
            barProgressVerify.Size = new Size(341, 24);
            barProgressVerify.TabIndex = 24;
            barProgressVerify.Tag = "IGNORE_LANGUAGE";

            // barProgressUpload
            barProgressUpload.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            barProgressUpload.Location = new Point(14, 125);
            barProgressUpload.Name = "barProgressUpload";
            barProgressUpload.Size = new Size(341, 24);
            barProgressUpload.TabIndex = 23;
            barProgressUpload.Tag = "IGNORE_LANGUAGE";

            // barProgressCompile
            barProgressCompile.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            barProgressCompile.Location = new Point(14, 102);
            barProgressCompile.Name = "barProgressCompile";
            barProgressCompile.Size = new Size(341, 24);
            barProgressCompile.TabIndex = 22;
            barProgressCompile.Tag = "IGNORE_LANGUAGE";

            // label2
            label2.AutoSize = true;
            label2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label2.Location = new Point(4, 55);
            label2.Name = "label2";
            label2.Size = new Size(47, 13);
            label2.TabIndex = 21;
            label2.Text = "Status:";

            // btnRefreshComPorts
            btnRefreshComPorts.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnRefreshComPorts.Image = (Image)resources.GetObject("btnRefreshComPorts.Image");
            btnRefreshComPorts.Location = new Point(338, 21);
            btnRefreshComPorts.Name = "btnRefreshComPorts";
            btnRefreshComPorts.Size = new Size(24, 24);
            btnRefreshComPorts.TabIndex = 2;
            btnRefreshComPorts.UseVisualStyleBackColor = true;
            btnRefreshComPorts.Click += btnRefreshComPorts_Click;

            // imlButtonIcons
            imlButtonIcons.ImageStream = (ImageListStreamer)resources.GetObject("imlButtonIcons.ImageStream");
            imlButtonIcons.TransparentColor = Color.Transparent;
            imlButtonIcons.Images.SetKeyName(0, "start");
            imlButtonIcons.Images.SetKeyName(1, "ok");

            // imlProgressIcons
            imlProgressIcons.ImageStream = (ImageListStreamer)resources.GetObject("imlProgressIcons.ImageStream");
            imlProgressIcons.TransparentColor = Color.Transparent;
            imlProgressIcons.Images.SetKeyName(0, "NotStarted");
            imlProgressIcons.Images.SetKeyName(1, "Success");
            imlProgressIcons.Images.SetKeyName(2, "Error");

            // ValvivelUploadForm
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(394, 241);
            Controls.Add(pnlUpload);
            Controls.Add(btnCancelUpload);
            Controls.Add(btnStartUpload);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new Size(400, 219);
            Name = "ValvivelUploadForm2";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Upload profile to VALVIVEL:";
            FormClosing += ValvivelUploadForm_FormClosing;
            Shown += ValvivelUploadForm_Shown;
            KeyDown += ValvivelUploadForm_KeyDown;
            pnlUpload.ResumeLayout(false);
            pnlUpload.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}
