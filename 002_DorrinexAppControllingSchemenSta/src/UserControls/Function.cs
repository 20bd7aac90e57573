/*
 * Shows four toggle buttons for the display options of the selected cost-center node and reports
 * each user change to subscribers through CustomEventAction, with a code constant and the new
 * checked state. Initialize loads the buttons from a node; the _initializing flag suppresses
 * events while it sets them, and _disabled records that the buttons are already cleared. The three
 * dependent options can only be used while the detailed option is on. Changing add-parent-before
 * or without-range while the other is checked also reports the other as off.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Dorrinex.App.Controlling.SchemenStamm.UserControls
{
    public partial class Function : XtraUserControl
    {
        #region [ Definitions ]
        public event Classes.CustomEventHandler.Action CustomEventAction;

        /// <summary>
        /// These codes are passed as the action value of CustomEventAction to say which button
        /// changed.
        /// </summary>
        public const int Detailed = 0x0000;
        public const int Expanded = 0x0001;
        public const int WithoutRange = 0x0002;
        public const int AddParentBefore = 0x0003;

        /// <summary>
        /// True while Initialize sets Checked and Enabled in code, so the CheckedChanged handler
        /// does not report those changes as user actions.
        /// </summary>
        private bool _initializing;
        /// <summary>
        /// Set once the buttons have been cleared for a node without options, so repeated calls do
        /// not clear them again.
        /// </summary>
        private bool _disabled;
        #endregion

        #region [ Properties ]
        public DevExpress.XtraEditors.CheckButton CheckButtonDetailed
        {
            get
            {
                return _checkButtonDetailed;
            }
        }

        public DevExpress.XtraEditors.CheckButton CheckButtonExpanded
        {
            get
            {
                return _checkButtonExpanded;
            }
        }

        public DevExpress.XtraEditors.CheckButton CheckButtonAddParentBefore
        {
            get
            {
                return _checkButtonAddParentBefore;
            }
        }

        public DevExpress.XtraEditors.CheckButton CheckButtonWithoutRange
        {
            get
            {
                return _checkButtonWithoutRange;
            }
        }
        #endregion

        #region [ Constructors and Destructors ]
        public Function()
        {
            InitializeComponent();
        }
        #endregion

        #region [ Methods ]
        /// <summary>
        /// Returns -1 only on the call that first clears the buttons, and 0 otherwise. Example: two
        /// calls in a row with null return -1 and then 0, and the second call does not touch the
        /// buttons.
        /// </summary>
        public int Initialize(Classes.KStNode kStNode)
        {
            var z = -1;

            // Null nodes and any KStType below Range have no options, so all four buttons are
            // unchecked and disabled.
            if (kStNode == null || kStNode.KStType < (int)Classes.KStNode.KStTypeEnum.Range)
            {
                if (_disabled)
                {
                    z = 0;
                }
                else
                {
                    _initializing = true;
                    _checkButtonDetailed.Checked = false;
                    _checkButtonDetailed.Enabled = false;
                    _checkButtonExpanded.Checked = false;
                    _checkButtonExpanded.Enabled = false;
                    _checkButtonAddParentBefore.Checked = false;
                    _checkButtonAddParentBefore.Enabled = false;
                    _checkButtonWithoutRange.Checked = false;
                    _checkButtonWithoutRange.Enabled = false;

                    _disabled = true;
                }
            }
            else
            {
                _initializing = true;

                _checkButtonDetailed.Checked = kStNode.IsDetailed; 
                // A node whose Nummer is 0 shows its stored state, but its buttons cannot be
                // changed.
                _checkButtonDetailed.Enabled = kStNode.Nummer != 0;

                if (kStNode.IsDetailed)
                {
                    _checkButtonExpanded.Checked = kStNode.IsExpanded;
                    _checkButtonExpanded.Enabled = kStNode.Nummer != 0;
                    _checkButtonAddParentBefore.Checked = kStNode.IsAddParentBefore;
                    _checkButtonAddParentBefore.Enabled = kStNode.Nummer != 0;
                    _checkButtonWithoutRange.Checked = kStNode.IsWithoutRange;
                    _checkButtonWithoutRange.Enabled = kStNode.Nummer != 0;
                }
                else
                {
                    // Without the detailed option, the other three buttons are forced off and
                    // disabled, whatever the node stores.
                    _checkButtonExpanded.Checked = false;
                    _checkButtonExpanded.Enabled = false;
                    _checkButtonAddParentBefore.Checked = false;
                    _checkButtonAddParentBefore.Enabled = false;
                    _checkButtonWithoutRange.Checked = false;
                    _checkButtonWithoutRange.Enabled = false;
                }

                _disabled = false;

                z = 0;
            }

            _initializing = false;

            return z;
        }
        #endregion

        #region [ Event handling ]
        // ReSharper disable once InconsistentNaming
        private void _checkButton_CheckedChanged(object sender, EventArgs e)
        {
            var checkButton = sender as DevExpress.XtraEditors.CheckButton;

            // Disabled buttons and changes made during Initialize raise no event.
            if (checkButton == null || !checkButton.Enabled || _initializing) return;

            var z = -1;

            switch (checkButton.Name)
            {
                case "_checkButtonDetailed":
                    z = Detailed;
                    break;
                case "_checkButtonExpanded":
                    z = Expanded;
                    break;
                case "_checkButtonAddParentBefore":
                    z = AddParentBefore;
                    break;
                case "_checkButtonWithoutRange":
                    z = WithoutRange;
                    break;
            }

            // The event carries the button's new Checked value; the designer wires only the four
            // buttons to this handler, so z holds one of the four codes.
            Classes.Raise.Event(sender, z, checkButton.Checked, CustomEventAction);

            z = -1;

            // Toggling add-parent-before while without-range is checked, or the reverse, raises a
            // second event that reports the other option as false; this does not change the other
            // button's Checked state.
            switch (checkButton.Name)
            {
                case "_checkButtonAddParentBefore":
                    if (_checkButtonWithoutRange.Checked)
                    {
                        z = WithoutRange;
                    }

                    break;
                case "_checkButtonWithoutRange":
                    if (_checkButtonAddParentBefore.Checked)
                    {
                        z = AddParentBefore;
                    }

                    break;
            }

            if (z > -1)
            {
                Classes.Raise.Event(sender, z, false, CustomEventAction);
            }
        }
        #endregion
    }
}
