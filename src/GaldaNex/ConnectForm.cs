/*
 * Dialog that collects a server address, port, password and admin name, pre-filled from the saved
 * Settings, and on Connect turns them into BattlEye login credentials that the caller reads back
 * from LoginCredentials.
 */
using System;
using System.Net;
using System.Windows.Forms;
using BattleNET;

namespace GaldaNex
{
    public partial class ConnectForm : Form
    {
        /// <summary>
        /// Stays null until a Connect click passes the empty-field check and the address resolves.
        /// </summary>
        public BattlEyeLoginCredentials LoginCredentials { get; private set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public ConnectForm()
        {
            InitializeComponent();

            if (Settings.LastLoginCredentials.Host != null)
            {
                textIP.Text = Settings.LastLoginCredentials.Host.ToString();
                numericPort.Value = Settings.LastLoginCredentials.Port;
                textPassword.Text = Settings.LastLoginCredentials.Password;
            }
            if (Settings.AdminName.adminName != null)
            {
                adminNameTextbox.Text = Settings.AdminName.adminName;
            }
        }
        private void connectButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (textPassword.Text == "" || textIP.Text == "" || adminNameTextbox.Text == "")
                {
                    MessageBox.Show(this, "Input error!\nAll fields must contain a value.");
                }
                else
                {
                    // The text may be a host name or an address, and the first address DNS returns
                    // is used; a failed lookup throws into the catch below. The port box allows 0
                    // to 65535, so the cast to int cannot overflow.
                    LoginCredentials = new BattlEyeLoginCredentials(Dns.GetHostAddresses(textIP.Text)[0],
                                                                    (int) numericPort.Value,
                                                                    textPassword.Text);
                }
                // The admin name is stored and the settings written even when the credential check
                // above failed.
                if (adminNameTextbox.Text != "")
                {
                    Settings.AdminName.adminName = adminNameTextbox.Text;
                }

                Settings.Write();
            }
            catch
            {
                MessageBox.Show(this, "An error has occured!\nCheck IP & Port!");
            }
        }
    }
}
