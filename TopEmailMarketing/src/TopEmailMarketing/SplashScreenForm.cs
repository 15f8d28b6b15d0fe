using System;
using System.Drawing;
using System.Windows.Forms;
using AppModels;
using ShareCommon;

namespace TopEmailMarketing
{
    /// <summary>
    /// Shown while the settings load; then it opens MainForm and hides. The program ends when
    /// MainForm closes.
    /// </summary>
    public class SplashScreenForm : Form
    {
        public SplashScreenForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            Size = new Size(420, 160);
            BackColor = Color.White;
            Controls.Add(new Label { Text = "Loading...", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Font = new Font(Font.FontFamily, 14f) });
            Shown += OnSplashShown;
        }

        private void OnSplashShown(object sender, EventArgs e)
        {
            Refresh();
            DB.MongoConnectionString = AppSettings.Default.MongoConnectionString;
            var mainForm = new MainForm();
            try
            {
                mainForm.Show();
            }
            catch (ObjectDisposedException)
            {
                // The EULA was declined while the window loaded: the program is closing.
                return;
            }
            Hide();
        }
    }
}
