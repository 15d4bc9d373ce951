using System.Drawing;
using System.Windows.Forms;

namespace Outlook_Phone_Extractor
{
    /// <summary>
    /// The splash shown while the program starts: the program's name, taken from its assembly.
    /// </summary>
    class SplashScreen1 : Form
    {
        public SplashScreen1()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(400, 150);
            this.Controls.Add(new Label
            {
                Text = Application.ProductName,
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter,
                Font = new Font("Arial", 16F, FontStyle.Bold)
            });
        }

        // Program sleeps right after showing the splash, so it is painted here, while messages are
        // still handled.
        protected override void OnShown(System.EventArgs e)
        {
            base.OnShown(e);
            Application.DoEvents();
            System.Threading.Thread.Sleep(100);
            Application.DoEvents();
        }
    }
}
