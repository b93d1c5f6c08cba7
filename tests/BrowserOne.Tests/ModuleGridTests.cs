/*
 * Exercises the module's grids the way a user edits them. WithGrid hosts a new module in a shown
 * form, loads the factory setup, picks a grid by the tag of its first column and brings that
 * grid's page to the front before handing it on. Each test then puts a cell in edit, types into
 * the editing control and commits, either by EndEdit or by feeding a key to the grid. It then
 * checks the stored value, the shown text or where the current cell went.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using GalleRex.Browsers.Modules;
using Xunit;

namespace BrowserOne.Tests
{
    /// <summary>
    /// The module's grids in a shown form after a new setup, edited as the keys do it.
    /// </summary>
    [Collection("Modules")]
    public class ModuleGridTests
    {
        /// <summary>
        /// Shows the page whose grid's first column has the header key given and hands that grid on.
        /// </summary>
        private static void WithGrid(string firstColumn, Action<DataGridView> test)
        {
            ModuleTests.WithModule(module =>
            {
                using (Form form = new Form { Width = 1280, Height = 1000 })
                {
                    module.Dock = DockStyle.Fill;
                    form.Controls.Add(module);
                    form.Show();
                    module.LoadDefaultSetup();
                    DataGridView grid = null;
                    foreach (DataGridView g in ModuleTests.Grids(module))
                        if (grid == null && g.Columns.Count > 0 && firstColumn.Equals(g.Columns[0].Tag)) grid = g;
                    Control page = grid;
                    while (!(page is ModulePage)) page = page.Parent;
                    module.Pages.Current = (ModulePage)page;
                    test(grid);
                }
            });
        }

        private static DataGridViewColumn Column(DataGridView grid, string headerKey)
        {
            foreach (DataGridViewColumn column in grid.Columns)
                if (headerKey.Equals(column.Tag)) return column;
            // Gives null when no column carries the key, so a wrong key ends the test at the Index
            // read that follows.
            return null;
        }

        [Fact]
        public void ATimeTypedInAnAreasOutTimeIsKeptAndShownAsTheCellShowsTimes()
        {
            WithGrid("lblAreaName", grid =>
            {
                int outTime = Column(grid, "lblAreaOutTime").Index;
                grid.CurrentCell = grid.Rows[0].Cells[outTime];
                grid.BeginEdit(true);
                grid.EditingControl.Text = "01m 05s";
                Assert.True(grid.EndEdit());
                // The typed text is parsed as minutes and seconds: 1 × 60 + 5 = 65, kept as a
                // byte, then formatted back to the same text.
                Assert.Equal((byte)65, grid.Rows[0].Cells[outTime].Value);
                Assert.Equal("01m 05s", grid.Rows[0].Cells[outTime].FormattedValue);
            });
        }

        [Fact]
        public void ReturnInTheCalendarGridCommitsTheNameAndMovesDown()
        {
            WithGrid("lblCalendarName", grid =>
            {
                grid.CurrentCell = grid.Rows[1].Cells[0];
                grid.BeginEdit(true);
                grid.EditingControl.Text = "CAL2";
                // Return as the editing box hands it to the grid
                typeof(DataGridView).GetMethod("ProcessDialogKey", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(grid, new object[] { Keys.Enter });
                // Checks that the current cell is still in this grid after the commit, then that
                // it moved from row 1 to row 2 with the name kept.
                Assert.Same(grid, grid.CurrentCell.DataGridView);
                Assert.Equal(2, grid.CurrentCell.RowIndex);
                Assert.Equal("CAL2", grid.Rows[1].Cells[0].Value);
            });
        }
    }
}
