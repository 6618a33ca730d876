/*
 * Builds a real DataGridView on a shown form and drives GridUtil's paging, sorting, select-all and
 * lookup helpers through the controls GridUtil adds next to the grid. The Display delegate stands
 * in for a data query. Each call records the page index, page size and sort it was asked for in
 * m_calls, binds three rows for that page and reports three pages back. Facts press pager buttons
 * or call non-public handlers through TestUtil.Call, then compare m_calls and the grid state. The
 * added controls are found by names built from the grid name plus a fixed infix.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using XFrame.Data;
using XFrame.Win.Controls;
using XFrame.Win.Util;
using Xunit;

namespace XFrame.Win.Tests
{
    public class GridTests : IDisposable
    {
        public class Row
        {
            public int Id { get; set; }
            public string Name { get; set; }
        }

        private readonly Form m_form = new Form();
        private readonly DataGridView m_grid = new DataGridView();
        private readonly List<string> m_calls = new List<string>();

        /// <summary>
        /// A shown form with a grid set up as a form would: a hidden key column, the select-all
        /// check column, a sortable Id and a read-only Name; the display delegate binds three
        /// rows a page out of three pages and records the page and sort it was asked for.
        /// </summary>
        public GridTests()
        {
            m_grid.Name = "grid";
            m_grid.Dock = DockStyle.Fill;
            m_form.Controls.Add(m_grid);
            // The key column is hidden and unsortable. Tick is the check column whose header can
            // tick all rows. Id is sortable by "Id". Name is read-only.
            m_grid.Columns.Add(GridUtil.CreateDataColumn("", "Key", "Id", false, false));
            m_grid.Columns.Add(GridUtil.CreateCheckColumn("Tick"));
            m_grid.Columns.Add(GridUtil.CreateDataColumn("编号", "Id", 60, "Id", "Id"));
            m_grid.Columns.Add(GridUtil.CreateDataColumn4ReadOnly("名称", "Name", 100, "Name"));
            // Display is registered here, so pager buttons and header clicks call back into it.
            GridUtil.Init(m_grid, true, true, true, "Id", Display);
            m_form.Show();
            // The pager must already hold 30 a page, 3 pages and page 1 before the first Display,
            // because Display reads these values back.
            GridUtil.SetPager(m_grid, 30, 3, 1);
            Display();
            // Clearing after the setup call leaves m_calls holding only the calls each fact
            // causes.
            m_calls.Clear();
        }

        private bool Display()
        {
            XPager pager = GridUtil.GetPager(m_grid);
            m_calls.Add(pager.PageIndex + "/" + pager.PageSize + " " + GridUtil.GetSortBy(m_grid));
            // The first Id on a page is (PageIndex - 1) * 3 + 1, so page 2 binds Ids 4, 5 and 6.
            int first = (pager.PageIndex - 1) * 3 + 1;
            // Id 2 gets an empty name, which the value-list check relies on.
            GridUtil.BindData(m_grid, Enumerable.Range(first, 3).Select(i => new Row { Id = i, Name = i == 2 ? "" : "n" + i }).ToList());
            // Page size and index are echoed back unchanged, and the page count stays 3.
            GridUtil.SetPager(m_grid, pager.PageSize, 3, pager.PageIndex);
            return true;
        }

        private T Pager<T>(string item) where T : ToolStripItem
        {
            // The pager strip and its items are named with the grid name and "_belremex_" in front
            // of the item name.
            ToolStrip bar = (ToolStrip)m_form.Controls["grid_belremex_bnPager"];
            return (T)bar.Items["grid_belremex_" + item];
        }

        private GridMonitor Monitor
        {
            // The GridMonitor instance sits in the Tag of a control GridUtil adds to the form.
            get { return (GridMonitor)m_form.Controls["grid_belremex_gridmonitor"].Tag; }
        }

        private bool[] Ticks
        {
            // Convert.ToBoolean turns a null cell value into false, so rows never ticked read as
            // false.
            get { return m_grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToBoolean(r.Cells["Tick"].Value)).ToArray(); }
        }

        private void ClickHeader(int column)
        {
            // Row index -1 is the column header row.
            TestUtil.Call(m_grid, "OnColumnHeaderMouseClick", new DataGridViewCellMouseEventArgs(column, -1, 1, 1, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)));
        }

        public void Dispose()
        {
            m_form.Dispose();
        }

        [Fact]
        public void Pager_ButtonsPageBoxAndPageSize_CallDisplayWithTheRightPage()
        {
            // On page 1 of 3, First and Prev are disabled and Next is enabled.
            Assert.False(Pager<ToolStripButton>("btnFirstPage").Enabled);
            Assert.False(Pager<ToolStripButton>("btnPrevPage").Enabled);
            Assert.True(Pager<ToolStripButton>("btnNextPage").Enabled);

            Pager<ToolStripButton>("btnNextPage").PerformClick();
            Pager<ToolStripButton>("btnLastPage").PerformClick();
            Assert.False(Pager<ToolStripButton>("btnNextPage").Enabled);
            Assert.False(Pager<ToolStripButton>("btnLastPage").Enabled);
            Pager<ToolStripButton>("btnPrevPage").PerformClick();
            Pager<ToolStripButton>("btnFirstPage").PerformClick();

            ToolStripTextBox page = Pager<ToolStripTextBox>("txtCurrentPage");
            page.Text = "9";
            TestUtil.Call(Monitor, "txtCurrentPage_KeyDown", page, new KeyEventArgs(Keys.Return));
            page.Text = "3";
            TestUtil.Call(Monitor, "txtCurrentPage_KeyDown", page, new KeyEventArgs(Keys.Return));

            Pager<ToolStripComboBox>("cbPageSize").SelectedIndex = 1;

            // Trace: Next 1→2, Last →3, Prev →2, First →1. Typing 9 gives "3/30", so a page past
            // the end becomes the last page. Typing 3 while already on page 3 adds no call.
            // Picking the second page size gives "1/50", back on page 1. The sort is empty, which
            // leaves the trailing space.
            Assert.Equal(new[] { "2/30 ", "3/30 ", "2/30 ", "1/30 ", "3/30 ", "1/50 " }, m_calls);
            XPager pager = GridUtil.GetPager(m_grid);
            // After the size change, Display reported 3 pages and the index had been reset to 1.
            Assert.Equal(new[] { 50, 3, 1 }, new[] { pager.PageSize, pager.PageCount, pager.PageIndex });

            // This disables the whole pager strip, not single buttons.
            GridUtil.SetPagerEnabled(m_grid, false);
            Assert.False(m_form.Controls["grid_belremex_bnPager"].Enabled);
        }

        [Fact]
        public void RowNumbers_ContinueAcrossPages()
        {
            // With 50 a page on page 1, the row numbers only reach 3, and the header width stays
            // 30.
            GridUtil.SetPager(m_grid, 50, 3, 1);
            m_grid.Refresh();
            Assert.Equal(30, m_grid.RowHeadersWidth);

            // Page 3 with 50 a page starts its numbering at 101, so the row headers widen.
            GridUtil.SetPager(m_grid, 50, 3, 3);
            m_grid.Refresh();
            // "101" needs three digits: 3 * 10 + 7
            Assert.Equal(37, m_grid.RowHeadersWidth);
        }

        [Fact]
        public void HeaderClick_TogglesSortByAndGlyphs_UnsortableColumnDoesNothing()
        {
            DataGridViewColumn id = m_grid.Columns["Id"];
            // The first click sorts ascending by the column's sort name and the second adds "
            // desc". Each click calls Display once, for page 1.
            ClickHeader(id.Index);
            Assert.Equal("Id", GridUtil.GetSortBy(m_grid));
            Assert.Equal(SortOrder.Ascending, id.HeaderCell.SortGlyphDirection);

            ClickHeader(id.Index);
            Assert.Equal("Id desc", GridUtil.GetSortBy(m_grid));
            Assert.Equal(SortOrder.Descending, id.HeaderCell.SortGlyphDirection);
            Assert.Equal(new[] { "1/30 Id", "1/30 Id desc" }, m_calls);

            // Name has no sort setting here, so clicking its header makes no Display call.
            ClickHeader(m_grid.Columns["Name"].Index);
            Assert.Equal(2, m_calls.Count);

            // Clearing the sort also clears the glyph that the earlier clicks set.
            GridUtil.SetSortBy(m_grid, "");
            Assert.Equal(SortOrder.None, id.HeaderCell.SortGlyphDirection);
        }

        [Fact]
        public void SelectAll_TicksEveryRow_TicksAreRememberedAcrossPages()
        {
            DataGridViewColumn tick = m_grid.Columns["Tick"];
            DataGridViewCheckboxHeaderCell header = (DataGridViewCheckboxHeaderCell)tick.HeaderCell;
            m_grid.Refresh();
            // Refresh first so the header cell has its display rectangle, then click at its
            // middle.
            Rectangle cell = m_grid.GetCellDisplayRectangle(tick.Index, -1, false);
            TestUtil.Call(header, "OnMouseClick", new DataGridViewCellMouseEventArgs(tick.Index, -1, cell.Width / 2, cell.Height / 2, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
            Assert.True(header.Checked);
            Assert.Equal(new[] { true, true, true }, Ticks);

            // Unticking Id 2 on page 1 and then paging forward shows page 2 with nothing ticked
            // and the header unchecked.
            m_grid.Rows[1].Cells["Tick"].Value = false;
            Pager<ToolStripButton>("btnNextPage").PerformClick();
            Assert.False(header.Checked);
            Assert.Equal(new[] { false, false, false }, Ticks);
            m_grid.Rows[0].Cells["Tick"].Value = true;

            Pager<ToolStripButton>("btnPrevPage").PerformClick();
            // Returning to page 1 restores ticks on Ids 1 and 3. Monitor.SelectItems holds the
            // ticked key values from both pages as strings: 1, 3 and 4.
            Assert.Equal(new[] { true, false, true }, Ticks);
            Assert.Equal(new[] { "1", "3", "4" }, Monitor.SelectItems.OrderBy(s => s).ToArray());
            // Changing ticks on the current page updates SelectItems at once: Id 1 leaves and Id 2
            // joins.
            m_grid.Rows[0].Cells["Tick"].Value = false;
            m_grid.Rows[1].Cells["Tick"].Value = true;
            Assert.Equal(new[] { "2", "3", "4" }, Monitor.SelectItems.OrderBy(s => s).ToArray());

            GridUtil.SetHeaderCheckBoxState(m_grid, true);
            Assert.True(header.Checked);
        }

        [Fact]
        public void FocusRows_ColumnValues_ReadOnlyShading()
        {
            // By column name "Id" and value "2" the focus goes to row 1. The current cell lands in
            // column 1, the one after the hidden key column.
            GridUtil.FocusRowByColumnData(m_grid, "2", "Id");
            Assert.Equal(new Point(1, 1), m_grid.CurrentCellAddress);
            // Here the column is given by index 3 (Name), so "n3" finds row 2. FocusRowById "1"
            // finds row 0 and also selects it.
            GridUtil.FocusRowByColumnData(m_grid, "n3", 3);
            Assert.Equal(new Point(1, 2), m_grid.CurrentCellAddress);
            GridUtil.FocusRowById(m_grid, "1");
            Assert.Equal(new Point(1, 0), m_grid.CurrentCellAddress);
            Assert.True(m_grid.Rows[0].Selected);

            DataGridViewColumn name = m_grid.Columns["Name"];
            // GetColumnValues keeps the empty name; GetColumnValueList joins with commas and
            // leaves it out.
            Assert.Equal(new[] { "n1", "", "n3" }, GridUtil.GetColumnValues(m_grid, name));
            Assert.Equal("n1,n3", GridUtil.GetColumnValueList(m_grid, name));

            // Read-only columns are shaded with BackColor4ReadOnly; the other columns keep an
            // empty back color.
            Assert.Equal(GridUtil.BackColor4ReadOnly, name.DefaultCellStyle.BackColor);
            Assert.True(m_grid.Columns["Id"].DefaultCellStyle.BackColor.IsEmpty);
            // BackColor4ReadOnly is static, so it is restored in finally to keep other facts
            // unaffected.
            Color saved = GridUtil.BackColor4ReadOnly;
            GridUtil.BackColor4ReadOnly = Color.Pink;
            try
            {
                using (Form form = new Form())
                {
                    DataGridView grid = new DataGridView();
                    form.Controls.Add(grid);
                    grid.Columns.Add(GridUtil.CreateDataColumn4ReadOnly("名称", "Name", 100));
                    // Init shades read-only columns with the value current at that time, here
                    // Pink.
                    GridUtil.Init(grid, false, false, false);
                    Assert.Equal(Color.Pink, grid.Columns[0].DefaultCellStyle.BackColor);
                }
            }
            finally
            {
                GridUtil.BackColor4ReadOnly = saved;
            }
        }
    }
}
