namespace Dorrinex.App.Controlling.SchemenStamm.UserControls
{
    partial class Function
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
            this._checkButtonDetailed = new DevExpress.XtraEditors.CheckButton();
            this._checkButtonExpanded = new DevExpress.XtraEditors.CheckButton();
            this._resourceImageCollection16 = new Dorrinex.Resources.ImageCollections.ResourceImageCollection();
            this._checkButtonWithoutRange = new DevExpress.XtraEditors.CheckButton();
            this._checkButtonAddParentBefore = new DevExpress.XtraEditors.CheckButton();
            ((System.ComponentModel.ISupportInitialize)(this._resourceImageCollection16)).BeginInit();
            this.SuspendLayout();
            // 
            // _checkButtonDetailed
            // 
            this._checkButtonDetailed.AllowFocus = false;
            this._checkButtonDetailed.ImageIndex = 1547;
            this._checkButtonDetailed.ImageList = this._resourceImageCollection16;
            this._checkButtonDetailed.Location = new System.Drawing.Point(9, 17);
            this._checkButtonDetailed.Margin = new System.Windows.Forms.Padding(0);
            this._checkButtonDetailed.Name = "_checkButtonDetailed";
            this._checkButtonDetailed.Size = new System.Drawing.Size(24, 24);
            this._checkButtonDetailed.TabIndex = 0;
            this._checkButtonDetailed.ToolTip = "Mit KSt/KTr [Alt + 1]";
            this._checkButtonDetailed.CheckedChanged += new System.EventHandler(this._checkButton_CheckedChanged);
            // 
            // _checkButtonExpanded
            // 
            this._checkButtonExpanded.AllowFocus = false;
            this._checkButtonExpanded.ImageIndex = 1489;
            this._checkButtonExpanded.ImageList = this._resourceImageCollection16;
            this._checkButtonExpanded.Location = new System.Drawing.Point(9, 48);
            this._checkButtonExpanded.Margin = new System.Windows.Forms.Padding(0);
            this._checkButtonExpanded.Name = "_checkButtonExpanded";
            this._checkButtonExpanded.Size = new System.Drawing.Size(24, 24);
            this._checkButtonExpanded.TabIndex = 1;
            this._checkButtonExpanded.ToolTip = "Aufgeklappt [Alt + 2]";
            this._checkButtonExpanded.CheckedChanged += new System.EventHandler(this._checkButton_CheckedChanged);
            // 
            // _resourceImageCollection16
            // 
            this._resourceImageCollection16.ImageSize = new System.Drawing.Size(16, 16);
            this._resourceImageCollection16.ImageStream = null;
            this._resourceImageCollection16.IsDpiAware = DevExpress.Utils.DefaultBoolean.True;
            this._resourceImageCollection16.ListKey = "Images16";
            // 
            // _checkButtonWithoutRange
            // 
            this._checkButtonWithoutRange.AllowFocus = false;
            this._checkButtonWithoutRange.ImageIndex = 1535;
            this._checkButtonWithoutRange.ImageList = this._resourceImageCollection16;
            this._checkButtonWithoutRange.Location = new System.Drawing.Point(9, 110);
            this._checkButtonWithoutRange.Margin = new System.Windows.Forms.Padding(0);
            this._checkButtonWithoutRange.Name = "_checkButtonWithoutRange";
            this._checkButtonWithoutRange.Size = new System.Drawing.Size(24, 24);
            this._checkButtonWithoutRange.TabIndex = 3;
            this._checkButtonWithoutRange.ToolTip = "Ohne Bereich [Alt + 4]";
            this._checkButtonWithoutRange.CheckedChanged += new System.EventHandler(this._checkButton_CheckedChanged);
            // 
            // _checkButtonAddParentBefore
            // 
            this._checkButtonAddParentBefore.AllowFocus = false;
            this._checkButtonAddParentBefore.ImageIndex = 1541;
            this._checkButtonAddParentBefore.ImageList = this._resourceImageCollection16;
            this._checkButtonAddParentBefore.Location = new System.Drawing.Point(9, 79);
            this._checkButtonAddParentBefore.Margin = new System.Windows.Forms.Padding(0);
            this._checkButtonAddParentBefore.Name = "_checkButtonAddParentBefore";
            this._checkButtonAddParentBefore.Size = new System.Drawing.Size(24, 24);
            this._checkButtonAddParentBefore.TabIndex = 2;
            this._checkButtonAddParentBefore.ToolTip = "Bereich an erster Stelle [Alt + 3]";
            this._checkButtonAddParentBefore.CheckedChanged += new System.EventHandler(this._checkButton_CheckedChanged);
            // 
            // Function
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._checkButtonAddParentBefore);
            this.Controls.Add(this._checkButtonWithoutRange);
            this.Controls.Add(this._checkButtonExpanded);
            this.Controls.Add(this._checkButtonDetailed);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "Function";
            this.Size = new System.Drawing.Size(33, 151);
            ((System.ComponentModel.ISupportInitialize)(this._resourceImageCollection16)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.CheckButton _checkButtonDetailed;
        private DevExpress.XtraEditors.CheckButton _checkButtonExpanded;
        private DevExpress.XtraEditors.CheckButton _checkButtonWithoutRange;
        private DevExpress.XtraEditors.CheckButton _checkButtonAddParentBefore;
        private Dorrinex.Resources.ImageCollections.ResourceImageCollection _resourceImageCollection16;
    }
}
