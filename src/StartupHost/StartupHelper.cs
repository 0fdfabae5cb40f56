/*
 * Sets process-wide Windows Forms rendering defaults, which must happen before any window is
 * created.
 */
using System.Windows.Forms;

namespace StartupHost
{
    static class StartupHelper
    {
        public static void Initialize()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
        }
    }
}
