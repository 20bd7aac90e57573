/*
 * A DevExpress WinForms strip of ten toggle buttons that shows a ZeilenItem's formatting flags and
 * reports each change the user makes. Initialize loads the buttons from an item, or clears and
 * disables them all when given null. It sets _initializing so that changing Checked in code raises
 * no event. One shared CheckedChanged handler maps the button's Name to an integer code and passes
 * that code and the new state on through CustomEventAction. InitializeComponent gives each button
 * the Name that the handler switches on.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrinex.Resources.ImageCollections;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using WeldeVia.Definitions.Controlling.DataContainer;
using CustomEventHandler = Dorrinex.App.Controlling.SchemenStamm.Classes.CustomEventHandler;

namespace Dorrinex.App.Controlling.SchemenStamm.UserControls
{
    public class Format : XtraUserControl
    {
        /// <summary>
        /// Codes sent with each toggle, running 0 to 9; ButtonID reuses them, so changing a value
        /// here changes the enum too.
        /// </summary>
        public const int Bold = 0x00;
        public const int Italic = 0x01;
        public const int Spacing = 0x02;
        public const int BackColor2 = 0x03;
        public const int PageBreak = 0x04;
        public const int Chart = 0x05;
        public const int NullValue = 0x06;
        public const int Decimal = 0x07;
        public const int QuantityAsAmount = 0x08;
        public const int Collapsed = 0x09;

        /// <summary>The codes above as the dialog names them.</summary>
        public enum ButtonID { Bold = UserControls.Format.Bold, Italic = UserControls.Format.Italic, Spacing = UserControls.Format.Spacing, BackColor = BackColor2, PageBreak = UserControls.Format.PageBreak, Chart = UserControls.Format.Chart, NullValue = UserControls.Format.NullValue, Decimal = UserControls.Format.Decimal, QuantityAsAmount = UserControls.Format.QuantityAsAmount, Collapsed = UserControls.Format.Collapsed }
        /// <summary>
        /// True only while Initialize writes Checked values, so the handler drops the
        /// CheckedChanged events those writes cause.
        /// </summary>
        private bool _initializing;
        /// <summary>
        /// Set after a null item has cleared every button, so a repeated null call returns at once
        /// without touching them.
        /// </summary>
        private bool _disabled;
        /// <summary>
        /// Replaced on every Initialize call; while true the chart button stays unchecked and
        /// disabled, and its toggles map to no code.
        /// </summary>
        private bool _isBasicLicense;
        private IContainer components;
        private CheckButton _checkButtonChart;
        private CheckButton _checkButtonPageBreak;
        private CheckButton _checkButtonBackColor;
        private CheckButton _checkButtonSpacing;
        private CheckButton _checkButtonItalic;
        private CheckButton _checkButtonBold;
        private CheckButton _checkButtonNullValue;
        private CheckButton _checkButtonDecimal;
        private CheckButton _checkButtonQuantityAsAmount;
        private ResourceImageCollection _resourceImageCollection16;
        private CheckButton _checkButtonCollapsed;

        /// <summary>
        /// Raised through Classes.Raise.Event with the sender, the button's code and its new
        /// checked state.
        /// </summary>
        public event CustomEventHandler.Action CustomEventAction;

        public CheckButton CheckButtonBackColor => _checkButtonBackColor;

        public CheckButton CheckButtonBold => _checkButtonBold;

        public CheckButton CheckButtonChart => _checkButtonChart;

        public CheckButton CheckButtonDecimal => _checkButtonDecimal;

        public CheckButton CheckButtonItalic => _checkButtonItalic;

        public CheckButton CheckButtonNullValue => _checkButtonNullValue;

        public CheckButton CheckButtonPageBreak => _checkButtonPageBreak;

        public CheckButton CheckButtonSpacing => _checkButtonSpacing;

        public CheckButton CheckButtonQuantityAsAmount => _checkButtonQuantityAsAmount;

        public CheckButton CheckButtonCollapsed => _checkButtonCollapsed;

        public Format()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns -1 when a null item clears the buttons, 0 when null arrives while they are
        /// already cleared, and 0 after loading an item. For example, two calls with null return
        /// -1, then 0.
        /// </summary>
        public int Initialize(ZeilenItem zeilenItem, bool isBasicLicense)
        {
            var result = -1;

            _isBasicLicense = isBasicLicense;

            if (zeilenItem == null)
            {
                if (_disabled)
                    return 0;

                _initializing = true;
                _checkButtonBold.Checked = false;
                _checkButtonBold.Enabled = false;
                _checkButtonItalic.Checked = false;
                _checkButtonItalic.Enabled = false;
                _checkButtonSpacing.Checked = false;
                _checkButtonSpacing.Enabled = false;
                _checkButtonBackColor.Checked = false;
                _checkButtonBackColor.Enabled = false;
                _checkButtonPageBreak.Checked = false;
                _checkButtonPageBreak.Enabled = false;
                _checkButtonChart.Checked = false;
                _checkButtonChart.Enabled = false;
                _checkButtonNullValue.Checked = false;
                _checkButtonNullValue.Enabled = false;
                _checkButtonDecimal.Checked = false;
                _checkButtonDecimal.Enabled = false;
                _checkButtonQuantityAsAmount.Checked = false;
                _checkButtonQuantityAsAmount.Enabled = false;
                _checkButtonCollapsed.Checked = false;
                _checkButtonCollapsed.Enabled = false;
                _disabled = true;
            }
            else
            {
                // Every button is enabled only when Nummer is not 0, so a row with Nummer 0 shows
                // its flags but none of them can be changed.
                _initializing = true;
                _checkButtonBold.Checked = zeilenItem.IsBold;
                _checkButtonBold.Enabled = zeilenItem.Nummer != 0;
                _checkButtonItalic.Checked = zeilenItem.IsItalic;
                _checkButtonItalic.Enabled = zeilenItem.Nummer != 0;
                _checkButtonSpacing.Checked = zeilenItem.IsHigher;
                _checkButtonSpacing.Enabled = zeilenItem.Nummer != 0;
                _checkButtonBackColor.Checked = zeilenItem.IsGrey;
                _checkButtonBackColor.Enabled = zeilenItem.Nummer != 0;
                _checkButtonPageBreak.Checked = zeilenItem.IsChangePage;
                _checkButtonPageBreak.Enabled = zeilenItem.Nummer != 0;
                // Under a basic license the chart button is unchecked and disabled whatever
                // IsGraphic holds.
                _checkButtonChart.Checked = !_isBasicLicense && zeilenItem.IsGraphic;
                _checkButtonChart.Enabled = !_isBasicLicense && zeilenItem.Nummer != 0;
                _checkButtonNullValue.Checked = zeilenItem.IsNullValue;
                _checkButtonNullValue.Enabled = zeilenItem.Nummer != 0;
                _checkButtonDecimal.Checked = zeilenItem.IsDecimal;
                _checkButtonDecimal.Enabled = zeilenItem.Nummer != 0;
                _checkButtonQuantityAsAmount.Checked = zeilenItem.IsQuantityAsAmount;
                // These two buttons also need a matching Typ: "Stat" for quantity-as-amount and
                // "Erg" for collapsed. With any other Typ the button still shows its flag but
                // stays disabled.
                _checkButtonQuantityAsAmount.Enabled = zeilenItem.Nummer != 0 && zeilenItem.Typ == "Stat";
                _checkButtonCollapsed.Checked = zeilenItem.IsCollapsed;
                _checkButtonCollapsed.Enabled = zeilenItem.Nummer != 0 && zeilenItem.Typ == "Erg";

                _disabled = false;
                result = 0;
            }

            // Both branches end here; the early return for a repeated null skips this line, having
            // never set the flag.
            _initializing = false;

            return result;
        }

        private void _checkButton_CheckedChanged(object sender, EventArgs e)
        {
            var checkButton = sender as CheckButton;
            // Ignores clicks on disabled buttons and ignores the changes Initialize makes while
            // loading.
            if (checkButton is null || !checkButton.Enabled || _initializing)
                return;

            var index = -1;
            // Matches the Name set in InitializeComponent. A button renamed there without a
            // matching case here keeps index -1.
            switch (checkButton.Name)
            {
                case "_checkButtonBold":
                    index = Bold;
                    break;

                case "_checkButtonItalic":
                    index = Italic;
                    break;

                case "_checkButtonSpacing":
                    index = Spacing;
                    break;

                case "_checkButtonBackColor":
                    index = BackColor2;
                    break;

                case "_checkButtonPageBreak":
                    index = PageBreak;
                    break;

                case "_checkButtonChart":
                    // Under a basic license this case leaves index at -1, and the event below is
                    // still raised with -1.
                    if (_isBasicLicense)
                        break;
                    index = Chart;
                    break;

                case "_checkButtonNullValue":
                    index = NullValue;
                    break;

                case "_checkButtonDecimal":
                    index = Decimal;
                    break;

                case "_checkButtonQuantityAsAmount":
                    index = QuantityAsAmount;
                    break;

                case "_checkButtonCollapsed":
                    index = Collapsed;
                    break;
            }

            // Passes the code, or -1 when no case set one, with the button's new Checked value.
            Classes.Raise.Event(sender, index, checkButton.Checked, CustomEventAction);
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the container only when disposing is true; the base call then disposes the
            // control and its child buttons.
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Every button gets its Name, an image from the shared 16-pixel collection, and the shared
        /// handler. Buttons sit 31 pixels apart vertically (17, 48, 79 … 296), and each TabIndex
        /// equals the button's code. BeginInit/EndInit and SuspendLayout/ResumeLayout bracket the
        /// setup.
        /// </summary>
        private void InitializeComponent()
        {
            _checkButtonChart = new CheckButton();
            _resourceImageCollection16 = new ResourceImageCollection();
            _checkButtonPageBreak = new CheckButton();
            _checkButtonBackColor = new CheckButton();
            _checkButtonSpacing = new CheckButton();
            _checkButtonItalic = new CheckButton();
            _checkButtonBold = new CheckButton();
            _checkButtonNullValue = new CheckButton();
            _checkButtonDecimal = new CheckButton();
            _checkButtonQuantityAsAmount = new CheckButton();
            _checkButtonCollapsed = new CheckButton();
            ((ISupportInitialize)_resourceImageCollection16).BeginInit();
            SuspendLayout();

            _checkButtonChart.AllowFocus = false;
            _checkButtonChart.ImageOptions.ImageIndex = 42;
            _checkButtonChart.ImageOptions.ImageList = _resourceImageCollection16;
            _checkButtonChart.Location = new Point(9, 172);
            _checkButtonChart.Margin = new Padding(0);
            _checkButtonChart.Name = "_checkButtonChart";
            _checkButtonChart.Size = new Size(24, 24);
            _checkButtonChart.TabIndex = 5;
            _checkButtonChart.ToolTip = "Grafik [Alt + 6]";
            _checkButtonChart.CheckedChanged += _checkButton_CheckedChanged;

            _resourceImageCollection16.ImageSize = new Size(16, 16);
            _resourceImageCollection16.ImageStream = null;
            _resourceImageCollection16.IsDpiAware = DefaultBoolean.True;
            _resourceImageCollection16.ListKey = "Images16";

            _checkButtonPageBreak.AllowFocus = false;
            _checkButtonPageBreak.ImageOptions.ImageIndex = 1530;
            _checkButtonPageBreak.ImageOptions.ImageList = _resourceImageCollection16;
            _checkButtonPageBreak.Location = new Point(9, 141);
            _checkButtonPageBreak.Margin = new Padding(0);
            _checkButtonPageBreak.Name = "_checkButtonPageBreak";
            _checkButtonPageBreak.Size = new Size(24, 24);
            _checkButtonPageBreak.TabIndex = 4;
            _checkButtonPageBreak.ToolTip = "Seitenwechsel [Alt + 5]";
            _checkButtonPageBreak.CheckedChanged += _checkButton_CheckedChanged;

            _checkButtonBackColor.AllowFocus = false;
            _checkButtonBackColor.ImageOptions.ImageIndex = 1528;
            _checkButtonBackColor.ImageOptions.ImageList = _resourceImageCollection16;
            _checkButtonBackColor.Location = new Point(9, 110);
            _checkButtonBackColor.Margin = new Padding(0);
            _checkButtonBackColor.Name = "_checkButtonBackColor";
            _checkButtonBackColor.Size = new Size(24, 24);
            _checkButtonBackColor.TabIndex = 3;
            _checkButtonBackColor.ToolTip = "Hintergrundfarbe [Alt + 4]";
            _checkButtonBackColor.CheckedChanged += _checkButton_CheckedChanged;

            _checkButtonSpacing.AllowFocus = false;
            _checkButtonSpacing.ImageOptions.ImageIndex = 1532;
            _checkButtonSpacing.ImageOptions.ImageList = _resourceImageCollection16;
            _checkButtonSpacing.Location = new Point(9, 79);
            _checkButtonSpacing.Margin = new Padding(0);
            _checkButtonSpacing.Name = "_checkButtonSpacing";
            _checkButtonSpacing.Size = new Size(24, 24);
            _checkButtonSpacing.TabIndex = 2;
            _checkButtonSpacing.ToolTip = "Abstand [Alt + 3]";
            _checkButtonSpacing.CheckedChanged += _checkButton_CheckedChanged;

            _checkButtonItalic.AllowFocus = false;
            _checkButtonItalic.ImageOptions.ImageIndex = 1416;
            _checkButtonItalic.ImageOptions.ImageList = _resourceImageCollection16;
            _checkButtonItalic.Location = new Point(9, 48);
            _checkButtonItalic.Margin = new Padding(0);
            _checkButtonItalic.Name = "_checkButtonItalic";
            _checkButtonItalic.Size = new Size(24, 24);
            _checkButtonItalic.TabIndex = 1;
            _checkButtonItalic.ToolTip = "Kursiv [Alt + 2]";
            _checkButtonItalic.CheckedChanged += _checkButton_CheckedChanged;

            _checkButtonBold.AllowFocus = false;
            _checkButtonBold.ImageOptions.ImageIndex = 1413;
            _checkButtonBold.ImageOptions.ImageList = _resourceImageCollection16;
            _checkButtonBold.Location = new Point(9, 17);
            _checkButtonBold.Margin = new Padding(0);
            _checkButtonBold.Name = "_checkButtonBold";
            _checkButtonBold.Size = new Size(24, 24);
            _checkButtonBold.TabIndex = 0;
            _checkButtonBold.ToolTip = "Fett [Alt + 1]";
            _checkButtonBold.CheckedChanged += _checkButton_CheckedChanged;

            _checkButtonNullValue.AllowFocus = false;
            _checkButtonNullValue.ImageOptions.ImageIndex = 1552;
            _checkButtonNullValue.ImageOptions.ImageList = _resourceImageCollection16;
            _checkButtonNullValue.Location = new Point(9, 203);
            _checkButtonNullValue.Margin = new Padding(0);
            _checkButtonNullValue.Name = "_checkButtonNullValue";
            _checkButtonNullValue.Size = new Size(24, 24);
            _checkButtonNullValue.TabIndex = 6;
            _checkButtonNullValue.ToolTip = "Nullwert anzeigen [Alt + 7]";
            _checkButtonNullValue.CheckedChanged += _checkButton_CheckedChanged;

            _checkButtonDecimal.AllowFocus = false;
            _checkButtonDecimal.ImageOptions.ImageIndex = 1534;
            _checkButtonDecimal.ImageOptions.ImageList = _resourceImageCollection16;
            _checkButtonDecimal.Location = new Point(9, 234);
            _checkButtonDecimal.Margin = new Padding(0);
            _checkButtonDecimal.Name = "_checkButtonDecimal";
            _checkButtonDecimal.Size = new Size(24, 24);
            _checkButtonDecimal.TabIndex = 7;
            _checkButtonDecimal.ToolTip = "Mit Nachkommastellen [Alt + 8]";
            _checkButtonDecimal.CheckedChanged += _checkButton_CheckedChanged;

            _checkButtonQuantityAsAmount.AllowFocus = false;
            _checkButtonQuantityAsAmount.ImageOptions.ImageIndex = 1551;
            _checkButtonQuantityAsAmount.ImageOptions.ImageList = _resourceImageCollection16;
            _checkButtonQuantityAsAmount.Location = new Point(9, 265);
            _checkButtonQuantityAsAmount.Margin = new Padding(0);
            _checkButtonQuantityAsAmount.Name = "_checkButtonQuantityAsAmount";
            _checkButtonQuantityAsAmount.Size = new Size(24, 24);
            _checkButtonQuantityAsAmount.TabIndex = 8;
            _checkButtonQuantityAsAmount.ToolTip = "Menge als Betrag anzeigen [Alt + 9]";
            _checkButtonQuantityAsAmount.CheckedChanged += _checkButton_CheckedChanged;

            _checkButtonCollapsed.AllowFocus = false;
            _checkButtonCollapsed.ImageOptions.ImageIndex = 1490;
            _checkButtonCollapsed.ImageOptions.ImageList = _resourceImageCollection16;
            _checkButtonCollapsed.Location = new Point(9, 296);
            _checkButtonCollapsed.Margin = new Padding(0);
            _checkButtonCollapsed.Name = "_checkButtonCollapsed";
            _checkButtonCollapsed.Size = new Size(24, 24);
            _checkButtonCollapsed.TabIndex = 9;
            _checkButtonCollapsed.ToolTip = "Zugeklappt [Alt + 0]";
            _checkButtonCollapsed.CheckedChanged += _checkButton_CheckedChanged;

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(_checkButtonCollapsed);
            Controls.Add(_checkButtonQuantityAsAmount);
            Controls.Add(_checkButtonDecimal);
            Controls.Add(_checkButtonNullValue);
            Controls.Add(_checkButtonChart);
            Controls.Add(_checkButtonPageBreak);
            Controls.Add(_checkButtonBackColor);
            Controls.Add(_checkButtonSpacing);
            Controls.Add(_checkButtonItalic);
            Controls.Add(_checkButtonBold);
            Name = "Format";
            Size = new Size(33, 337);
            ((ISupportInitialize)_resourceImageCollection16).EndInit();
            ResumeLayout(false);
        }
    }
}
