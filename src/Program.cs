/*
 * Runs FormPrice's static startup setup first, then shows FormPricingCheck until that window
 * closes.
 */
using System;
using System.Windows.Forms;

namespace 行情提醒
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            FormPrice.StartupInitialize();
            Application.Run(new FormPricingCheck());
        }
    }
}
