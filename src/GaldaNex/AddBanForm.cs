/*
 * Dialog for entering a ban by hand: a reason, a GUID, an IP or both, and either a permanent ban
 * or a count of units. The radio handlers keep the two modes exclusive and enable the duration
 * inputs only for a timed ban. The count handler swaps the unit labels between singular and
 * plural. On Ban, the inputs become a minute count and a type string, go to the owning
 * MainWindow's addBan, and the form closes.
 */
using System;
using System.Windows.Forms;

namespace GaldaNex
{
    public partial class AddBanForm : Form
    {
        /// <summary>
        /// Keeps the main window so that the Ban click can pass its result to addBan.
        /// </summary>
        public AddBanForm(MainWindow mainWindow)
        {
            InitializeComponent();
            // Both label sets follow the designer's order, Month to Minute, which the Ban click's
            // index switch relies on.
            singularItems = new System.Windows.Forms.ComboBox.ObjectCollection(comboTempUnit) { "Month", "Week", "Day", "Hour", "Minute" };
            pluralItems = new System.Windows.Forms.ComboBox.ObjectCollection(comboTempUnit) { "Months", "Weeks", "Days", "Hours", "Minutes" };
            this.mainWindow = mainWindow;
        }

        private void numericTempTime_ValueChanged(object sender, EventArgs e)
        {
            comboTempUnit.SuspendLayout();
            // A count of 1 gets singular labels and any other count gets plural ones, written over
            // the items by index so the selected unit stays selected.
            if (numericTempTime.Value == 1)
            {
                for (int i = 0; i < singularItems.Count; i++)
                {
                    comboTempUnit.Items[i] = singularItems[i];
                }
            }
            else
            {
                for (int i = 0; i < pluralItems.Count; i++)
                {
                    comboTempUnit.Items[i] = pluralItems[i];
                }
            }
            comboTempUnit.ResumeLayout();
        }

        private void permRadio_CheckedChanged(object sender, EventArgs e)
        {
            if (permRadio.Checked)
            {
                tempRadio.Checked = false;
                comboTempUnit.Enabled = false;
                numericTempTime.Enabled = false;
            }
        }

        private void tempRadio_CheckedChanged(object sender, EventArgs e)
        {
            if (tempRadio.Checked)
            {
                permRadio.Checked = false;
                comboTempUnit.Enabled = true;
                numericTempTime.Enabled = true;
            }
        }

        private void banButton_Click(object sender, EventArgs e)
        {
            // Durations are in minutes: the count times 43829 for months, 10080 for weeks, 1440
            // for days, 60 for hours or 1 for minutes, so 3 weeks gives 30240. A permanent ban is
            // sent as 0.
            if (!this.permRadio.Checked)
            {
                switch (this.comboTempUnit.SelectedIndex)
                {
                    case 0:
                        this.duration = 43829 * ((int)this.numericTempTime.Value);
                        break;
                    case 1:
                        this.duration = 10080 * ((int)this.numericTempTime.Value);
                        break;
                    case 2:
                        this.duration = 1440 * ((int)this.numericTempTime.Value);
                        break;
                    case 3:
                        this.duration = 60 * ((int)this.numericTempTime.Value);
                        break;
                    case 4:
                        this.duration = (int)this.numericTempTime.Value;
                        break;
                }
            }
            else
            {
                this.duration = 0;
            }
            // The filled boxes decide the type. A field whose box is empty is not assigned, so on
            // the first click it is still null when it is passed to addBan.
            if ((this.guidBox.Text != "") && (this.ipBox.Text != ""))
            {
                this.type = "Both";
                this.ip = this.ipBox.Text;
                this.guid = this.guidBox.Text;
            }
            else if (this.guidBox.Text != "")
            {
                this.type = "GUID";
                this.guid = this.guidBox.Text;
            }
            else if (this.ipBox.Text != "")
            {
                this.type = "IP";
                this.ip = this.ipBox.Text;
            }
            else
            {
                MessageBox.Show(this, "You must select at least one ban type!");
                return;
            }
            this.reason = this.reasonBox.Text;
            mainWindow.addBan(guid, ip, reason, type, duration);
            this.Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
