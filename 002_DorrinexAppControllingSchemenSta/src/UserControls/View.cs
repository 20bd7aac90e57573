/*
 * Offers a switch between tree and list view and an expand/collapse toggle, reporting each change
 * to subscribers through CustomEventAction with one of three code constants and a boolean state.
 * The designer puts the two check buttons in one group, so switching views fires CheckedChanged on
 * both buttons and raises two events. Choosing the list view resets and disables expand/collapse;
 * choosing the tree view enables it again.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Dorrinex.App.Controlling.SchemenStamm.UserControls
{
    public partial class View : XtraUserControl
    {
        #region [ Events ]
        public event Classes.CustomEventHandler.Action CustomEventAction;
        #endregion

        #region [ Definitions ]
        public const int TreeView = 0x0000;
        public const int ListView = 0x0001;
        public const int ExpandCollapse = 0x0002;

        /// <summary>
        /// Current expand/collapse state; it starts false, which matches the image the designer
        /// assigns to the button.
        /// </summary>
        private bool _expanded;
        #endregion

        #region [ Properties ]
        public DevExpress.XtraEditors.CheckButton CheckButtonTreeView
        {
            get
            {
                return _checkButtonTreeView;
            }
        }

        public DevExpress.XtraEditors.CheckButton CheckButtonListView
        {
            get
            {
                return _checkButtonListView;
            }
        }

        public DevExpress.XtraEditors.SimpleButton SimpleButtonExpandCollapse
        {
            get
            {
                return _simpleButtonExpandCollapse;
            }
        }
        #endregion

        #region [ Constructors and Destructors ]
        public View()
        {
            InitializeComponent();
        }
        #endregion

        #region [ Methods ]
        /// <summary>
        /// Lets callers run the expand/collapse logic; any other sender is ignored, and the click
        /// handler does nothing while the button is disabled.
        /// </summary>
        public void PerformClick(object sender, EventArgs e)
        {
            if (sender == _simpleButtonExpandCollapse)
            {
                _simpleButtonExpandCollapse_Click(sender, e);
            }
        }

        /// <summary>
        /// Returns to the collapsed state and image without raising an event, so subscribers are
        /// not told about this change.
        /// </summary>
        public void ResetExpandCollapse()
        {
            if (!_expanded) return;

            _expanded = false;
            _simpleButtonExpandCollapse.ImageIndex = 1489;
        }

        private void DisableExpandCollapse()
        {
            ResetExpandCollapse();

            _simpleButtonExpandCollapse.Enabled = false;
        }
        #endregion

        #region [ Event handling ]
        // ReSharper disable once InconsistentNaming
        private void _checkButton_CheckedChanged(object sender, EventArgs e)
        {
            var checkButton = sender as DevExpress.XtraEditors.CheckButton;

            if (checkButton == null || !checkButton.Enabled) return;

            var z = -1;

            switch (checkButton.Name)
            {
                case "_checkButtonTreeView":

                    if (checkButton.Checked)
                    {
                        _simpleButtonExpandCollapse.Enabled = true;
                    }
                    z = TreeView;

                    break;
                case "_checkButtonListView":

                    if (checkButton.Checked)
                    {
                        DisableExpandCollapse();
                    }
                    z = ListView;

                    break;
            }

            // Raised for both the newly checked button and the unchecked one, each with its own
            // Checked value.
            Classes.Raise.Event(sender, z, checkButton.Checked, CustomEventAction);
        }

        private void _simpleButtonExpandCollapse_Click(object sender, EventArgs e)
        {
            if (!_simpleButtonExpandCollapse.Enabled) return;

            // Each enabled click flips the state and reports the new value; for example, two
            // clicks starting from collapsed report true and then false.
            _expanded = !_expanded;
            _simpleButtonExpandCollapse.ImageIndex = _expanded ? 1490 : 1489;

            Classes.Raise.Event(sender, ExpandCollapse, _expanded, CustomEventAction);
        }
        #endregion
    }
}
