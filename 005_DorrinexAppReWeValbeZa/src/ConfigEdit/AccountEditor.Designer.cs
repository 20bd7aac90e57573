namespace Dorrinex.App.ReWe.ValbeZa.ConfigEdit {
    partial class AccountEditor {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            closeButton = new System.Windows.Forms.Button();
            deleteButton = new System.Windows.Forms.Button();
            editButton = new System.Windows.Forms.Button();
            newButton = new System.Windows.Forms.Button();
            dataGridView1 = new System.Windows.Forms.DataGridView();
            errorBox = new System.Windows.Forms.RichTextBox();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
            this.SuspendLayout();
            closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            closeButton.Location = new System.Drawing.Point(600, 435);
            closeButton.Name = "closeButton";
            closeButton.Size = new System.Drawing.Size(112, 23);
            closeButton.TabIndex = 9;
            closeButton.Text = "Schließen";
            closeButton.UseVisualStyleBackColor = true;
            closeButton.Click += new System.EventHandler(closeButton_Click);
            deleteButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            deleteButton.Location = new System.Drawing.Point(600, 66);
            deleteButton.Name = "deleteButton";
            deleteButton.Size = new System.Drawing.Size(112, 23);
            deleteButton.TabIndex = 8;
            deleteButton.Text = "Löschen";
            deleteButton.UseVisualStyleBackColor = true;
            deleteButton.Click += new System.EventHandler(deleteButton_Click);
            editButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            editButton.Location = new System.Drawing.Point(600, 37);
            editButton.Name = "editButton";
            editButton.Size = new System.Drawing.Size(112, 23);
            editButton.TabIndex = 7;
            editButton.Text = "Bearbeiten";
            editButton.UseVisualStyleBackColor = true;
            editButton.Click += new System.EventHandler(editButton_Click);
            newButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            newButton.Location = new System.Drawing.Point(600, 8);
            newButton.Name = "newButton";
            newButton.Size = new System.Drawing.Size(112, 23);
            newButton.TabIndex = 6;
            newButton.Text = "Neue Aufteilung";
            newButton.UseVisualStyleBackColor = true;
            newButton.Click += new System.EventHandler(newButton_Click);
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.AllowUserToOrderColumns = true;
            dataGridView1.AllowUserToResizeColumns = false;
            dataGridView1.AllowUserToResizeRows = false;
            dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView1.Location = new System.Drawing.Point(1, 0);
            dataGridView1.MultiSelect = false;
            dataGridView1.Name = "dataGridView1";
            dataGridView1.ReadOnly = true;
            dataGridView1.Size = new System.Drawing.Size(579, 465);
            dataGridView1.TabIndex = 5;
            dataGridView1.SelectionChanged += new System.EventHandler(dataGridView1_SelectionChanged);
            errorBox.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            errorBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            errorBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            errorBox.ForeColor = System.Drawing.Color.Red;
            errorBox.Location = new System.Drawing.Point(600, 95);
            errorBox.Name = "errorBox";
            errorBox.ReadOnly = true;
            errorBox.Size = new System.Drawing.Size(112, 307);
            errorBox.TabIndex = 10;
            errorBox.Text = "";
            base.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(722, 465);
            base.Controls.Add(errorBox);
            base.Controls.Add(closeButton);
            base.Controls.Add(deleteButton);
            base.Controls.Add(editButton);
            base.Controls.Add(newButton);
            base.Controls.Add(dataGridView1);
            base.Name = "AccountEditor";
            base.Text = "Kostenstellen";
            ((System.ComponentModel.ISupportInitialize)dataGridView1).EndInit();
            base.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.Button deleteButton;
        private System.Windows.Forms.Button editButton;
        private System.Windows.Forms.Button newButton;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.RichTextBox errorBox;
    }
}
