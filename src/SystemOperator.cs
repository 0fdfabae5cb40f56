using System.Diagnostics;

namespace 行情提醒
{
    static class SystemOperator
    {
        /// <summary>
        /// Opens the address with the system's browser.
        /// </summary>
        public static void OpenWeb(string url)
        {
            Process.Start(url);
        }
    }
}
