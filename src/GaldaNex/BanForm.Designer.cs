namespace GaldaNex
{
    partial class BanForm
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.Windows.Forms.ComboBox.ObjectCollection singularItems;
        private System.Windows.Forms.ComboBox.ObjectCollection pluralItems;
        public int duration;
        public string type;
        public string reason;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BanForm));
            this.cancelButton = new System.Windows.Forms.Button();
            this.banButton = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.guidCheck = new System.Windows.Forms.CheckBox();
            this.ipCheck = new System.Windows.Forms.CheckBox();
            this.permRadio = new System.Windows.Forms.RadioButton();
            this.tempRadio = new System.Windows.Forms.RadioButton();
            this.comboTempUnit = new System.Windows.Forms.ComboBox();
            this.numericTempTime = new System.Windows.Forms.NumericUpDown();
            this.reasonBox = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericTempTime)).BeginInit();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(197, 134);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 8;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // banButton
            // 
            this.banButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.banButton.Location = new System.Drawing.Point(12, 134);
            this.banButton.Name = "banButton";
            this.banButton.Size = new System.Drawing.Size(75, 23);
            this.banButton.TabIndex = 7;
            this.banButton.Text = "Ban";
            this.banButton.UseVisualStyleBackColor = true;
            this.banButton.Click += new System.EventHandler(this.banButton_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Reason:";
            // 
            // guidCheck
            // 
            this.guidCheck.AutoSize = true;
            this.guidCheck.Checked = true;
            this.guidCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.guidCheck.Location = new System.Drawing.Point(15, 43);
            this.guidCheck.Name = "guidCheck";
            this.guidCheck.Size = new System.Drawing.Size(53, 17);
            this.guidCheck.TabIndex = 1;
            this.guidCheck.Text = "GUID";
            this.guidCheck.UseVisualStyleBackColor = true;
            // 
            // ipCheck
            // 
            this.ipCheck.AutoSize = true;
            this.ipCheck.Checked = true;
            this.ipCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ipCheck.Location = new System.Drawing.Point(78, 43);
            this.ipCheck.Name = "ipCheck";
            this.ipCheck.Size = new System.Drawing.Size(36, 17);
            this.ipCheck.TabIndex = 2;
            this.ipCheck.Text = "IP";
            this.ipCheck.UseVisualStyleBackColor = true;
            // 
            // permRadio
            // 
            this.permRadio.AutoSize = true;
            this.permRadio.Checked = true;
            this.permRadio.Location = new System.Drawing.Point(15, 75);
            this.permRadio.Name = "permRadio";
            this.permRadio.Size = new System.Drawing.Size(107, 17);
            this.permRadio.TabIndex = 3;
            this.permRadio.TabStop = true;
            this.permRadio.Text = "Ban permanently.";
            this.permRadio.UseVisualStyleBackColor = true;
            this.permRadio.CheckedChanged += new System.EventHandler(this.permRadio_CheckedChanged);
            // 
            // tempRadio
            // 
            this.tempRadio.AutoSize = true;
            this.tempRadio.Location = new System.Drawing.Point(15, 98);
            this.tempRadio.Name = "tempRadio";
            this.tempRadio.Size = new System.Drawing.Size(59, 17);
            this.tempRadio.TabIndex = 4;
            this.tempRadio.TabStop = true;
            this.tempRadio.Text = "Ban for";
            this.tempRadio.UseVisualStyleBackColor = true;
            this.tempRadio.CheckedChanged += new System.EventHandler(this.tempRadio_CheckedChanged);
            // 
            // comboTempUnit
            // 
            this.comboTempUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTempUnit.Enabled = false;
            this.comboTempUnit.FormattingEnabled = true;
            this.comboTempUnit.Items.AddRange(new object[] {
            "Month",
            "Week",
            "Day",
            "Hour",
            "Minute"});
            this.comboTempUnit.Location = new System.Drawing.Point(128, 94);
            this.comboTempUnit.MaxDropDownItems = 5;
            this.comboTempUnit.Name = "comboTempUnit";
            this.comboTempUnit.Size = new System.Drawing.Size(74, 21);
            this.comboTempUnit.TabIndex = 6;
            this.comboTempUnit.Text = "Day";
            // 
            // numericTempTime
            // 
            this.numericTempTime.Enabled = false;
            this.numericTempTime.Location = new System.Drawing.Point(80, 95);
            this.numericTempTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericTempTime.Name = "numericTempTime";
            this.numericTempTime.Size = new System.Drawing.Size(42, 20);
            this.numericTempTime.TabIndex = 5;
            this.numericTempTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericTempTime.ValueChanged += new System.EventHandler(this.numericTempTime_ValueChanged);
            // 
            // reasonBox
            // 
            this.reasonBox.FormattingEnabled = true;
            this.reasonBox.Items.AddRange(new object[] {
            "Abusive language",
            "Team killing",
            "Cheating / Hacking",
            "Talking In SideChat"});
            this.reasonBox.Location = new System.Drawing.Point(78, 14);
            this.reasonBox.Name = "reasonBox";
            this.reasonBox.Size = new System.Drawing.Size(194, 21);
            this.reasonBox.TabIndex = 10;
            // 
            // BanForm
            // 
            this.AcceptButton = this.banButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(284, 168);
            this.Controls.Add(this.reasonBox);
            this.Controls.Add(this.numericTempTime);
            this.Controls.Add(this.comboTempUnit);
            this.Controls.Add(this.tempRadio);
            this.Controls.Add(this.permRadio);
            this.Controls.Add(this.ipCheck);
            this.Controls.Add(this.guidCheck);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.banButton);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(300, 207);
            this.MinimumSize = new System.Drawing.Size(300, 207);
            this.Name = "BanForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "BanForm";
            ((System.ComponentModel.ISupportInitialize)(this.numericTempTime)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button banButton;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox guidCheck;
        private System.Windows.Forms.CheckBox ipCheck;
        private System.Windows.Forms.RadioButton permRadio;
        private System.Windows.Forms.RadioButton tempRadio;
        private System.Windows.Forms.ComboBox comboTempUnit;
        private System.Windows.Forms.NumericUpDown numericTempTime;
        private System.Windows.Forms.ComboBox reasonBox;
    }
}
