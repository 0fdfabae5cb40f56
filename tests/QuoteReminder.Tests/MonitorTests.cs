using System.Windows.Forms;
using DataImport;
using Xunit;
using 行情提醒;

namespace QuoteReminder.Tests
{
    public class MonitorTests
    {
        [Fact]
        public void RefreshSkipsRowsWithoutACodeAndPointsAtAWrongCode()
        {
            using (FormPricingCheck form = Ui.Create(WindowTests.Settings))
            {
                Ui.Dialogs(form.Show);
                DataGridView grid = Ui.Grid(form);
                grid.Rows[grid.Rows.Add()].Cells["DgvColContractCycle"].Value = "10";
                Ui.AddRows(grid, "12a4");
                grid.CurrentCell = grid.Rows[0].Cells[0];
                Ui.Control<CheckBox>(form, "NotifyOnErrorCheckBox").Checked = true;

                var messages = Ui.Messages(Ui.Control<Button>(form, "BtRefresh").PerformClick);

                Assert.Equal(new[] { "代码错误！" }, messages);
                Assert.Equal(1, grid.CurrentCell.RowIndex);
            }
        }
    }
}
