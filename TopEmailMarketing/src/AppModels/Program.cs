/*
 * Starts the Windows Forms app, allowing only one running copy. A named mutex tells the instances
 * apart: the first one shows the splash screen, and any later one shows a warning with the product
 * name and exits.
 */
using System;
using System.Windows.Forms;

namespace AppModels
{
    static class Program
    {
        // Phát hiện ứng dụng đã chạy chưa
        static System.Threading.Mutex _singleton;

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            bool _IsNewInstance;

            // _IsNewInstance comes back false when another process already created a mutex with
            // this name.
            _singleton = new System.Threading.Mutex(true, Localization.StringPool.GetString629(), out _IsNewInstance);

            if (_IsNewInstance)
            {
                Application.Run(new TopEmailMarketing.SplashScreenForm());
            }
            else
            {
                MessageBox.Show(
                    Localization.StringPool.GetString630() + Application.ProductName + Localization.StringPool.GetString631(),
                    Application.ProductName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
        }
    }
}
