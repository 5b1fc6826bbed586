/*
 * Dialog that gathers ban settings and leaves them in public fields: a reason picked or typed in a
 * combo box, whether the ban covers the GUID, the IP or both, and a permanent or timed duration.
 * The constructor loads the reasons from settings, and the radio and count handlers behave as in
 * the manual ban dialog. The Ban click only fills duration, type and reason; closing comes from
 * the button's OK dialog result set in the designer.
 */
using System;
using System.Windows.Forms;

namespace GaldaNex
{
    public partial class BanForm : Form
    {
        public BanForm()
        {
            InitializeComponent();
            singularItems = new System.Windows.Forms.ComboBox.ObjectCollection(comboTempUnit) { "Month", "Week", "Day", "Hour", "Minute" };
            pluralItems = new System.Windows.Forms.ComboBox.ObjectCollection(comboTempUnit) { "Months", "Weeks", "Days", "Hours", "Minutes" };
            try
            {
                // Settings.BanReason is a comma-separated list of reasons, for example "A,B" gives
                // two entries. Binding it replaces the designer's items. If it fails, the
                // designer's items are kept.
                var banReasons = Settings.BanReason.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                reasonBox.DataSource = banReasons;
            }
            catch { }
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void banButton_Click(object sender, EventArgs e)
        {
            // Duration is in minutes, with 0 meaning permanent: the count times 43829, 10080,
            // 1440, 60 or 1, chosen by unit index, so 2 days gives 2880. The count's default
            // maximum of 100 keeps the largest product, 4382900, within int.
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
            // Type follows the two check boxes. With neither checked, only a message is shown and
            // type is not assigned, but reason is still read.
            if (this.guidCheck.Checked && this.ipCheck.Checked)
            {
                this.type = "Both";
            }
            else if (this.guidCheck.Checked)
            {
                this.type = "GUID";
            }
            else if (this.ipCheck.Checked)
            {
                this.type = "IP";
            }
            else
            {
                MessageBox.Show(this, "You must select at least one ban type!");
            }
            this.reason = this.reasonBox.Text;
        }

        private void numericTempTime_ValueChanged(object sender, EventArgs e)
        {
            comboTempUnit.SuspendLayout();
            // Replacing the items in place by index keeps the selected unit while its label
            // switches between singular and plural.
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
            // Clears the other radio and disables the count and unit inputs, which matter only for
            // a timed ban.
            if (permRadio.Checked)
            {
                tempRadio.Checked = false;
                comboTempUnit.Enabled = false;
                numericTempTime.Enabled = false;
            }
        }

        private void tempRadio_CheckedChanged(object sender, EventArgs e)
        {
            // Clears the permanent radio and enables the count and unit inputs so a duration can
            // be chosen.
            if (tempRadio.Checked)
            {
                permRadio.Checked = false;
                comboTempUnit.Enabled = true;
                numericTempTime.Enabled = true;
            }
        }
    }
}
