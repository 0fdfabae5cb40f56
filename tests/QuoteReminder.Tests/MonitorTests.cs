/*
 * Tests the monitoring side of the main window: the refresh timer and the option lock driven by
 * checkBoxAlert, DataRowImporter's code checks, and the error reports from a manual refresh, a
 * timer pass and mail sending. Each test builds a form from WindowTests.Settings and shows it with
 * modal windows closed automatically. It then reaches private members through Ui's reflection
 * helpers. NotifyOnErrorCheckBox decides whether error boxes appear, so several tests first expect
 * silence, tick it, and then expect the message.
 */
using System.Windows.Forms;
using DataImport;
using Xunit;
using 行情提醒;

namespace QuoteReminder.Tests
{
    public class MonitorTests
    {
        [Fact]
        public void StartMonitoringRunsTheTimerAtTheIntervalAndLocksTheOptions()
        {
            using (FormPricingCheck form = Ui.Create(WindowTests.Settings))
            {
                Ui.Dialogs(form.Show);
                Timer timer = Ui.Get<Timer>(form, "refreshTimer");
                NumericUpDown interval = Ui.Control<NumericUpDown>(form, "WarningIntervalBox");
                CheckBox alert = Ui.Control<CheckBox>(form, "checkBoxAlert");
                CheckBox notify = Ui.Control<CheckBox>(form, "NotifyOnErrorCheckBox");
                CheckBox option = Ui.Control<CheckBox>(form, "checkBoxOptionThree");
                // The interval box is in seconds: 3 becomes a timer Interval of 3000 ms once
                // monitoring starts.
                interval.Value = 3;

                // Starting monitoring locks the interval box and clears and disables both option
                // boxes. Stopping re-enables all of them and leaves both options checked.
                alert.Checked = true;
                Assert.Equal(3000, timer.Interval);
                Assert.True(timer.Enabled);
                Assert.False(interval.Enabled);
                Assert.False(notify.Checked || notify.Enabled || option.Checked || option.Enabled);

                alert.Checked = false;
                Assert.False(timer.Enabled);
                Assert.True(interval.Enabled);
                Assert.True(notify.Checked && notify.Enabled && option.Checked && option.Enabled);
            }
        }

        [Fact]
        public void ImporterSkipsRowsWithoutACodeAndTakesOnlyFiveOrSixDigitCodes()
        {
            using (FormPricingCheck form = Ui.Create(WindowTests.Settings))
            {
                Ui.Dialogs(form.Show);
                DataGridView grid = Ui.Grid(form);
                // Five rows exist: four codes plus the placeholder at index 4, which counts as
                // missing a value.
                Ui.AddRows(grid, "12345", " 600000 ", "1234", "12a45");

                Assert.True(new DataRowImporter(grid.Rows[4]).IsValueMissing());
                Assert.False(new DataRowImporter(grid.Rows[0]).IsValueMissing());
                // TryStoreValue accepts 12345 and " 600000 " with its spaces, and refuses 1234
                // (four digits) and 12a45 (contains a letter).
                Assert.True(new DataRowImporter(grid.Rows[0]).TryStoreValue());
                Assert.True(new DataRowImporter(grid.Rows[1]).TryStoreValue());
                Assert.False(new DataRowImporter(grid.Rows[2]).TryStoreValue());
                Assert.False(new DataRowImporter(grid.Rows[3]).TryStoreValue());
            }
        }

        [Fact]
        public void RefreshSkipsRowsWithoutACodeAndPointsAtAWrongCode()
        {
            using (FormPricingCheck form = Ui.Create(WindowTests.Settings))
            {
                Ui.Dialogs(form.Show);
                DataGridView grid = Ui.Grid(form);
                // Row 0 has a limit but no code and is skipped. Row 1's code 12a4 is wrong, so the
                // refresh raises one box and moves the current cell from row 0 to row 1.
                grid.Rows[grid.Rows.Add()].Cells["DgvColContractCycle"].Value = "10";
                Ui.AddRows(grid, "12a4");
                grid.CurrentCell = grid.Rows[0].Cells[0];
                Ui.Control<CheckBox>(form, "NotifyOnErrorCheckBox").Checked = true;

                var messages = Ui.Messages(Ui.Control<Button>(form, "BtRefresh").PerformClick);

                Assert.Equal(new[] { "代码错误！" }, messages);
                Assert.Equal(1, grid.CurrentCell.RowIndex);
            }
        }

        [Fact]
        public void TimerPassSaysWhenAFiveDigitQuoteCannotBeRead()
        {
            using (FormPricingCheck form = Ui.Create(WindowTests.Settings + "12345,False,10,20\n"))
            {
                Ui.Dialogs(form.Show);
                CheckBox notify = Ui.Control<CheckBox>(form, "NotifyOnErrorCheckBox");

                // Calling the tick handler directly runs one pass over the 12345 row. Its
                // read-failure box appears only after NotifyOnErrorCheckBox is ticked.
                Assert.Empty(Ui.Messages(() => Ui.Call(form, "refreshTimer_Tick", null, null)));
                notify.Checked = true;
                Assert.Equal(new[] { "行情读取失败！" }, Ui.Messages(() => Ui.Call(form, "refreshTimer_Tick", null, null)));
            }
        }

        [Fact]
        public void MailToAnAccountOfAnUnknownCarrierIsReportedAsNotSent()
        {
            // The ticked account row's carrier is "carrier", which names no known carrier.
            using (FormPricingCheck form = Ui.Create(WindowTests.Settings))
            {
                Ui.Dialogs(form.Show);
                CheckBox notify = Ui.Control<CheckBox>(form, "NotifyOnErrorCheckBox");

                // With notification off, sending shows nothing. With it on, two modal windows
                // open, and the second is FormCellHelp.
                Assert.Empty(Ui.Dialogs(() => Ui.Call(form, "SubmitSelectedAccounts", "subject", "msg")));
                notify.Checked = true;
                var dialogs = Ui.Dialogs(() => Ui.Call(form, "SubmitSelectedAccounts", "subject", "msg"));

                Assert.Equal(2, dialogs.Count);
                Assert.IsType<FormCellHelp>(dialogs[1]);
            }
        }
    }
}
