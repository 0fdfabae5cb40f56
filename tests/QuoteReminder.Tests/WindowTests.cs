/*
 * Tests that the pricing-check window restores its saved state when shown, and when it raises the
 * agreement and cell-help dialogs. Each test builds a form from settings text through the Ui
 * helper, shows it, and checks the dialogs that appeared and the values in named controls.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using 行情提醒;

namespace QuoteReminder.Tests
{
    public class WindowTests
    {
        // Size, alert boxes and minutes, the two account rows, the interval, the agreement flag.
        public const string Settings = "2026-09-01,960,600\nTrue,False,7,\nTrue,carrier,13800000000,cHc=,note\nFalse,,,,\n15\nFalse\n";

        [Fact]
        public void StartLoadsTheSettingsFileIntoTheWindowAndItsGrid()
        {
            // One grid record is appended after the settings lines, yet two grid rows are expected
            // below.
            using (FormPricingCheck form = Ui.Create(Settings + "600000,False,10,20\n"))
            {
                // With these settings, showing the window is expected to raise no dialog at all.
                Assert.Empty(Ui.Dialogs(form.Show));

                Assert.Same(Ui.Get<DataGridView>(form, "dataGridView"), Ui.Grid(form));
                Assert.Equal(new Size(960, 600), form.Size);
                Assert.True(Ui.Control<CheckBox>(form, "ReminderCheckBox").Checked);
                Assert.False(Ui.Control<CheckBox>(form, "SoundCheckBox").Checked);
                Assert.Equal(7, Ui.Control<NumericUpDown>(form, "RepeatMinutesBox").Value);
                Assert.True(Ui.Control<CheckBox>(form, "RowCheckBox1").Checked);
                Assert.Equal("carrier", Ui.Control<ComboBox>(form, "cbCarrier1").Text);
                Assert.Equal("13800000000", Ui.Control<TextBox>(form, "tbCell1").Text);
                Assert.Equal("pw", Ui.Control<TextBox>(form, "tbPasswd1").Text);
                Assert.Equal("note", Ui.Control<TextBox>(form, "SecondaryTextBox1").Text);
                Assert.Equal(15, Ui.Control<NumericUpDown>(form, "WarningIntervalBox").Value);
                Assert.False(form.ShowAgreement);
                DataGridViewRow row = Ui.Grid(form).Rows[0];
                Assert.Equal(2, Ui.Grid(form).Rows.Count);
                Assert.Equal("600000", row.Cells["Number"].Value);
                Assert.Equal("10", row.Cells["DgvColContractCycle"].Value);
                Assert.Equal("20", row.Cells["DgvColParityDiff"].Value);
            }
        }

        [Fact]
        public void SettingsSavedBeforeTheTrialEndAreNotAppliedAndTheWindowStillOpens()
        {
            // Replacing the leading stamp on the size line makes the saved settings count as older
            // than the trial end, so none of them should reach the controls.
            using (FormPricingCheck form = Ui.Create(Settings.Replace("2026-09-01", "2026-07-31")))
            {
                Assert.IsType<FormAgreement>(Ui.Dialogs(form.Show).Single());

                Assert.True(form.Visible);
                // The reminder box stays unchecked and the interval keeps its default of 10 rather
                // than the saved 15.
                Assert.False(Ui.Control<CheckBox>(form, "ReminderCheckBox").Checked);
                Assert.Equal(10, Ui.Control<NumericUpDown>(form, "WarningIntervalBox").Value);
                Assert.True(form.ShowAgreement);
            }
        }

        [Fact]
        public void TickingNotShowAgainInTheAgreementStopsItShowing()
        {
            // Passing null gives no settings text, so the agreement is expected to appear.
            using (FormPricingCheck form = Ui.Create(null))
            {
                // The callback ticks "not show again" while the agreement is open, which should
                // clear ShowAgreement.
                var dialogs = Ui.Dialogs(form.Show, f => ((FormAgreement)f).checkBoxNotShowAgain.Checked = true);

                Assert.IsType<FormAgreement>(dialogs.Single());
                Assert.False(form.ShowAgreement);
            }
        }

        [Fact]
        public void HelpButtonOpensTheCellHelpDialog()
        {
            using (FormPricingCheck form = Ui.Create(Settings))
            {
                // Showing first clears the startup dialogs, so the click below yields only the
                // help dialog.
                Ui.Dialogs(form.Show);

                Form owner = null;
                // The owner is captured inside the callback while the help dialog is still open.
                Form help = Ui.Dialogs(Ui.Control<Button>(form, "BtCellHelp").PerformClick, f => owner = f.Owner).Single();

                Assert.IsType<FormCellHelp>(help);
                Assert.Same(form, owner);
            }
        }
    }
}
