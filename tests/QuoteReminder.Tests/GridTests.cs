/*
 * Tests the main window's grid through the Ui helpers. Each test writes a settings file holding
 * one quote row or none and shows the form while modal windows are closed automatically. It then
 * edits cells or clicks buttons. The texts of the captured message boxes show how the form checks
 * the low and high limit columns. The row-move tests read the order back from the Number column.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;
using 行情提醒;

namespace QuoteReminder.Tests
{
    public class GridTests
    {
        /// <summary>
        /// The row's limits are low 10 and high 20. DgvColContractCycle acts as the low column, so
        /// 20 fails the strict low-below-high check while 15 passes. DgvColParityDiff is the high
        /// column, where 10 fails and 25 passes. Text and negative values each get their own single
        /// message.
        /// </summary>
        [Theory]
        [InlineData("DgvColContractCycle", "abc", "只能设置数字格式！")]
        [InlineData("DgvColContractCycle", "-1", "此查询页面禁止修改现价数据！")]
        [InlineData("DgvColContractCycle", "20", "上限价格必须大于下限价格！")]
        [InlineData("DgvColContractCycle", "15", null)]
        [InlineData("DgvColParityDiff", "x", "只能设置数字格式！")]
        [InlineData("DgvColParityDiff", "-1", "此查询页面禁止修改B转货现价数据！")]
        [InlineData("DgvColParityDiff", "10", "上限价格必须大于下限价格！")]
        [InlineData("DgvColParityDiff", "25", null)]
        public void LimitInputIsChecked(string column, string value, string message)
        {
            // The row's low limit is 10 and its high limit 20.
            using (FormPricingCheck form = Ui.Create(WindowTests.Settings + "600000,False,10,20\n"))
            {
                // Show runs inside Ui.Dialogs, so a modal window opened during loading is closed
                // instead of blocking the test.
                Ui.Dialogs(form.Show);
                DataGridViewCell cell = Ui.Grid(form).Rows[0].Cells[column];

                // Assigning Value triggers the form's cell validation, and Ui.Messages collects
                // the boxes it raises.
                var messages = Ui.Messages(() => cell.Value = value);

                // An accepted value must raise no box at all, which is why a null message maps to
                // an empty array.
                Assert.Equal(message == null ? new string[0] : new[] { message }, messages);
            }
        }

        /// <summary>
        /// Sequence: a high limit of "x" gives the non-numeric message, and a low limit of 15 then
        /// raises nothing. A low limit of "y" gives the message again, and a high limit of 25 then
        /// passes silently.
        /// </summary>
        [Fact]
        public void ALimitLeftNonNumericIsNotComparedWithTheOtherLimit()
        {
            using (FormPricingCheck form = Ui.Create(WindowTests.Settings + "600000,False,10,20\n"))
            {
                Ui.Dialogs(form.Show);
                DataGridViewRow row = Ui.Grid(form).Rows[0];

                Assert.Equal(new[] { "只能设置数字格式！" }, Ui.Messages(() => row.Cells["DgvColParityDiff"].Value = "x"));
                Assert.Empty(Ui.Messages(() => row.Cells["DgvColContractCycle"].Value = "15"));
                Assert.Equal(new[] { "只能设置数字格式！" }, Ui.Messages(() => row.Cells["DgvColContractCycle"].Value = "y"));
                Assert.Empty(Ui.Messages(() => row.Cells["DgvColParityDiff"].Value = "25"));
            }
        }

        [Fact]
        public void RowUpAndDownMoveTheCurrentRowWithinTheRows()
        {
            using (FormPricingCheck form = Ui.Create(WindowTests.Settings))
            {
                Ui.Dialogs(form.Show);
                DataGridView grid = Ui.Grid(form);
                Ui.AddRows(grid, "A", "B", "C");
                Button up = Ui.Control<Button>(form, "BtRowUp"), down = Ui.Control<Button>(form, "BtRowDown");

                // Row 1 of A,B,C is current. Moving it up swaps it with row 0, and the current
                // cell follows to index 0. A second up at the top leaves the order unchanged.
                grid.CurrentCell = grid.Rows[1].Cells[0];
                up.PerformClick();
                Assert.Equal("B,A,C", Codes(grid));
                Assert.Equal(0, grid.CurrentCell.RowIndex);
                up.PerformClick();
                Assert.Equal("B,A,C", Codes(grid));

                // Row 1 now holds A. Down moves it below C to index 2, and down again at the last
                // real row changes nothing, so the placeholder row is not swapped in.
                grid.CurrentCell = grid.Rows[1].Cells[0];
                down.PerformClick();
                Assert.Equal("B,C,A", Codes(grid));
                Assert.Equal(2, grid.CurrentCell.RowIndex);
                down.PerformClick();
                Assert.Equal("B,C,A", Codes(grid));

                // With no row but the new-row placeholder there may be no current cell at all.
                grid.Rows.Clear();
                grid.CurrentCell = null;
                // Both clicks must cope with a null current cell and leave the grid empty.
                up.PerformClick();
                down.PerformClick();
                Assert.Equal("", Codes(grid));
            }
        }

        /// <summary>
        /// Joins the Number values of the real rows and skips the placeholder, e.g. "B,A,C". An
        /// empty grid gives "".
        /// </summary>
        static string Codes(DataGridView grid)
        {
            return string.Join(",", grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells["Number"].Value));
        }
    }
}
