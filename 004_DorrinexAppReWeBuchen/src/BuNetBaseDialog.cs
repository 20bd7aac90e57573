/*
 * Hosts a caller-supplied UserControl in a resizable form with OK and Cancel buttons. The nested
 * Builder stores the options in private fields, then runs InitializeComponent and docks the
 * control into the panel. ShowModeless can record a numeric owner window handle and a dialog id
 * before showing the form without blocking. On Load the options are applied, and saved bounds are
 * restored from an XML profile resource named after the dialog id; FormClosing writes the current
 * bounds back. Each button first raises CanClose so subscribers can veto, then raises OkClicked or
 * CancelClicked and closes, and FormClosed posts a window message carrying the dialog id to the
 * recorded handle.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Dorrinex.App.ReWe.Common;
using Dorrinex.Configuration;
using Dorrinex.Diagnostics;
using Dorrinex.Framework.Base;

namespace Dorrinex.App.ReWe.Buchen
{
    // =================================================================================================
    public sealed class BuNetBaseDialog : Form
    // =================================================================================================
    {
        #region Constructors ==========================================================================

        /// <summary>
        /// Private, so in the shown code instances come only from Builder; InitializeComponent is
        /// run by Build, not here.
        /// </summary>
        private BuNetBaseDialog()
        {
        }

        #endregion

        #region Fields ================================================================================

        /// <summary>
        /// Window message posted to the owner on close, with wParam set to _dialogId and lParam set
        /// to 0.
        /// </summary>
        private const  int                     WmBuNetBaseDialogClosed = 0x068C;
        private        UserControl             _userControl;
        private        string                  _title;
        private        Control                 _controlToFocus;
        private        bool                    _hideCancelButton;
        private        bool                    _storeWindowPos;
        /// <summary>
        /// Defaults to true, so unless the builder passes false the form loads as a sizable tool
        /// window without a taskbar button.
        /// </summary>
        private        bool                    _showAsToolWindow = true;
        /// <summary>
        /// Stays zero unless ShowModeless received a parseable handle; FormClosed posts only when
        /// it is non-zero.
        /// </summary>
        private        IntPtr                  _viewHandle;
        /// <summary>
        /// Also selects the settings resource Settings_{id}.xml; it stays 0 when ShowModeless got
        /// no valid handle, so all such dialogs share Settings_0.xml.
        /// </summary>
        private        int                     _dialogId;
        /// <summary>
        /// Created in Load only when _storeWindowPos is set, and read again in FormClosing under
        /// the same condition.
        /// </summary>
        private        BuNetBaseDialogSettings _settings;

        private System.ComponentModel.IContainer      components;
        private DevExpress.XtraEditors.PanelControl   panel;
        private DevExpress.XtraEditors.SimpleButton   btnOk;
        private DevExpress.XtraEditors.SimpleButton   btnCancel;

        #endregion

        #region Properties, Indexers ==================================================================

        #endregion

        #region Methods ===============================================================================

        /// <summary>
        /// Both ids arrive as decimal strings; for example "132456" and "3" give handle 132456 and
        /// id 3. dialogId is parsed only when viewHandle parses, and int.Parse throws if dialogId
        /// is then not numeric.
        /// </summary>
        public void ShowModeless(string viewHandle, string dialogId, bool topMost)
        {
            Static.Trace.TraceInformation($"BuNetBaseDialog.ShowModeless(): viewHandle={viewHandle}, topMost={topMost}");

            if (!string.IsNullOrEmpty(viewHandle) && int.TryParse(viewHandle, out var handle))
            {
                _viewHandle = (IntPtr)handle;
                _dialogId   = int.Parse(dialogId);
            }

            TopMost = topMost;

            // Returns at once; results come back through the events and the posted close message.
            Show();
        }

        #endregion

        #region Event Handlers ========================================================================

        private void BuNetBaseDialog_Load(object sender, EventArgs e)
        {
            Static.Trace.TraceInformation("BuNetBaseDialog.BuNetBaseDialog_Load()");

            if (_hideCancelButton) { btnCancel.Visible = false; }

            if (_storeWindowPos)
            {
                // Returns the defaults 50,50 and 800x400 when the resource can't be read, so the
                // rectangle below is normally non-empty.
                _settings = BuNetBaseDialogSettings.LoadSearchOptions(this);
                var bounds = new Rectangle(_settings.Location, _settings.Size);
                // Rectangle.Empty is all zeros, so only bounds stored with zero location and zero
                // size are ignored.
                if (bounds != Rectangle.Empty)
                {
                    // Bounds that lie on no current screen keep only their size, and Windows
                    // chooses the position.
                    if (GuiUtilities.IsVisibleOnAnyScreen(bounds))
                    {
                        Bounds = bounds;
                    }
                    else
                    {
                        StartPosition = FormStartPosition.WindowsDefaultLocation;
                        Size          = bounds.Size;
                    }
                }
            }

            if (_showAsToolWindow)
            {
                FormBorderStyle = FormBorderStyle.SizableToolWindow;
                ShowInTaskbar = false; // wichtig: darf auf keinen Fall Button im Task-Bar haben
            }
            else
            {
                FormBorderStyle = FormBorderStyle.Sizable;
                ShowInTaskbar = true;
            }

            // Runs after the options above; Focus comes before Select so that a chosen child
            // control ends up with focus. The title is set last and replaces the designer text.
            _userControl.Show();
            _userControl.Focus();
            _controlToFocus?.Select();
            Text = _title;
        }

        private void BuNetBaseDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            Static.Trace.TraceInformation("BuNetBaseDialog.BuNetBaseDialog_FormClosing()");

            // Relies on Load having created _settings, and stores the form's location and size as
            // they are at closing.
            if (_storeWindowPos)
            {
                _settings.Location = Location;
                _settings.Size     = Size;
                _settings.StoreSearchOptions(this);
            }
        }

        private void BuNetBaseDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            Static.Trace.TraceInformation("BuNetBaseDialog.BuNetBaseDialog_FormClosed()");

            // Only dialogs opened with a handle notify an owner; the post does not wait for the
            // owner to process the message.
            if (_viewHandle != IntPtr.Zero)
            {
                PostMessage(_viewHandle, WmBuNetBaseDialogClosed, _dialogId, 0);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Static.Trace.TraceInformation("BuNetBaseDialog.btnOk_Click()");

            // DialogResult is preset so a CanClose handler can tell which button was pressed; with
            // no subscribers CanClose stays true and the dialog closes.
            var args = new CanCloseEventArgs { CanClose = true, DialogResult = DialogResult.OK };

            OnCanClose(args);

            if (args.CanClose)
            {
                // Set before OkClicked so the args carry it; Close then raises FormClosing and
                // FormClosed.
                DialogResult = DialogResult.OK;
                OnOkClicked(new CloseEventArgs { DialogResult = DialogResult });

                Close();
            }
            else
            {
                // A veto without a message leaves the dialog open silently.
                if (!string.IsNullOrEmpty(args.Message))
                {
                    MessageBox.Show(this, args.Message, _title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Static.Trace.TraceInformation("BuNetBaseDialog.btnCancel_Click()");

            // Mirrors the OK path, with Cancel preset in the args and in DialogResult.
            var args = new CanCloseEventArgs { CanClose = true, DialogResult = DialogResult.Cancel };

            OnCanClose(args);

            if (args.CanClose)
            {
                DialogResult = DialogResult.Cancel;
                OnCancelClicked(new CloseEventArgs { DialogResult = DialogResult });

                Close();
            }
            else
            {
                if (!string.IsNullOrEmpty(args.Message))
                {
                    MessageBox.Show(this, args.Message, _title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        #endregion

        #region Helper Methods ========================================================================

        [DllImport("user32.dll", EntryPoint = "PostMessage")]
        private static extern bool PostMessageWin32(IntPtr hWnd, uint msg, int wParam, int lParam);

        /// <summary>
        /// Mono has no user32: there the message goes into the queue of the WinForms window hWnd.
        /// </summary>
        private static bool PostMessage(IntPtr hWnd, uint msg, int wParam, int lParam)
        {
            // Non-Unix platforms call user32 directly; on Unix the call goes through reflection to
            // the WinForms internal XplatUI.PostMessage, which takes the message as the internal
            // Msg enum and both parameters as IntPtr.
            if (Environment.OSVersion.Platform != PlatformID.Unix)
                return PostMessageWin32(hWnd, msg, wParam, lParam);
            var winForms = typeof(Control).Assembly;
            var msgType  = winForms.GetType("System.Windows.Forms.Msg");
            // The overload is found by its exact parameter types; if none matches, post is null
            // and the Invoke below throws.
            var post     = winForms.GetType("System.Windows.Forms.XplatUI").GetMethod("PostMessage", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public, null, new[] { typeof(IntPtr), msgType, typeof(IntPtr), typeof(IntPtr) }, null);
            return (bool)post.Invoke(null, new object[] { hWnd, Enum.ToObject(msgType, msg), (IntPtr)wParam, (IntPtr)lParam });
        }

        #endregion

        #region Events ================================================================================

        /// <summary>
        /// Raised only after CanClose has allowed the OK button to close the dialog.
        /// </summary>
        public event EventHandler<CloseEventArgs>    OkClicked;
        public event EventHandler<CloseEventArgs>    CancelClicked;
        /// <summary>
        /// Raised before OkClicked or CancelClicked; a handler can veto by setting CanClose to
        /// false.
        /// </summary>
        public event EventHandler<CanCloseEventArgs> CanClose;

        #endregion

        #region Event-Triggers ========================================================================

        private void OnOkClicked(CloseEventArgs e)
        {
            OkClicked?.Invoke(this, e);
        }

        private void OnCancelClicked(CloseEventArgs e)
        {
            CancelClicked?.Invoke(this, e);
        }

        private void OnCanClose(CanCloseEventArgs e)
        {
            CanClose?.Invoke(this, e);
        }

        #endregion

        #region Factory-method ========================================================================

        /// <summary>
        /// Returns a builder that wraps a new dialog whose controls are not yet created.
        /// </summary>
        public static Builder CreateBuilder()
        {
            return new ();
        }

        #endregion

        #region Dispose, Finalize =====================================================================

        /// <inheritdoc cref="Form.Dispose(bool)" />
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code =================================================

        /// <summary>
        ///     Required method for Designer support - do not modify
        /// </summary>
        private void InitializeComponent()
        {
            panel = new DevExpress.XtraEditors.PanelControl();
            btnOk = new DevExpress.XtraEditors.SimpleButton();
            btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)panel).BeginInit();
            SuspendLayout();
            // 
            // panel
            // 
            panel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panel.Location = new Point(12, 12);
            panel.Name = "panel";
            panel.Size = new Size(732, 403);
            panel.TabIndex = 0;
            // 
            // btnOk
            // 
            btnOk.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnOk.Location = new Point(753, 12);
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(75, 23);
            btnOk.TabIndex = 1;
            btnOk.Text = "OK";
            btnOk.Click += btnOk_Click;
            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnCancel.Location = new Point(753, 41);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 2;
            btnCancel.Text = "Abbrechen";
            btnCancel.Click += btnCancel_Click;
            // 
            // BuNetBaseDialog
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(837, 427);
            Controls.Add(btnCancel);
            Controls.Add(btnOk);
            Controls.Add(panel);
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            Name = "BuNetBaseDialog";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "BuNetBaseDialog";
            FormClosing += BuNetBaseDialog_FormClosing;
            FormClosed += BuNetBaseDialog_FormClosed;
            Load += BuNetBaseDialog_Load;
            ((System.ComponentModel.ISupportInitialize)panel).EndInit();
            ResumeLayout(false);
        }

        #endregion

        #region Nested-Types ==========================================================================

        /// <summary>
        /// Passed to OkClicked and CancelClicked with the form's DialogResult.
        /// </summary>
        public class CloseEventArgs : EventArgs
        {
            public DialogResult DialogResult { get; set; }
        }

        /// <summary>
        /// Handlers set CanClose to false to keep the dialog open, and may set Message, which is
        /// then shown as a warning box titled with the dialog title.
        /// </summary>
        public class CanCloseEventArgs : CloseEventArgs
        {
            public bool   CanClose { get; set; }
            public string Message  { get; set; }
        }

        /// <summary>
        /// Public fields with defaults, so the XML round trip covers them and a missing resource
        /// yields these values.
        /// </summary>
        [Serializable]
        public class BuNetBaseDialogSettings
        {
            public Point Location = new (50, 50);
            public Size  Size     = new (800, 400);

            internal static BuNetBaseDialogSettings LoadSearchOptions(BuNetBaseDialog dialog)
            {
                Static.Trace.TraceInformation("BuNetBaseDialogSettings: LoadSearchOptions().");

                BuNetBaseDialogSettings settings = null;
                try
                {
                    // The resource name embeds the dialog id, so id 3 reads Settings_3.xml within
                    // a Domain profile context of the ReWe module keyed by this dialog type.
                    settings = ProfileHelper.DeserializeXmlResource<BuNetBaseDialogSettings>(new ProfileContext(ProfileType.Domain, ModuleNumber.ReWe, typeof(BuNetBaseDialog)), $"Settings_{dialog._dialogId}.xml");
                }
                catch (Exception ex)
                {
                    // Any read failure is only traced and falls back to the defaults.
                    Static.Trace.TraceInformation($"BuNetBaseDialogSettings: LoadSearchOptions(). Error deserializing data: {ex.Message}");
                }

                return settings ?? new ();
            }

            internal void StoreSearchOptions(BuNetBaseDialog dialog)
            {
                Static.Trace.TraceInformation("BuNetBaseDialogSettings: StoreSearchOptions().");

                try
                {
                    // Writes dialog._settings, which in FormClosing is the same object as this.
                    ProfileHelper.SerializeXmlResource<BuNetBaseDialogSettings>(new ProfileContext(ProfileType.Domain, ModuleNumber.ReWe, typeof(BuNetBaseDialog)), $"Settings_{dialog._dialogId}.xml", dialog._settings);
                }
                catch (Exception ex)
                {
                    // Save failures are only traced, so closing goes on.
                    Static.Trace.TraceInformation($"BuNetBaseDialogSettings: StoreSearchOptions(). Error serializing data: {ex.Message}");
                }
            }
        }

        /// <summary>
        /// Setters may come in any order and return the builder for chaining; Build comes last and
        /// needs a user control, because it docks it and Load shows it.
        /// </summary>
        public class Builder
        {
            private readonly BuNetBaseDialog _dialog = new ();

            public Builder WithUserControl(UserControl userControl)
            {
                _dialog._userControl = userControl;
                return this;
            }

            public Builder WithTitle(string title)
            {
                _dialog._title = title;
                return this;
            }

            public Builder WithControlToFocus(Control control)
            {
                _dialog._controlToFocus = control;
                return this;
            }

            public Builder HideCancelButton(bool hide)
            {
                _dialog._hideCancelButton = hide;
                return this;
            }

            public Builder StoreWindowPos(bool store)
            {
                _dialog._storeWindowPos = store;
                return this;
            }

            public Builder ShowAsToolWindow(bool toolWindow)
            {
                _dialog._showAsToolWindow = toolWindow;
                return this;
            }

            public BuNetBaseDialog Build()
            {
                // The designer controls exist only from here on; the user control is docked to
                // fill the anchored panel, so it resizes with the form.
                _dialog.InitializeComponent();
                _dialog.panel.Controls.Add(_dialog._userControl);
                _dialog._userControl.Parent = _dialog.panel;
                _dialog._userControl.Dock   = DockStyle.Fill;

                return _dialog;
            }
        }

        #endregion
    }
}
