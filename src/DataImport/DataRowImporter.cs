/*
 * Fills one grid row with quote data fetched over HTTP for the security number in its Number cell.
 * IsValueMissing must return false before TryStoreValue is called, and TryStoreValue must succeed
 * before ProcessRow, because each step relies on what the one before guarantees. ProcessRow
 * classifies the stored code with GetStockState. It then sends five-digit codes to
 * LoadFiveDigitQuote and six-digit codes to LoadQuote, or to LoadBondQuote for bond kinds. Each
 * loader downloads text with ReadRemoteText, splits it and copies fixed field positions into named
 * cells, shortening amounts with the Chinese units 亿 (10^8) and 万 (10^4).
 */
using System;
using System.Net;
using System.IO;
using System.Windows.Forms;
using System.Text;

namespace DataImport
{
    partial class DataRowImporter
    {
        /// <summary>
        /// Kept by reference, so every loader writes straight into this grid row's cells.
        /// </summary>
        DataGridViewRow row;
        /// <summary>
        /// Set only when TryStoreValue succeeds and null before that; GetStockState, the loaders
        /// and FormatAmount all read it.
        /// </summary>
        string code;

        public DataRowImporter(DataGridViewRow e)
        {
            this.row = e;
        }

        /// <summary>
        /// Checks only for null; TryStoreValue calls ToString on this value, so it must run only
        /// after this returns false.
        /// </summary>
        public bool IsValueMissing()
        {
            if (row.Cells["Number"].Value == null)
                return true;

            return false;
        }

        public bool TryStoreValue()
        {
            string stockNo;

            stockNo = row.Cells["Number"].Value.ToString().Trim();
            // A trimmed value of any length other than 5 or 6 is refused; "60000A" passes this
            // check but fails int.Parse below.
            if (stockNo.Length != 5 && stockNo.Length != 6) return false;

            try
            {
                // The parse is a digit check only: its result is discarded, and a rejected value
                // returns false through the catch.
                int.Parse(stockNo);
            }
            catch
            {
                return false;
            }

            code = stockNo;

            return true;
        }

        /// <summary>
        /// Maps the code to a market and sets state to the instrument kind; the tests run in order
        /// and the first match wins, and five-digit codes leave state as passed in.
        /// </summary>
        StockState GetStockState(ref ProcessState state)
        {
            int codeNumber;
            bool isIndex;

            if (code.Length == 5) return StockState.FiveDigit;

            codeNumber = int.Parse(code);

            isIndex = false;
            // bool.Parse throws on text other than true or false, and ProcessRow calls this method
            // outside its try, so that exception reaches ProcessRow's caller.
            if (row.Cells[StringTable.StringTable.NTwBMPdHpb(3328)].Value != null)
                isIndex = bool.Parse(row.Cells[StringTable.StringTable.NTwBMPdHpb(3328)].Value.ToString());

            if (isIndex)
            {
                state = ProcessState.Index;
                // Index codes split at 300000: 399001 gives Shenzhen, while 000300 (parsed as 300)
                // gives Shanghai.
                if (codeNumber >= 300000) return StockState.Shenzhen;
                return StockState.Shanghai;
            }

            // Strictly above: 600000 is a Shanghai stock, but 400000 itself falls through to the
            // prefix tests.
            if (codeNumber > 400000)
            {
                state = ProcessState.Stock;
                return StockState.Shanghai;
            }

            // The repo prefixes are tested before the numeric range below, so they decide the kind
            // whatever the value; FormatAmount skips the same two prefixes.
            if (code.IndexOf(StringTable.StringTable.NTwBMPdHpb(3686)) == 0)
            {
                state = ProcessState.Repo;
                return StockState.Shanghai;
            }
            if (code.IndexOf(StringTable.StringTable.NTwBMPdHpb(3696)) == 0)
            {
                state = ProcessState.Repo;
                return StockState.Shenzhen;
            }

            // Only codes from 110000 to 139999 go on to the bond prefix tests; others here, such
            // as 000001, are Shenzhen stocks.
            if (codeNumber < 110000 || codeNumber >= 140000)
            {
                state = ProcessState.Stock;
                return StockState.Shenzhen;
            }

            if (code.IndexOf(StringTable.StringTable.NTwBMPdHpb(3706)) == 0 || code.IndexOf(StringTable.StringTable.NTwBMPdHpb(3716)) == 0 || code.IndexOf(StringTable.StringTable.NTwBMPdHpb(3726)) == 0)
            {
                state = ProcessState.ConvertibleBond;
                return StockState.Shanghai;
            }
            if (code.IndexOf(StringTable.StringTable.NTwBMPdHpb(3736)) == 0 || code.IndexOf(StringTable.StringTable.NTwBMPdHpb(3746)) == 0)
            {
                state = ProcessState.ConvertibleBond;
                return StockState.Shenzhen;
            }
            if (code.IndexOf(StringTable.StringTable.NTwBMPdHpb(3756)) == 0)
            {
                state = ProcessState.Bond;
                return StockState.Shenzhen;
            }

            state = ProcessState.Bond;
            return StockState.Shanghai;
        }

        /// <summary>
        /// The reply must split on commas and spaces into exactly 52 fields; any other count
        /// returns false before a cell is written.
        /// </summary>
        bool LoadFiveDigitQuote()
        {
            string str;
            string rs;
            string[] rsArray;

            str = StringTable.StringTable.NTwBMPdHpb(3354) + code + StringTable.StringTable.NTwBMPdHpb(3632);
            rs = ReadRemoteText(str);
            rsArray = rs.Split(new char[] { ',', ' ' });

            if (rsArray.Length != 52) return false;

            row.Cells[StringTable.StringTable.NTwBMPdHpb(4166)].Value = rsArray[2];
            row.Cells[StringTable.StringTable.NTwBMPdHpb(4188)].Value = rsArray[29];
            row.Cells[StringTable.StringTable.NTwBMPdHpb(4212)].Value = rsArray[23];
            row.Cells[StringTable.StringTable.NTwBMPdHpb(4240)].Value = rsArray[30];
            row.Cells[StringTable.StringTable.NTwBMPdHpb(4262)].Value = rsArray[31];
            row.Cells[StringTable.StringTable.NTwBMPdHpb(4110)].Value = rsArray[48];
            row.Cells[StringTable.StringTable.NTwBMPdHpb(4040)].Value = rsArray[34] + StringTable.StringTable.NTwBMPdHpb(4316);

            // When field 26 equals entry 4450, cell 4282 copies the field-23 value just put in
            // cell 4212, and cell 4302 gets entry 4456.
            if (rsArray[26] == StringTable.StringTable.NTwBMPdHpb(4450))
            {
                row.Cells[StringTable.StringTable.NTwBMPdHpb(4282)].Value = row.Cells[StringTable.StringTable.NTwBMPdHpb(4212)].Value.ToString();
                row.Cells[StringTable.StringTable.NTwBMPdHpb(4302)].Value = StringTable.StringTable.NTwBMPdHpb(4456);
            }
            else
            {
                row.Cells[StringTable.StringTable.NTwBMPdHpb(4282)].Value = rsArray[26];
                row.Cells[StringTable.StringTable.NTwBMPdHpb(4302)].Value = rsArray[28];
            }

            try
            {
                // 123456789 becomes 1.23456789 formatted with entry 4094 plus 亿, and 56000 becomes
                // 5.6 plus 万; an unparsable field leaves cell 4322 unset while the method still
                // returns true.
                decimal vol = Convert.ToDecimal(rsArray[37]);
                if (vol >= 100000000)
                    row.Cells[StringTable.StringTable.NTwBMPdHpb(4322)].Value = (vol / 100000000).ToString(StringTable.StringTable.NTwBMPdHpb(4094)) + '亿';
                else if (vol >= 10000)
                    row.Cells[StringTable.StringTable.NTwBMPdHpb(4322)].Value = (vol / 10000).ToString(StringTable.StringTable.NTwBMPdHpb(4094)) + '万';
                else
                    row.Cells[StringTable.StringTable.NTwBMPdHpb(4322)].Value = vol.ToString(StringTable.StringTable.NTwBMPdHpb(4094));
            }
            catch { }

            return true;
        }

        void FormatAmount()
        {
            int d;

            if (code.IndexOf(StringTable.StringTable.NTwBMPdHpb(3696)) == 0) return;
            if (code.IndexOf(StringTable.StringTable.NTwBMPdHpb(3686)) == 0) return;

            d = int.Parse(code);

            // Bond-range codes are not scaled: a positive value gets the entry-4056 suffix.
            // decimal.Parse sits outside this method's try, so unparsable text throws to
            // ProcessRow, which returns false.
            if (d >= 110000 && d < 140000)
            {
                if (decimal.Parse(row.Cells[StringTable.StringTable.NTwBMPdHpb(4040)].Value.ToString()) > 0)
                    row.Cells[StringTable.StringTable.NTwBMPdHpb(4040)].Value = row.Cells[StringTable.StringTable.NTwBMPdHpb(4040)].Value.ToString() + StringTable.StringTable.NTwBMPdHpb(4056);
                return;
            }

            try
            {
                // Other codes scale as in LoadFiveDigitQuote but use format entry 8266, or entry
                // 8278 for values from above 0 to below 10000; zero, negative values and text that
                // does not parse are left as loaded.
                decimal vol = Convert.ToDecimal(row.Cells[StringTable.StringTable.NTwBMPdHpb(4040)].Value.ToString());

                if (vol >= 100000000)
                    row.Cells[StringTable.StringTable.NTwBMPdHpb(4040)].Value = (vol / 100000000).ToString(StringTable.StringTable.NTwBMPdHpb(8266)) + '亿';
                else if (vol >= 10000)
                    row.Cells[StringTable.StringTable.NTwBMPdHpb(4040)].Value = (vol / 10000).ToString(StringTable.StringTable.NTwBMPdHpb(8266)) + '万';
                else if (vol > 0)
                    row.Cells[StringTable.StringTable.NTwBMPdHpb(4040)].Value = vol.ToString(StringTable.StringTable.NTwBMPdHpb(8278));
            }
            catch { }
        }

        /// <summary>
        /// If the product is below 10000 or vol does not parse, the unscaled input comes back: with
        /// d 10000, "2.5" gives 2.5 plus 万, but "0.5" returns "0.5".
        /// </summary>
        string FormatScaledAmount(string vol, decimal d)
        {
            decimal v;

            try
            {
                v = Convert.ToDecimal(vol) * d;
                if (v >= 100000000)
                    vol = (v / 100000000).ToString(StringTable.StringTable.NTwBMPdHpb(8266)) + '亿';
                else if (v >= 10000)
                    vol = (v / 10000).ToString(StringTable.StringTable.NTwBMPdHpb(8266)) + '万';
            }
            catch { }

            return vol;
        }

        bool LoadQuote(StockState ss)
        {
            string url, str;
            string[] rsArray;

            // Entry 3674 is appended for Shanghai and entry 3680 for Shenzhen, which covers index
            // codes as well.
            url = StringTable.StringTable.NTwBMPdHpb(3766) + code;
            if (ss == StockState.Shanghai)
                url += StringTable.StringTable.NTwBMPdHpb(3674);
            else
                url += StringTable.StringTable.NTwBMPdHpb(3680);
            str = ReadRemoteText(url);

            // Two reply layouts are accepted, 112 or 104 fields, and they place the date and time
            // four positions apart.
            rsArray = str.Split(new char[] { '"', ' ' });
            if (rsArray.Length == 112)
            {
                // The parse result is unused; it throws when the field is not a date, and
                // ProcessRow's catch turns that into false.
                DateTime.Parse(rsArray[103]);
                row.Cells[StringTable.StringTable.NTwBMPdHpb(4110)].Value = rsArray[104];
            }
            else if (rsArray.Length == 104)
            {
                DateTime.Parse(rsArray[99]);
                row.Cells[StringTable.StringTable.NTwBMPdHpb(4110)].Value = rsArray[100];
            }
            else return false;

            row.Cells[StringTable.StringTable.NTwBMPdHpb(4166)].Value = rsArray[9];
            row.Cells[StringTable.StringTable.NTwBMPdHpb(4188)].Value = rsArray[61];
            row.Cells[StringTable.StringTable.NTwBMPdHpb(4212)].Value = rsArray[73];
            row.Cells[StringTable.StringTable.NTwBMPdHpb(4240)].Value = rsArray[65];
            row.Cells[StringTable.StringTable.NTwBMPdHpb(4262)].Value = rsArray[69];

            // A zero in field 55 makes cell 4282 the larger of fields 61 and 73: with 10.50 and
            // 10.20 it takes 10.50.
            if (Convert.ToDecimal(rsArray[55]) == 0)
            {
                if (decimal.Parse(row.Cells[StringTable.StringTable.NTwBMPdHpb(4188)].Value.ToString()) > decimal.Parse(row.Cells[StringTable.StringTable.NTwBMPdHpb(4212)].Value.ToString()))
                    row.Cells[StringTable.StringTable.NTwBMPdHpb(4282)].Value = row.Cells[StringTable.StringTable.NTwBMPdHpb(4188)].Value.ToString();
                else
                    row.Cells[StringTable.StringTable.NTwBMPdHpb(4282)].Value = row.Cells[StringTable.StringTable.NTwBMPdHpb(4212)].Value.ToString();
            }
            else
            {
                row.Cells[StringTable.StringTable.NTwBMPdHpb(4282)].Value = rsArray[55];
            }

            row.Cells[StringTable.StringTable.NTwBMPdHpb(4302)].Value = rsArray[63] + StringTable.StringTable.NTwBMPdHpb(4316);

            if (rsArray[79] == StringTable.StringTable.NTwBMPdHpb(4066))
                row.Cells[StringTable.StringTable.NTwBMPdHpb(4040)].Value = rsArray[67];
            else
                row.Cells[StringTable.StringTable.NTwBMPdHpb(4040)].Value = rsArray[79] + StringTable.StringTable.NTwBMPdHpb(4316);

            row.Cells[StringTable.StringTable.NTwBMPdHpb(4322)].Value = rsArray[75];

            // Must follow the writes above, since it reads and rewrites cell 4040.
            FormatAmount();

            return true;
        }

        /// <summary>
        /// Loads the reply as LoadQuote does, whose FormatAmount call takes its bond branch for these
        /// codes, then scales the cell-4322 figure with FormatScaledAmount by 10000, as its example.
        /// </summary>
        bool LoadBondQuote(StockState ss)
        {
            // LoadQuote writes no cell before its field-count check, so a false here leaves the
            // row untouched.
            if (!LoadQuote(ss)) return false;

            row.Cells[StringTable.StringTable.NTwBMPdHpb(4322)].Value = FormatScaledAmount(row.Cells[StringTable.StringTable.NTwBMPdHpb(4322)].Value.ToString(), 10000);

            return true;
        }

        /// <summary>
        /// Decodes the whole body as UTF-8 whatever charset the response declares; request
        /// failures, including HTTP error statuses that GetResponse raises as WebException,
        /// propagate to the caller.
        /// </summary>
        private static string ReadRemoteText(string url)
        {
            HttpWebRequest webReq;
            HttpWebResponse webResp;
            Stream sm;
            StreamReader sr;
            string ret;

            webReq = (HttpWebRequest)WebRequest.Create(url);
            using (webResp = (HttpWebResponse)webReq.GetResponse())
            {
                sm = webResp.GetResponseStream();
                Encoding encoding = Encoding.UTF8;
                using (sr = new StreamReader(sm, encoding))
                    ret = sr.ReadToEnd();
            }

            return ret;
        }

        public bool ProcessRow()
        {
            StockState ss;
            ProcessState state;

            state = ProcessState.Unknown;

            // Runs before the try, so a null code or a bad index flag throws to the caller instead
            // of returning false.
            ss = GetStockState(ref state);

            try
            {
                if (ss == StockState.FiveDigit)
                    return LoadFiveDigitQuote();

                // Bond and ConvertibleBond codes also get LoadBondQuote's scaling; Stock, Repo and
                // Index codes use LoadQuote alone.
                return (state == ProcessState.Bond || state == ProcessState.ConvertibleBond) ? LoadBondQuote(ss) : LoadQuote(ss);
            }
            catch
            {
                return false;
            }
        }
    }
}
