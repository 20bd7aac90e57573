using System.Diagnostics.CodeAnalysis;

namespace Dorrinex.App.ReWe.ValbeZa {
    
    public partial class PresetManagement {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button addButton;
        private System.Windows.Forms.Button openDirectory;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.Button removeButton;
        private System.Windows.Forms.Button editButton;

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
            dataGridView1 = new System.Windows.Forms.DataGridView();
            addButton = new System.Windows.Forms.Button();
            openDirectory = new System.Windows.Forms.Button();
            closeButton = new System.Windows.Forms.Button();
            removeButton = new System.Windows.Forms.Button();
            editButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
            this.SuspendLayout();
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.AllowUserToResizeColumns = false;
            dataGridView1.AllowUserToResizeRows = false;
            dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView1.Location = new System.Drawing.Point(0, 0);
            dataGridView1.MultiSelect = false;
            dataGridView1.Name = "dataGridView1";
            dataGridView1.ReadOnly = true;
            dataGridView1.Size = new System.Drawing.Size(396, 492);
            dataGridView1.TabIndex = 0;
            dataGridView1.SelectionChanged += new System.EventHandler(dataGridView1_SelectionChanged);
            addButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            addButton.Location = new System.Drawing.Point(402, 6);
            addButton.Name = "addButton";
            addButton.Size = new System.Drawing.Size(123, 23);
            addButton.TabIndex = 1;
            addButton.Text = "Neu";
            addButton.UseVisualStyleBackColor = true;
            addButton.Click += new System.EventHandler(addButton_Click);
            openDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            openDirectory.Location = new System.Drawing.Point(402, 35);
            openDirectory.Name = "openDirectory";
            openDirectory.Size = new System.Drawing.Size(123, 23);
            openDirectory.TabIndex = 2;
            openDirectory.Text = "Ordner öffnen";
            openDirectory.UseVisualStyleBackColor = true;
            openDirectory.Click += new System.EventHandler(openDirectory_Click);
            closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            closeButton.Location = new System.Drawing.Point(402, 461);
            closeButton.Name = "closeButton";
            closeButton.Size = new System.Drawing.Size(123, 23);
            closeButton.TabIndex = 3;
            closeButton.Text = "Schließen";
            closeButton.UseVisualStyleBackColor = true;
            closeButton.Click += new System.EventHandler(closeButton_Click);
            removeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            removeButton.Location = new System.Drawing.Point(402, 93);
            removeButton.Name = "removeButton";
            removeButton.Size = new System.Drawing.Size(123, 23);
            removeButton.TabIndex = 4;
            removeButton.Text = "Löschen";
            removeButton.UseVisualStyleBackColor = true;
            removeButton.Click += new System.EventHandler(removeButton_Click);
            editButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            editButton.Location = new System.Drawing.Point(402, 64);
            editButton.Name = "editButton";
            editButton.Size = new System.Drawing.Size(123, 23);
            editButton.TabIndex = 5;
            editButton.Text = "Bearbeiten";
            editButton.UseVisualStyleBackColor = true;
            editButton.Click += new System.EventHandler(editButton_Click);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(529, 490);
            base.Controls.Add(editButton);
            base.Controls.Add(removeButton);
            base.Controls.Add(closeButton);
            base.Controls.Add(openDirectory);
            base.Controls.Add(addButton);
            base.Controls.Add(dataGridView1);
            base.MaximumSize = new System.Drawing.Size(545, 9999999);
            base.MinimumSize = new System.Drawing.Size(545, 510);
            base.Name = "PresetManagement";
            base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Voreinstellungen";
            base.Load += new System.EventHandler(PresetManagement_Load);
            ((System.ComponentModel.ISupportInitialize)dataGridView1).EndInit();
            base.ResumeLayout(false);
        }
        #endregion
    }
}
