using System;
using System.Windows.Forms;

namespace MC33816DevStudio
{
    /// <summary>
    /// Start of the program. The main window is kept in app, where the dialogs and the DRAM and
    /// register file helpers reach it through GetApp().
    /// </summary>
    public static class Program
    {
        public static ApplicationForm app;

        public static ApplicationForm GetApp()
        {
            return app;
        }

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            app = new ApplicationForm();
            Application.Run(app);
        }
    }
}
