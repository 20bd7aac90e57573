/*
 * A vertical strip of nine DevExpress buttons that turns each click into an integer command code
 * from 0 to 8 and raises that code through CustomEventAction. All nine buttons share one click
 * handler, which finds the code by the clicked button's Name. The host subscribes to the event,
 * can reach four of the buttons through properties, and calls InitializeControls to decide whether
 * the empty-row button is shown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using Dorrinex.App.Controlling.SchemenStamm.Classes;
using Dorrinex.Resources.ImageCollections;

namespace Dorrinex.App.Controlling.SchemenStamm.UserControls
{
    public class Command : XtraUserControl
    {
        /// <summary>
        /// These values are the codes raised by the click handler and the members of ButtonID, so
        /// changing one changes both.
        /// </summary>
        public const int LeftToRight  = 0;
        public const int RightToLeft2 = 1;
        public const int AllLeftToRight = 2;
        public const int AllRightToLeft = 3;
        public const int Sort = 4;
        public const int Up = 5;
        public const int TenUp = 6;
        public const int Down = 7;
        public const int EmptyRow = 8;

        /// <summary>The codes above under the letters of the dialog's arrow glyphs.</summary>
        public enum ButtonID { w = LeftToRight, x = RightToLeft2, W = AllLeftToRight, X = AllRightToLeft, S = Sort, Up = Command.Up, TenUp = Command.TenUp, Down = Command.Down, E = EmptyRow }

        private IContainer components;
        private SimpleButton _simpleButtonEmptyRow;
        private SimpleButton _simpleButtonDown;
        private SimpleButton _simpleButtonTenUp;
        private SimpleButton _simpleButtonUp;
        private SimpleButton _simpleButtonSort;
        private SimpleButton _simpleButtonAllRightToLeft;
        private SimpleButton _simpleButtonAllLeftToRight;
        private SimpleButton _simpleButtonRightToLeft;
        private SimpleButton _simpleButtonLeftToRight;
        private ResourceImageCollection _resourceImageCollection16;

        #region "public properties"
        /// <summary>
        /// Only these four buttons are exposed, so the host can change their state directly; the
        /// other five are reachable only through their clicks.
        /// </summary>
        public SimpleButton SimpleButtonSort => _simpleButtonSort;

        public SimpleButton SimpleButtonUp => _simpleButtonUp;

        public SimpleButton SimpleButtonTenUp => _simpleButtonTenUp;

        public SimpleButton SimpleButtonDown => _simpleButtonDown;

        #endregion

        public Command()
        {
            InitializeComponent();
        }

       
        /// <summary>
        /// The empty-row button is shown only when type is 0 (LeftToRight), and hidden for any
        /// other value, such as 3; the other buttons keep their visibility.
        /// </summary>
        public void InitializeControls(int type)
        {
            #region "Controls visible setting"


           
            _simpleButtonEmptyRow.Visible = type == LeftToRight;
            #endregion
        }
        /// <summary>
        /// The code is matched by the button's Name string, so a renamed button no longer matches
        /// any case and raises -1.
        /// </summary>
        private void _simpleButton_Click(object sender, EventArgs e)
        {
            // A sender that is not a SimpleButton raises nothing.
            if (!(sender is SimpleButton p)) return;

            var value = -1;
            switch (p.Name)
            {
                case "_simpleButtonLeftToRight":
                    value = Command.LeftToRight;
                    break;
                case "_simpleButtonRightToLeft":
                    value = Command.RightToLeft2;
                    break;
                case "_simpleButtonAllLeftToRight":
                    value = Command.AllLeftToRight;
                    break;
                case "_simpleButtonAllRightToLeft":
                    value = Command.AllRightToLeft;
                    break;
                case "_simpleButtonSort":
                    value = Command.Sort;
                    break;
                case "_simpleButtonUp":
                    value = Command.Up;
                    break;
                case "_simpleButtonTenUp":
                    value = Command.TenUp;
                    break;
                case "_simpleButtonDown":
                    value = Command.Down;
                    break;
                case "_simpleButtonEmptyRow":
                    value = Command.EmptyRow;
                    break;
            }
            Raise.Event(sender, value, CustomEventAction);
        }

        public event CustomEventHandler.Action CustomEventAction;

        /// <summary>
        /// Only the designer container is disposed here; the buttons are children in Controls and
        /// are disposed by the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Text buttons are 75x23 at x 10, spaced 30 px apart. Image buttons are 24x24 at x 61,
        /// spaced 31 px apart. AllowFocus false means clicking a button does not take focus from
        /// the focused control.
        /// </summary>
        private void InitializeComponent()
        {
            _simpleButtonEmptyRow = new SimpleButton();
            _simpleButtonDown = new SimpleButton();
            _simpleButtonTenUp = new SimpleButton();
            _simpleButtonUp = new SimpleButton();
            _simpleButtonSort = new SimpleButton();
            _simpleButtonAllRightToLeft = new SimpleButton();
            _simpleButtonAllLeftToRight = new SimpleButton();
            _simpleButtonRightToLeft = new SimpleButton();
            _simpleButtonLeftToRight = new SimpleButton();
            _resourceImageCollection16 = new ResourceImageCollection();
            ((ISupportInitialize)_resourceImageCollection16).BeginInit();
            SuspendLayout();
            // 
            // _simpleButtonEmptyRow
            // 
            _simpleButtonEmptyRow.AllowFocus = false;
            _simpleButtonEmptyRow.ImageIndex = 1529;
            _simpleButtonEmptyRow.ImageList = _resourceImageCollection16;
            _simpleButtonEmptyRow.Location = new Point(61, 259);
            _simpleButtonEmptyRow.Margin = new Padding(0);
            _simpleButtonEmptyRow.Name = "_simpleButtonEmptyRow";
            _simpleButtonEmptyRow.Size = new Size(24, 24);
            _simpleButtonEmptyRow.TabIndex = 8;
            _simpleButtonEmptyRow.ToolTip = "Leerzeile einfügen [Alt + N]";
            _simpleButtonEmptyRow.Click += new EventHandler(_simpleButton_Click);
            // 
            // _simpleButtonDown
            // 
            _simpleButtonDown.AllowFocus = false;
            _simpleButtonDown.ImageIndex = 1441;
            _simpleButtonDown.ImageList = _resourceImageCollection16;
            _simpleButtonDown.Location = new Point(61, 228);
            _simpleButtonDown.Margin = new Padding(0);
            _simpleButtonDown.Name = "_simpleButtonDown";
            _simpleButtonDown.Size = new Size(24, 24);
            _simpleButtonDown.TabIndex = 7;
            _simpleButtonDown.ToolTip = "Zeile nach unten verschieben [Alt + Nach unten]";
            _simpleButtonDown.Click += new EventHandler(_simpleButton_Click);
            // 
            // _simpleButtonTenUp
            // 
            _simpleButtonTenUp.AllowFocus = false;
            _simpleButtonTenUp.ImageIndex = 1531;
            _simpleButtonTenUp.ImageList = _resourceImageCollection16;
            _simpleButtonTenUp.Location = new Point(61, 197);
            _simpleButtonTenUp.Margin = new Padding(0);
            _simpleButtonTenUp.Name = "_simpleButtonTenUp";
            _simpleButtonTenUp.Size = new Size(24, 24);
            _simpleButtonTenUp.TabIndex = 6;
            _simpleButtonTenUp.ToolTip = "Zeile um 10 Zeilen nach oben verschieben [Alt + Umschalt + Nach oben]";
            _simpleButtonTenUp.Click += new EventHandler(_simpleButton_Click);
            // 
            // _simpleButtonUp
            // 
            _simpleButtonUp.AllowFocus = false;
            _simpleButtonUp.ImageIndex = 1438;
            _simpleButtonUp.ImageList = _resourceImageCollection16;
            _simpleButtonUp.Location = new Point(61, 166);
            _simpleButtonUp.Margin = new Padding(0);
            _simpleButtonUp.Name = "_simpleButtonUp";
            _simpleButtonUp.Size = new Size(24, 24);
            _simpleButtonUp.TabIndex = 5;
            _simpleButtonUp.ToolTip = "Zeile noch oben verschieben [Alt + Nach oben]";
            _simpleButtonUp.Click += new EventHandler(_simpleButton_Click);
            // 
            // _simpleButtonSort
            // 
            _simpleButtonSort.AllowFocus = false;
            _simpleButtonSort.ImageIndex = 1446;
            _simpleButtonSort.ImageList = _resourceImageCollection16;
            _simpleButtonSort.Location = new Point(61, 135);
            _simpleButtonSort.Margin = new Padding(0);
            _simpleButtonSort.Name = "_simpleButtonSort";
            _simpleButtonSort.Size = new Size(24, 24);
            _simpleButtonSort.TabIndex = 4;
            _simpleButtonSort.ToolTip = "Sortieren nach Nummer [Alt + S]";
            _simpleButtonSort.Click += new EventHandler(_simpleButton_Click);
            // 
            // _simpleButtonAllRightToLeft
            // 
            _simpleButtonAllRightToLeft.AllowFocus = false;
            _simpleButtonAllRightToLeft.Location = new Point(10, 105);
            _simpleButtonAllRightToLeft.Margin = new Padding(0);
            _simpleButtonAllRightToLeft.Name = "_simpleButtonAllRightToLeft";
            _simpleButtonAllRightToLeft.Size = new Size(75, 23);
            _simpleButtonAllRightToLeft.TabIndex = 3;
            _simpleButtonAllRightToLeft.Text = "alle <<<";
            _simpleButtonAllRightToLeft.ToolTip = "Alle entfernen [Alt + Umschalt + Nach links]";
            _simpleButtonAllRightToLeft.Click += new EventHandler(_simpleButton_Click);
            // 
            // _simpleButtonAllLeftToRight
            // 
            _simpleButtonAllLeftToRight.AllowFocus = false;
            _simpleButtonAllLeftToRight.Location = new Point(10, 75);
            _simpleButtonAllLeftToRight.Margin = new Padding(0);
            _simpleButtonAllLeftToRight.Name = "_simpleButtonAllLeftToRight";
            _simpleButtonAllLeftToRight.Size = new Size(75, 23);
            _simpleButtonAllLeftToRight.TabIndex = 2;
            _simpleButtonAllLeftToRight.Text = "alle >>>";
            _simpleButtonAllLeftToRight.ToolTip = "Alle zuordnen [Alt + Umschalt + Nach rechts]";
            _simpleButtonAllLeftToRight.Click += new EventHandler(_simpleButton_Click);
            // 
            // _simpleButtonRightToLeft
            // 
            _simpleButtonRightToLeft.AllowFocus = false;
            _simpleButtonRightToLeft.Location = new Point(10, 45);
            _simpleButtonRightToLeft.Margin = new Padding(0);
            _simpleButtonRightToLeft.Name = "_simpleButtonRightToLeft";
            _simpleButtonRightToLeft.Size = new Size(75, 23);
            _simpleButtonRightToLeft.TabIndex = 1;
            _simpleButtonRightToLeft.Text = "<<<";
            _simpleButtonRightToLeft.ToolTip = "Entfernen [Alt + Nach links]";
            _simpleButtonRightToLeft.Click += new EventHandler(_simpleButton_Click);
            // 
            // _simpleButtonLeftToRight
            // 
            _simpleButtonLeftToRight.AllowFocus = false;
            _simpleButtonLeftToRight.Location = new Point(10, 15);
            _simpleButtonLeftToRight.Margin = new Padding(0);
            _simpleButtonLeftToRight.Name = "_simpleButtonLeftToRight";
            _simpleButtonLeftToRight.Size = new Size(75, 23);
            _simpleButtonLeftToRight.TabIndex = 0;
            _simpleButtonLeftToRight.Text = ">>>";
            _simpleButtonLeftToRight.ToolTip = "Zuordnen [Alt + Nach rechts]";
            _simpleButtonLeftToRight.Click += new EventHandler(_simpleButton_Click);
            // 
            // _resourceImageCollection16
            // 
            _resourceImageCollection16.ImageSize = new Size(16, 16);
            _resourceImageCollection16.ImageStream = null;
            _resourceImageCollection16.IsDpiAware = DefaultBoolean.True;
            _resourceImageCollection16.ListKey = "Images16";
            // 
            // Command
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(_simpleButtonEmptyRow);
            Controls.Add(_simpleButtonDown);
            Controls.Add(_simpleButtonTenUp);
            Controls.Add(_simpleButtonUp);
            Controls.Add(_simpleButtonSort);
            Controls.Add(_simpleButtonAllRightToLeft);
            Controls.Add(_simpleButtonAllLeftToRight);
            Controls.Add(_simpleButtonRightToLeft);
            Controls.Add(_simpleButtonLeftToRight);
            Margin = new Padding(0);
            Name = "Command";
            Size = new Size(95, 300);
            ((ISupportInitialize)_resourceImageCollection16).EndInit();
            ResumeLayout(false);
        }
    }
}
