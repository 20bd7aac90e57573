namespace Dorrinex.App.Controlling.SchemenStamm.UserControls
{
    partial class View
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this._simpleButtonExpandCollapse = new DevExpress.XtraEditors.SimpleButton();
            this._resourceImageCollection16 = new Dorrinex.Resources.ImageCollections.ResourceImageCollection();
            this._checkButtonListView = new DevExpress.XtraEditors.CheckButton();
            this._checkButtonTreeView = new DevExpress.XtraEditors.CheckButton();
            ((System.ComponentModel.ISupportInitialize)(this._resourceImageCollection16)).BeginInit();
            this.SuspendLayout();
            // 
            // _simpleButtonExpandCollapse
            // 
            this._simpleButtonExpandCollapse.AllowFocus = false;
            this._simpleButtonExpandCollapse.ImageIndex = 1489;
            this._simpleButtonExpandCollapse.ImageList = this._resourceImageCollection16;
            this._simpleButtonExpandCollapse.Location = new System.Drawing.Point(0, 79);
            this._simpleButtonExpandCollapse.Name = "_simpleButtonExpandCollapse";
            this._simpleButtonExpandCollapse.Size = new System.Drawing.Size(24, 24);
            this._simpleButtonExpandCollapse.TabIndex = 2;
            this._simpleButtonExpandCollapse.ToolTip = "Aufklappen/Zuklappen [Alt + 3]";
            this._simpleButtonExpandCollapse.Click += new System.EventHandler(this._simpleButtonExpandCollapse_Click);
            // 
            // _resourceImageCollection16
            // 
            this._resourceImageCollection16.ImageSize = new System.Drawing.Size(16, 16);
            this._resourceImageCollection16.ImageStream = null;
            this._resourceImageCollection16.IsDpiAware = DevExpress.Utils.DefaultBoolean.True;
            this._resourceImageCollection16.ListKey = "Images16";
            // 
            // _checkButtonListView
            // 
            this._checkButtonListView.AllowFocus = false;
            this._checkButtonListView.GroupIndex = 0;
            this._checkButtonListView.ImageIndex = 1502;
            this._checkButtonListView.ImageList = this._resourceImageCollection16;
            this._checkButtonListView.Location = new System.Drawing.Point(0, 48);
            this._checkButtonListView.Name = "_checkButtonListView";
            this._checkButtonListView.Size = new System.Drawing.Size(24, 24);
            this._checkButtonListView.TabIndex = 1;
            this._checkButtonListView.TabStop = false;
            this._checkButtonListView.ToolTip = "Listen-Ansicht [Alt + 2]";
            this._checkButtonListView.CheckedChanged += new System.EventHandler(this._checkButton_CheckedChanged);
            // 
            // _checkButtonTreeView
            // 
            this._checkButtonTreeView.AllowFocus = false;
            this._checkButtonTreeView.Checked = true;
            this._checkButtonTreeView.GroupIndex = 0;
            this._checkButtonTreeView.ImageIndex = 1491;
            this._checkButtonTreeView.ImageList = this._resourceImageCollection16;
            this._checkButtonTreeView.Location = new System.Drawing.Point(0, 17);
            this._checkButtonTreeView.Name = "_checkButtonTreeView";
            this._checkButtonTreeView.Size = new System.Drawing.Size(24, 24);
            this._checkButtonTreeView.TabIndex = 0;
            this._checkButtonTreeView.ToolTip = "Baum-Ansicht [Alt + 1]";
            this._checkButtonTreeView.CheckedChanged += new System.EventHandler(this._checkButton_CheckedChanged);
            // 
            // View
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._simpleButtonExpandCollapse);
            this.Controls.Add(this._checkButtonListView);
            this.Controls.Add(this._checkButtonTreeView);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "View";
            this.Size = new System.Drawing.Size(33, 120);
            ((System.ComponentModel.ISupportInitialize)(this._resourceImageCollection16)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton _simpleButtonExpandCollapse;
        private DevExpress.XtraEditors.CheckButton _checkButtonListView;
        private DevExpress.XtraEditors.CheckButton _checkButtonTreeView;
        private Dorrinex.Resources.ImageCollections.ResourceImageCollection _resourceImageCollection16;
    }
}
