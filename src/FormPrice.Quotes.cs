/*
 * Each method downloads a quote over HTTP, reads the whole body as UTF-8, splits it into fields
 * and copies fields at fixed positions into named cells of the given grid row. The two methods
 * differ only in response layout: the first splits on double quotes and spaces and accepts 104 or
 * 112 pieces, the second splits on commas and spaces and accepts exactly 52. Both then check
 * IsAlertSuppressed and LastWarningTime, and once the current time and the quote time are both
 * past LastWarningTime they show a message, call linkLabel_LinkClicked and end the process.
 */
using System;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Timers;
using System.Windows.Forms;

namespace 行情提醒
{
    public partial class FormPrice : Form
    {
        private void FetchPriceAndAlert(String url, DataGridViewRow dgr_price)
        {
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
            String strRep;
            using (HttpWebResponse wq = (HttpWebResponse)req.GetResponse())
            {
                Stream rsp = wq.GetResponseStream();
                using (StreamReader rspreader = new StreamReader(rsp, System.Text.Encoding.UTF8))
                    strRep = rspreader.ReadToEnd();
            }
            // Splitting on both quote and space makes every field position depend on the exact
            // text layout, so the piece count below is the only format check.
            String[] EURdetail = strRep.Split('"', ' ');
            DateTime quoteTime = DateTime.Now;
            // The two accepted lengths shift the time fields by four positions; any other count
            // throws before any cell is written.
            if (EURdetail.Length == 104)
            {
                // Convert.ToDateTime throws on unparseable text, which also aborts the row before
                // any cell changes.
                quoteTime = Convert.ToDateTime(EURdetail[99]);
                dgr_price.Cells["Time1"].Value = EURdetail[100];
            }
            else if (EURdetail.Length == 112)
            {
                quoteTime = Convert.ToDateTime(EURdetail[103]);
                dgr_price.Cells["Time1"].Value = EURdetail[104];
            }
            else
            {
                throw new Exception("网络错误");
            }

            dgr_price.Cells["name1"].Value = EURdetail[9];
            dgr_price.Cells["limitL"].Value = EURdetail[61];
            dgr_price.Cells["preClose1"].Value = EURdetail[73];
            dgr_price.Cells["open1"].Value = EURdetail[65];
            dgr_price.Cells["high1"].Value = EURdetail[69];
            // Convert.ToDecimal throws on non-numeric text, leaving only the cells written above
            // updated.
            if (Convert.ToDecimal(EURdetail[55]) != 0)
            {
                dgr_price.Cells["tp1"].Value = EURdetail[55];
            }
            else
            {
                // This relies on preClose1 having been written earlier in this method, so that
                // assignment must stay above this one.
                dgr_price.Cells["tp1"].Value = dgr_price.Cells["preClose1"].Value.ToString();
            }
            dgr_price.Cells["change1"].Value = EURdetail[63] + "%";
            // A "-" in field 79 means that field has no value, so limitH takes the raw value of
            // field 67 and gets no percent sign.
            if (EURdetail[79] == "-")
            {
                dgr_price.Cells["limitH"].Value = EURdetail[67];
            }
            else
            {
                dgr_price.Cells["limitH"].Value = EURdetail[79] + "%";
            }
            dgr_price.Cells["tp2"].Value = EURdetail[75];
            // Called only after every cell of the row is filled.
            ConvertCellToUnits(dgr_price);

            if (IsAlertSuppressed)
            {
                return;
            }
            // All three conditions must hold before the process exits; any one failing just
            // returns after the row update.
            if (!(DateTime.Now > LastWarningTime))
            {
                return;
            }
            if (!(quoteTime > LastWarningTime))
            {
                return;
            }
            MessageBox.Show("已到提醒截止时间，程序将退出。");
            linkLabel_LinkClicked(null, null);
            Environment.Exit(0);
        }

        private void ProcessQuoteRow(String url, DataGridViewRow dgr_price)
        {
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
            String strRep;
            using (HttpWebResponse wq = (HttpWebResponse)req.GetResponse())
            {
                Stream rsp = wq.GetResponseStream();
                using (StreamReader rspreader = new StreamReader(rsp, System.Text.Encoding.UTF8))
                    strRep = rspreader.ReadToEnd();
            }
            // Exactly 52 pieces are required; otherwise the method throws before touching the row.
            String[] EURdetail = strRep.Split(',', ' ');
            if (EURdetail.Length != 52)
            {
                throw new Exception("网络错误");
            }

            dgr_price.Cells["name1"].Value = EURdetail[2];
            dgr_price.Cells["limitL"].Value = EURdetail[29];
            dgr_price.Cells["preClose1"].Value = EURdetail[23];
            dgr_price.Cells["open1"].Value = EURdetail[30];
            dgr_price.Cells["high1"].Value = EURdetail[31];
            dgr_price.Cells["Time1"].Value = EURdetail[48];
            dgr_price.Cells["limitH"].Value = EURdetail[34] + "%";
            // A zero in field 26 falls back to preClose1 for tp1 and shows "--" for change1.
            if (EURdetail[26] == "0")
            {
                dgr_price.Cells["tp1"].Value = dgr_price.Cells["preClose1"].Value.ToString();
                dgr_price.Cells["change1"].Value = "--";
            }
            else
            {
                dgr_price.Cells["tp1"].Value = EURdetail[26];
                dgr_price.Cells["change1"].Value = EURdetail[28];
            }

            // Any failure converting or formatting field 37 is swallowed, so tp2 simply keeps its
            // previous value.
            try
            {
                Decimal rate = Convert.ToDecimal(EURdetail[37]);
                // For example, 123456789 becomes 1.23456789, shown as "1.23亿"; 56789 becomes
                // "5.68万".
                if (rate >= 100000000)
                {
                    dgr_price.Cells["tp2"].Value = (rate / 100000000).ToString("##0.00") + "亿";
                }
                else if (rate >= 10000)
                {
                    dgr_price.Cells["tp2"].Value = (rate / 10000).ToString("##0.00") + "万";
                }
                else
                {
                    dgr_price.Cells["tp2"].Value = rate.ToString("##0.00");
                }
            }
            catch
            {
            }

            if (IsAlertSuppressed)
            {
                return;
            }
            if (!(DateTime.Now > LastWarningTime))
            {
                return;
            }
            // Field 47 is parsed only once the earlier checks pass, so a bad time there throws
            // only on the alert path.
            DateTime quoteTime = Convert.ToDateTime(EURdetail[47]);
            if (!(quoteTime > LastWarningTime))
            {
                return;
            }
            MessageBox.Show("已到提醒截止时间，程序将退出。");
            linkLabel_LinkClicked(null, null);
            Environment.Exit(0);
        }
    }
}
