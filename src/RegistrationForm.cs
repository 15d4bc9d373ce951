/*
 * Shows a small key entry window. Register passes the text to LicenceServer.IsValidKey. On
 * acceptance it sets GlobalVariables.IsRegistered and closes; on refusal it shows an error and
 * stays open, so the user can retry or cancel.
 */
using System;
using System.Windows.Forms;

namespace Outlook_Phone_Extractor
{
    /// <summary>
    /// Takes a registration key and hands it to the licence check.
    /// </summary>
    class RegistrationForm : Form
    {
        private TextBox keyTextBox = new TextBox();

        public RegistrationForm()
        {
            Button registerButton = new Button { Text = "Register", Location = new System.Drawing.Point(100, 50) };
            Button cancelButton = new Button { Text = "Cancel", Location = new System.Drawing.Point(185, 50) };
            keyTextBox.SetBounds(12, 15, 300, 20);
            registerButton.Click += new EventHandler(registerButton_Click);
            // Cancel closes without touching IsRegistered, so the caller sees the flag unchanged.
            cancelButton.Click += delegate { Close(); };
            this.Controls.AddRange(new Control[] { keyTextBox, registerButton, cancelButton });
            this.ClientSize = new System.Drawing.Size(325, 90);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Registration";
        }

        private void registerButton_Click(object sender, EventArgs e)
        {
            if (LicenceServer.IsValidKey(keyTextBox.Text))
            {
                // This is the only place in the form that sets the flag. Closing then ends the
                // modal loop, and the caller reads the result.
                GlobalVariables.IsRegistered = true;
                Close();
            }
            else
                MessageBox.Show("The registration key is not valid.", "Registration Failed",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
