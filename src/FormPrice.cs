/*
 * Shows a grid of quote rows beside up to two mail accounts, and turns each row's data into
 * checks, labels and alerts. On load, a derived form's SetupDataGridView builds the grid before
 * LoadConf runs. ValidateAndSaveRows walks the grid, passing each row through a
 * DataImport.DataRowImporter to be stored and processed, then checked for a warning;
 * NotifyOnErrorCheckBox gates its message boxes. BuildPriceLabel and BuildVolumeLabel pick
 * StringTable strings from a row's code number and prefix, and ConvertCellToUnits rescales an
 * amount cell with a unit suffix. SubmitSelectedAccounts calls Mail once per checked account.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace 行情提醒
{
    using StringTable = global::StringTable.StringTable;

    /// <summary>
    /// Summary description for FormPrice.
    /// </summary>
    public partial class FormPrice : System.Windows.Forms.Form
    {
        /// <summary>
        /// Protected so a derived form can create it in SetupDataGridView; ValidateAndSaveRows
        /// reads its rows, so it must be set before that handler runs.
        /// </summary>
        protected DataGridView dataGridView1;
        protected bool gdvReady;
        public bool ShowAgreement = true;
        // The registered flag: nothing sets it, so the trial end below stays in force.
        protected bool IsAlertSuppressed;
        protected bool WarningSuppressed;
        // The trial's end.
        protected readonly DateTime LastWarningTime = new DateTime(2026, 8, 1);
        /// <summary>
        /// The settings file sits in the executable's folder, not the working directory, so the
        /// path holds however the program is started.
        /// </summary>
        string conffile = Path.Combine(Application.StartupPath, "conf.txt");
        string tburl = "https://example.com/";
        // The same index means the same account row.
        List<CheckBox> RowCheckBoxes;
        List<ComboBox> cbCarriers;
        List<TextBox> tbCells, tbPasswds, SecondaryTextBoxes;

        public FormPrice()
        {
            InitializeComponent();
            // These lists are built after InitializeComponent because the controls they hold exist
            // only once it has run; built earlier, they would hold nulls.
            RowCheckBoxes = new List<CheckBox> { RowCheckBox1, RowCheckBox2 };
            cbCarriers = new List<ComboBox> { cbCarrier1, cbCarrier2 };
            tbCells = new List<TextBox> { tbCell1, tbCell2 };
            tbPasswds = new List<TextBox> { tbPasswd1, tbPasswd2 };
            SecondaryTextBoxes = new List<TextBox> { SecondaryTextBox1, SecondaryTextBox2 };
        }

        private void FormPrice_Load(object sender, EventArgs e)
        {
            // FormPricingCheck makes its grid after this constructor, so the grid is set up here.
            SetupDataGridView();
            LoadConf();
        }

        /// <summary>
        /// Empty in this form; a derived form overrides it to create and configure dataGridView1.
        /// </summary>
        public virtual void SetupDataGridView()
        {
        }

        protected bool IsIndex(DataGridViewRow row)
        {
            // A null cell counts as false. Otherwise the cell's text must read as a boolean, or
            // bool.Parse throws a FormatException to the caller.
            return row.Cells[StringTable.NTwBMPdHpb(3328)].Value != null
                && bool.Parse(row.Cells[StringTable.NTwBMPdHpb(3328)].Value.ToString());
        }

        /// <summary>
        /// A failing row does not stop the loop, so one pass can show several message boxes. Rows
        /// with no value are skipped silently, and CheckWarning runs only after both storing and
        /// processing succeed.
        /// </summary>
        private void ValidateAndSaveRows(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                DataImport.DataRowImporter importer = new DataImport.DataRowImporter(row);
                if (IsValueMissing(importer))
                    continue;
                if (!TryStoreValue(importer))
                {
                    // Making the row's first cell current selects that row and scrolls it into
                    // view, so the user can see which code failed.
                    dataGridView1.CurrentCell = row.Cells[0];
                    if (NotifyOnErrorCheckBox.Checked)
                        MessageBox.Show("代码错误！", "提示");
                }
                else if (ProcessRow(importer))
                    CheckWarning(row);
                else if (NotifyOnErrorCheckBox.Checked)
                    MessageBox.Show("行情读取失败！", "提示");
            }
        }

        void SubmitSelectedAccounts(string subject, string msg)
        {
            // RowCheckBoxes sets the loop bound, so the other three lists must be at least as
            // long. A row that is not checked sends nothing.
            for (int i = 0; i < RowCheckBoxes.Count; i++)
            {
                if (RowCheckBoxes[i].Checked)
                    Mail(cbCarriers[i].Text, tbCells[i].Text, tbPasswds[i].Text, subject, msg);
            }
        }

        string BuildPriceLabel(DataGridViewRow e, ref string state)
        {
            // A code that is not numeric throws a FormatException here, before state changes.
            // Leading zeros parse, so "000001" gives 1.
            int iTmp = int.Parse(state);
            if (IsIndex(e))
            {
                if (iTmp >= 300000)
                    state = state + StringTable.Get(3680);
                else
                    state = state + StringTable.Get(3674);
            }
            else if (iTmp > 400000)
                state = state + StringTable.Get(3674);
            else if (state.IndexOf(StringTable.Get(3686)) == 0)
                state = state + StringTable.Get(3674);
            else if (state.IndexOf(StringTable.Get(3696)) == 0)
                state = state + StringTable.Get(3680);
            else if (iTmp < 110000 || iTmp >= 140000)
                state = state + StringTable.Get(3680);
            else if (state.IndexOf(StringTable.Get(3706)) == 0
                || state.IndexOf(StringTable.Get(3716)) == 0
                || state.IndexOf(StringTable.Get(3726)) == 0)
                state = state + StringTable.Get(3674);
            else if (state.IndexOf(StringTable.Get(3736)) == 0
                || state.IndexOf(StringTable.Get(3746)) == 0)
                state = state + StringTable.Get(3680);
            else if (state.IndexOf(StringTable.Get(3756)) != 0)
                state = state + StringTable.Get(3674);
            else
                state = state + StringTable.Get(3680);

            // The caller gets two results: state, with a suffix appended through ref, and the
            // return value, which is a prefix plus that new state. Branch order matters. For a
            // non-index row "450000", the test above 400000 wins, so Get(3674) is appended. For
            // "000001", if neither of the first two prefixes matches, the value is below 110000,
            // so Get(3680) is appended.
            return StringTable.Get(3766) + state;
        }

        string BuildVolumeLabel(DataGridViewRow e, ref string state)
        {
            // This follows BuildPriceLabel branch for branch but prefixes state. Where that method
            // appends Get(3674) this one uses Get(3902), and Get(3680) maps to Get(3910), so a
            // change to one needs the same change to the other.
            int iTmp = int.Parse(state);
            if (IsIndex(e))
            {
                if (iTmp >= 300000)
                    state = StringTable.Get(3910) + state;
                else
                    state = StringTable.Get(3902) + state;
            }
            else if (iTmp > 400000)
                state = StringTable.Get(3902) + state;
            else if (state.IndexOf(StringTable.Get(3686)) == 0)
                state = StringTable.Get(3902) + state;
            else if (state.IndexOf(StringTable.Get(3696)) == 0)
                state = StringTable.Get(3910) + state;
            else if (iTmp < 110000 || iTmp >= 140000)
                state = StringTable.Get(3910) + state;
            else if (state.IndexOf(StringTable.Get(3706)) == 0
                || state.IndexOf(StringTable.Get(3716)) == 0
                || state.IndexOf(StringTable.Get(3726)) == 0)
                state = StringTable.Get(3902) + state;
            else if (state.IndexOf(StringTable.Get(3736)) == 0
                || state.IndexOf(StringTable.Get(3746)) == 0)
                state = StringTable.Get(3910) + state;
            else if (state.IndexOf(StringTable.Get(3756)) != 0)
                state = StringTable.Get(3902) + state;
            else
                state = StringTable.Get(3910) + state;

            return StringTable.Get(3918) + state;
        }

        void ApplyRowValue(string jstr, DataGridViewRow o)
        {
            // The marker may be anywhere in jstr; any match sends the row to ProcessQuoteRow.
            int res = jstr.IndexOf(StringTable.Get(3972));
            if (res != -1)
                ProcessQuoteRow(jstr, o);
            else
                FetchPriceAndAlert(jstr, o);
        }

        void ConvertCellToUnits(DataGridViewRow e)
        {
            string stmp = e.Cells[StringTable.Get(3342)].Value.ToString().Trim();
            if (stmp.IndexOf(StringTable.Get(3696)) == 0)
                return;
            if (stmp.IndexOf(StringTable.Get(3686)) == 0)
                return;

            // This parse sits outside the try, so a non-numeric code throws to the caller.
            int itmp = int.Parse(stmp);
            if (itmp >= 110000 && itmp < 140000)
            {
                // Codes from 110000 to 139999 keep their number and gain only the Get(4056)
                // suffix, and only when the amount is above zero.
                if (decimal.Parse(e.Cells[StringTable.Get(4040)].Value.ToString()) > 0)
                {
                    e.Cells[StringTable.Get(4040)].Value =
                        e.Cells[StringTable.Get(4040)].Value.ToString() + StringTable.Get(4056);
                }
                return;
            }

            try
            {
                decimal amount = decimal.Parse(e.Cells[StringTable.Get(4040)].Value.ToString());
                if (amount >= 100000000)
                {
                    DataGridViewCell cell = e.Cells[StringTable.Get(4040)];
                    // Example: 250000000 is at least 100000000, so it becomes 2.5, formatted with
                    // Get(4066) and followed by Get(4078). Similarly, 12345 becomes 1.2345 with
                    // Get(4086). Amounts of zero or less stay unchanged.
                    decimal scaled = amount / 100000000;
                    cell.Value = scaled.ToString(StringTable.Get(4066)) + StringTable.Get(4078);
                }
                else if (amount >= 10000)
                {
                    e.Cells[StringTable.Get(4040)].Value =
                        (amount / 10000).ToString(StringTable.Get(4066)) + StringTable.Get(4086);
                }
                else if (amount > 0)
                {
                    e.Cells[StringTable.Get(4040)].Value =
                        amount.ToString(StringTable.Get(4094)) + StringTable.Get(4104);
                }
            }
            catch
            {
            }
        }
    }
}
