/*
 * Shows license text from an application resource in an embedded browser as a modal dialog and
 * reports the user's choice through DialogResult. Load assigns the HTML, which raises
 * DocumentCompleted so the page's beforeunload can be hooked, and starts a delayed background task
 * that later enables Accept through InvokeIfNeeded. The not-show-again checkbox is mirrored into a
 * public property that the caller reads after the dialog closes.
 */
using System;
using System.ComponentModel;
using System.Timers;
using System.Drawing;
using System.Windows.Forms;
using System.Threading.Tasks;
using Localization;
using ShareCommon;

namespace TopEmailMarketing
{
    /// <summary>
    /// Accept starts disabled. It is enabled either five seconds after load or when the page's
    /// checkMD5 script returns true on beforeunload.
    /// </summary>
    public class frmEula : Form
    {
        private IContainer components;
        private WebBrowser wbConfig;
        private Button btnAccept;
        private Button btnCancel;
        private CheckBox chkNotShowAgain;

        /// <summary>
        /// Set only by the checkbox handler, so it stays false if the box is never toggled.
        /// </summary>
        public bool IsCheckedNotShowAgain { get; set; }

        public frmEula()
        {
            this.InitializeComponent();
            // With drop turned off, a file dragged onto the control does not make it navigate away
            // from the license page.
            wbConfig.AllowWebBrowserDrop = false;
            // The handler is attached here, before Load assigns DocumentText, so the first
            // completed document is seen.
            wbConfig.DocumentCompleted += WbConfig_DocumentCompleted;
        }

        private void WbConfig_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // The page window only exists once the document has completed. Assigning DocumentText
            // again attaches the handler again.
            wbConfig.Document.Window.AttachEventHandler("beforeunload", WbConfig_BeforeUnload);
        }

        private void frmEula_Load(object sender, EventArgs e)
        {
            CenterToParent();
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            // The HTML loads asynchronously, and DocumentCompleted fires after this line returns.
            wbConfig.DocumentText = AppModels.Resources2.eulaContent;
            DisableContent();
        }

        private void DisableContent()
        {
            // The wait runs on a pool task so the Load handler returns at once and the UI thread
            // is never blocked.
            Task.Factory.StartNew(() => WaitContentReady());
        }

        private async Task WaitContentReady()
        {
            // The five seconds run from Load, not from when the page finishes rendering.
            await Task.Delay(TimeSpan.FromSeconds(5));
            // The task has no UI synchronization context, so the button change must go through
            // InvokeIfNeeded.
            this.InvokeIfNeeded(() => EnableAccept());
        }

        private void EnableAccept()
        {
            btnAccept.Enabled = true;
        }

        private void WbConfig_BeforeUnload(object sender, EventArgs e)
        {
            // This fixed string is the only argument passed to the page's checkMD5 function, which
            // does the check.
            string jsChecksum = "f80459e6d4b0d261a76b70aba64e7720f13e4d1f35ec8c1eca68eb827bc603f064a699f77e36e3335b5823ce50032c4e90e7b983a5ddae422f6f299a472ac3a9";
            // The script result is unboxed directly, so checkMD5 must return a bool.
            bool result = (bool)wbConfig.Document.InvokeScript("checkMD5", new object[] { jsChecksum });
            // A false result leaves the button unchanged, so the five-second timer can still
            // enable it.
            if (result == true)
            {
               btnAccept.Enabled = true;
            }
        }

        private void chkNotShowAgain_CheckedChanged(object sender, EventArgs e)
        {
            // This only records the choice; the caller reads IsCheckedNotShowAgain after the
            // dialog closes.
            IsCheckedNotShowAgain = chkNotShowAgain.Checked;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a modal dialog with that result.
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnAccept_Click(object sender, EventArgs e)
        {
            // Either button closes the dialog, and IsCheckedNotShowAgain keeps its value whichever
            // one is pressed.
            this.DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the controls at fixed pixel positions in a 904x450 client area, takes names and
        /// captions from StringPool, and creates Accept disabled.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmEula));
            this.wbConfig = new WebBrowser();
            this.btnCancel = new Button();
            this.btnAccept = new Button();
            this.chkNotShowAgain = new CheckBox();
            this.SuspendLayout();

            this.wbConfig.Location = new Point(12, 12);
            this.wbConfig.MinimumSize = new Size(20, 20);
            this.wbConfig.Name = StringPool.GetString10();
            this.wbConfig.Size = new Size(879, 380);
            this.wbConfig.TabIndex = 0;

            this.btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnCancel.Image = AppModels.Resources2.icons8_cancel_20;
            this.btnCancel.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new Point(786, 401);
            this.btnCancel.Name = StringPool.GetString11();
            this.btnCancel.Size = new Size(106, 40);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = StringPool.GetString12();
            this.btnCancel.TextAlign = ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += btnCancel_Click;

            this.btnAccept.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnAccept.Enabled = false;
            this.btnAccept.Image = AppModels.Resources2.icons8_check_20;
            this.btnAccept.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnAccept.Location = new Point(640, 401);
            this.btnAccept.Name = StringPool.GetString13();
            this.btnAccept.Size = new Size(140, 40);
            this.btnAccept.TabIndex = 6;
            this.btnAccept.Text = StringPool.GetString14();
            this.btnAccept.TextAlign = ContentAlignment.MiddleRight;
            this.btnAccept.UseVisualStyleBackColor = false;
            this.btnAccept.Click += btnAccept_Click;

            this.chkNotShowAgain.AutoSize = true;
            this.chkNotShowAgain.Location = new Point(12, 411);
            this.chkNotShowAgain.Name = StringPool.GetString15();
            this.chkNotShowAgain.Size = new Size(202, 17);
            this.chkNotShowAgain.TabIndex = 7;
            this.chkNotShowAgain.Text = StringPool.GetString16();
            this.chkNotShowAgain.UseVisualStyleBackColor = true;
            this.chkNotShowAgain.CheckedChanged += chkNotShowAgain_CheckedChanged;

            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new Size(904, 450);
            this.Controls.Add(this.chkNotShowAgain);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnAccept);
            this.Controls.Add(this.wbConfig);
            this.Icon = (Icon)resources.GetObject(StringPool.GetString17());
            this.Name = StringPool.GetString18();
            this.Text = StringPool.GetString19();
            this.Load += frmEula_Load;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
