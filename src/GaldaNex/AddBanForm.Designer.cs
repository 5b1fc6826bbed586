namespace GaldaNex
{
    partial class AddBanForm
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.Windows.Forms.ComboBox.ObjectCollection singularItems;
        private System.Windows.Forms.ComboBox.ObjectCollection pluralItems;
        private int duration;
        private string type;
        private string reason;
        private string ip;
        private string guid;
        MainWindow mainWindow;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddBanForm));
            this.label2 = new System.Windows.Forms.Label();
            this.reasonBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.guidBox = new System.Windows.Forms.TextBox();
            this.numericTempTime = new System.Windows.Forms.NumericUpDown();
            this.comboTempUnit = new System.Windows.Forms.ComboBox();
            this.tempRadio = new System.Windows.Forms.RadioButton();
            this.permRadio = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.ipBox = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cancelButton = new System.Windows.Forms.Button();
            this.banButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericTempTime)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "Reason:";
            // 
            // reasonBox
            // 
            this.reasonBox.Location = new System.Drawing.Point(78, 17);
            this.reasonBox.MaxLength = 64;
            this.reasonBox.Name = "reasonBox";
            this.reasonBox.Size = new System.Drawing.Size(194, 20);
            this.reasonBox.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "GUID:";
            // 
            // guidBox
            // 
            this.guidBox.Location = new System.Drawing.Point(78, 43);
            this.guidBox.MaxLength = 64;
            this.guidBox.Name = "guidBox";
            this.guidBox.Size = new System.Drawing.Size(194, 20);
            this.guidBox.TabIndex = 1;
            // 
            // numericTempTime
            // 
            this.numericTempTime.Enabled = false;
            this.numericTempTime.Location = new System.Drawing.Point(80, 128);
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
            this.comboTempUnit.Location = new System.Drawing.Point(128, 127);
            this.comboTempUnit.MaxDropDownItems = 5;
            this.comboTempUnit.Name = "comboTempUnit";
            this.comboTempUnit.Size = new System.Drawing.Size(74, 21);
            this.comboTempUnit.TabIndex = 6;
            this.comboTempUnit.Text = "Day";
            // 
            // tempRadio
            // 
            this.tempRadio.AutoSize = true;
            this.tempRadio.Location = new System.Drawing.Point(15, 131);
            this.tempRadio.Name = "tempRadio";
            this.tempRadio.Size = new System.Drawing.Size(59, 17);
            this.tempRadio.TabIndex = 4;
            this.tempRadio.TabStop = true;
            this.tempRadio.Text = "Ban for";
            this.tempRadio.UseVisualStyleBackColor = true;
            this.tempRadio.CheckedChanged += new System.EventHandler(this.tempRadio_CheckedChanged);
            // 
            // permRadio
            // 
            this.permRadio.AutoSize = true;
            this.permRadio.Checked = true;
            this.permRadio.Location = new System.Drawing.Point(15, 108);
            this.permRadio.Name = "permRadio";
            this.permRadio.Size = new System.Drawing.Size(107, 17);
            this.permRadio.TabIndex = 3;
            this.permRadio.TabStop = true;
            this.permRadio.Text = "Ban permanently.";
            this.permRadio.UseVisualStyleBackColor = true;
            this.permRadio.CheckedChanged += new System.EventHandler(this.permRadio_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 69);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(20, 13);
            this.label3.TabIndex = 18;
            this.label3.Text = "IP:";
            // 
            // ipBox
            // 
            this.ipBox.Location = new System.Drawing.Point(78, 69);
            this.ipBox.MaxLength = 64;
            this.ipBox.Name = "ipBox";
            this.ipBox.Size = new System.Drawing.Size(194, 20);
            this.ipBox.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(75, 92);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(117, 13);
            this.label4.TabIndex = 19;
            this.label4.Text = "Enter GUID/IP or Both.";
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(197, 165);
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
            this.banButton.Location = new System.Drawing.Point(12, 165);
            this.banButton.Name = "banButton";
            this.banButton.Size = new System.Drawing.Size(75, 23);
            this.banButton.TabIndex = 7;
            this.banButton.Text = "Ban";
            this.banButton.UseVisualStyleBackColor = true;
            this.banButton.Click += new System.EventHandler(this.banButton_Click);
            // 
            // AddBanForm
            // 
            this.AcceptButton = this.banButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(284, 200);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.banButton);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.ipBox);
            this.Controls.Add(this.numericTempTime);
            this.Controls.Add(this.comboTempUnit);
            this.Controls.Add(this.tempRadio);
            this.Controls.Add(this.permRadio);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.guidBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.reasonBox);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(300, 238);
            this.MinimumSize = new System.Drawing.Size(300, 238);
            this.Name = "AddBanForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Add Manual Ban";
            ((System.ComponentModel.ISupportInitialize)(this.numericTempTime)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox reasonBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox guidBox;
        private System.Windows.Forms.NumericUpDown numericTempTime;
        private System.Windows.Forms.ComboBox comboTempUnit;
        private System.Windows.Forms.RadioButton tempRadio;
        private System.Windows.Forms.RadioButton permRadio;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox ipBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button banButton;
    }
}
