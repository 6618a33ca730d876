/*
 * Attaches paging, row numbering, column sorting and a tick-all header checkbox to an existing
 * DataGridView, and remembers ticked rows across pages. The caller supplies CallDisplayData to
 * load rows. Every navigation (page buttons, page size, a typed page number, a header click that
 * sorts) goes through GotoPage. GotoPage syncs Pager from the toolbar, saves the shown page's
 * ticks into m_selectItems, calls CallDisplayData, then re-ticks rows whose key was saved. Pager
 * and SortBy are the state shared with the caller, and SortBy also drives the sort glyphs on
 * columns whose Tag holds a field name.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using XFrame.Data;
using XFrame.Util;
namespace XFrame.Win.Util
{
    public class GridMonitor
    {
        /// <summary>
        /// Page size, count and index, read by CallDisplayData and by the row numbering. ReadPager
        /// overwrites it from the toolbar's texts.
        /// </summary>
        private XPager m_pager = new XPager();
        /// <summary>
        /// Holds either a column's Tag alone, for ascending, or the Tag followed by " desc", for
        /// descending. grid_ColumnHeaderMouseClick builds this form and ShowSortImage matches it.
        /// </summary>
        private string m_sortBy = "";
        private bool m_allowDisplayNo = true;
        private bool m_allowPager = true;
        private bool m_allowSort = true;

        /// <summary>
        /// Column whose cell values, converted to strings, are the keys kept in m_selectItems. It
        /// stays null when no column matches the name given to the constructor, and then selection
        /// tracking is off.
        /// </summary>
        private DataGridViewColumn m_checkValueColumn = null;
        /// <summary>
        /// The tick column that carries the custom header cell; selection tracking also needs this
        /// to be non-null.
        /// </summary>
        private DataGridViewColumn m_checkBoxColumn = null;
        /// <summary>
        /// Keys of ticked rows from every page visited, without duplicates; keys of pages not shown
        /// are left untouched.
        /// </summary>
        private List<string> m_selectItems = new List<string>();

        public delegate bool DisplayDataDelegate();
        /// <summary>
        /// GotoPage invokes this with no null check, so it must be set before any navigation. It
        /// runs once Pager and SortBy describe the wanted page, and ticks are restored after it
        /// returns.
        /// </summary>
        public DisplayDataDelegate CallDisplayData;

        public XPager Pager
        {
            set { m_pager = value; }
            get { return m_pager; }
        }
        public DataGridView Grid
        {
            get { return m_grid; }
            set { m_grid = value; }
        }
        public string SortBy
        {
            get { return m_sortBy; }
            set
            {
                // Assigning also updates the sort glyphs, so an initial order set by the caller
                // shows on the headers at once.
                m_sortBy = value;
                ShowSortImage();
            }
        }
        public bool AllowDisplayNo
        {
            get { return m_allowDisplayNo; }
            set { m_allowDisplayNo = value; }
        }
        public bool AllowPager
        {
            get { return m_allowPager; }
            set { m_allowPager = value; }
        }
        public bool AllowSort
        {
            get { return m_allowSort; }
            set { m_allowSort = value; }
        }
        /// <summary>
        /// Reading it first saves the ticks of the page shown.
        /// </summary>
        public List<string> SelectItems
        {
            set { m_selectItems = value; }
            get { CollectSelectedItems(); return m_selectItems; }
        }

        private GridMonitor() { }
        /// <summary>
        /// The grid must already have a Parent, which receives both the hidden marker text box and
        /// the pager toolbar.
        /// </summary>
        public GridMonitor(DataGridView grid, bool allowDisplayNo, bool allowPager, bool allowSort, string columnName, DisplayDataDelegate displayData)
        {
            Grid = grid;
            AllowDisplayNo = allowDisplayNo;
            AllowPager = allowPager;
            AllowSort = allowSort;
            Grid.BackgroundColor = GridUtil.BackColor;
            Grid.EditMode = DataGridViewEditMode.EditOnEnter;
            CallDisplayData = displayData;

            // This hidden text box, named after the grid and tagged with this monitor, keeps the
            // monitor referenced from the parent's controls.
            TextBox txt = new TextBox();
            txt.Name = Grid.Name + "_belremex_gridmonitor";
            txt.Tag = this;
            txt.Visible = false;
            grid.Parent.Controls.Add(txt);

            ShowHeaderCheckBox();
            FindCheckValueColumn(columnName);
            SetEvent4AllowDisplayNo();
            SetEvent4AllowPager();
            SetEvent4AllowSort();
            Grid.DataError += Grid_DataError;
        }
        private void SetEvent4AllowDisplayNo()
        {
            if (AllowDisplayNo)
            {
                Grid.RowPostPaint += new DataGridViewRowPostPaintEventHandler(grid_RowPostPaint);
            }
            else
            {
                // Removing a freshly built delegate works because delegates compare equal by
                // target and method, so this detaches the handler added earlier.
                Grid.RowPostPaint -= new DataGridViewRowPostPaintEventHandler(grid_RowPostPaint);
            }
        }
        private void SetEvent4AllowPager()
        {
            // A toolbar left by an earlier call for this grid is removed first, so the parent
            // never holds two. The loop breaks right after Remove because changing the collection
            // would end the foreach with an exception.
            string pagerName = Grid.Name + "_belremex_bnPager";
            foreach (Control c in Grid.Parent.Controls)
            {
                if (c.Name == pagerName)
                {
                    Grid.Parent.Controls.Remove(c);
                    break;
                }
            }
            if (AllowPager)
            {
                bnPager = new ToolStrip();
                btnFirstPage = new ToolStripButton();
                btnPrevPage = new ToolStripButton();
                btnNextPage = new ToolStripButton();
                btnLastPage = new ToolStripButton();
                sep1 = new ToolStripSeparator();
                sep2 = new ToolStripSeparator();
                sep3 = new ToolStripSeparator();
                txtCurrentPage = new ToolStripTextBox();
                lblPageCountBetween = new ToolStripLabel();
                lblPageCount = new ToolStripLabel();
                lblPageSize = new ToolStripLabel();
                cbPageSize = new ToolStripComboBox();

                bnPager.Name = pagerName;
                bnPager.Dock = DockStyle.Bottom;
                bnPager.Items.AddRange(new ToolStripItem[] { this.btnFirstPage, this.btnPrevPage, this.sep1, this.txtCurrentPage, this.lblPageCountBetween, this.lblPageCount, this.sep2, this.btnNextPage, this.btnLastPage, this.sep3, this.lblPageSize, cbPageSize });
                bnPager.Location = new Point(0, 307);
                bnPager.Size = new Size(827, 25);
                bnPager.TabIndex = 5;
                bnPager.Text = "数据分页";
                // btnFirstPage
                btnFirstPage.DisplayStyle = ToolStripItemDisplayStyle.Text;
                btnFirstPage.Name = Grid.Name + "_belremex_btnFirstPage";
                btnFirstPage.RightToLeftAutoMirrorImage = true;
                btnFirstPage.Size = new Size(23, 22);
                btnFirstPage.Text = "第一页";
                btnFirstPage.Click += new EventHandler(btnFirstPage_Click);
                // btnPrevPage
                btnPrevPage.DisplayStyle = ToolStripItemDisplayStyle.Text;
                btnPrevPage.Name = Grid.Name + "_belremex_btnPrevPage";
                btnPrevPage.RightToLeftAutoMirrorImage = true;
                btnPrevPage.Size = new Size(23, 22);
                btnPrevPage.Text = "上一页";
                btnPrevPage.Click += new EventHandler(btnPrevPage_Click);
                // sep1
                sep1.Name = "sep1";
                sep1.Size = new Size(6, 25);
                // txtCurrentPage
                txtCurrentPage.AccessibleName = "Position";
                txtCurrentPage.AutoSize = false;
                txtCurrentPage.Name = Grid.Name + "_belremex_txtCurrentPage";
                txtCurrentPage.Size = new Size(30, 21);
                txtCurrentPage.Text = "0";
                txtCurrentPage.ToolTipText = "当前页";

                txtCurrentPage.KeyDown += new KeyEventHandler(txtCurrentPage_KeyDown);
                // lblPageCountBetween
                lblPageCountBetween.Name = Grid.Name + "_belremex_lblPageCountBetween";
                lblPageCountBetween.Size = new Size(41, 22);
                lblPageCountBetween.Text = "/";
                // lblPageCount
                lblPageCount.Name = Grid.Name + "_belremex_lblPageCount";
                lblPageCount.Size = new Size(41, 22);
                lblPageCount.Text = "1";
                lblPageCount.ToolTipText = "总页数";
                // sep2
                sep2.Name = "sep2";
                sep2.Size = new Size(6, 25);
                // btnNextPage
                btnNextPage.DisplayStyle = ToolStripItemDisplayStyle.Text;
                btnNextPage.Name = Grid.Name + "_belremex_btnNextPage";
                btnNextPage.RightToLeftAutoMirrorImage = true;
                btnNextPage.Size = new Size(23, 22);
                btnNextPage.Text = "下一页";
                btnNextPage.Click += new EventHandler(btnNextPage_Click);
                // btnLastPage
                btnLastPage.DisplayStyle = ToolStripItemDisplayStyle.Text;
                btnLastPage.Name = Grid.Name + "_belremex_btnLastPage";
                btnLastPage.RightToLeftAutoMirrorImage = true;
                btnLastPage.Size = new Size(23, 22);
                btnLastPage.Text = "最后一页";
                btnLastPage.Click += new EventHandler(btnLastPage_Click);

                sep3.Name = "sep3";
                sep3.Size = new Size(6, 25);
                lblPageSize.Name = Grid.Name + "_belremex_lblPageSize";
                lblPageSize.Size = new Size(95, 22);
                lblPageSize.Text = "每页记录数:";
                cbPageSize.Name = Grid.Name + "_belremex_cbPageSize";
                cbPageSize.Size = new Size(10, 22);
                cbPageSize.DropDownStyle = ComboBoxStyle.DropDownList;
                cbPageSize.Items.Clear();
                //add page size item
                cbPageSize.Items.Add("30");
                cbPageSize.Items.Add("50");
                cbPageSize.Items.Add("100");
                cbPageSize.Items.Add("200");
                cbPageSize.Items.Add("1000");
                cbPageSize.SelectedIndex = 4;

                Grid.Parent.Controls.Add(bnPager);
                // SetPager runs before SelectedIndexChanged is wired, so setting the initial page
                // size here does not reach GotoPage or CallDisplayData.
                SetPager(200, 1, 1);

                cbPageSize.SelectedIndexChanged += new EventHandler(cbPageSize_SelectedIndexChanged);
            }
        }
        private void SetEvent4AllowSort()
        {
            if (AllowSort)
            {
                // grid_ColumnHeaderMouseClick still checks AllowSort, since changing that property
                // later does not re-run this wiring.
                Grid.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(grid_ColumnHeaderMouseClick);
                Grid.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(grid_DataBindingComplete);
            }
            else
            {
                Grid.ColumnHeaderMouseClick -= new DataGridViewCellMouseEventHandler(grid_ColumnHeaderMouseClick);
                Grid.DataBindingComplete -= new DataGridViewBindingCompleteEventHandler(grid_DataBindingComplete);
            }
        }

        /// <summary>
        /// Needs the toolbar, which exists only when the monitor was built with allowPager true.
        /// </summary>
        public bool PagerEnabled
        {
            set
            {
                bnPager.Enabled = value;
                txtCurrentPage.Enabled = value;
                txtCurrentPage.ReadOnly = !value;
                lblPageCountBetween.Enabled = value;
                lblPageCount.Enabled = value;
                lblPageSize.Enabled = value;
                cbPageSize.Enabled = value;
            }
        }
        /// <summary>
        /// Order matters. ReadPager makes Pager match the toolbar, the ticks of the page still
        /// shown are saved before CallDisplayData replaces the rows, and ShowSelectItems re-ticks
        /// the new rows afterwards. The header checkbox is cleared because it covers one page only.
        /// </summary>
        private void GotoPage(int pageIndex)
        {
            if (_v.IsNotNull(txtCurrentPage))
            {
                txtCurrentPage.Text = pageIndex.ToString();
            }
            SetHeaderCheckBoxState(false);
            ReadPager();
            CollectSelectedItems();
            CallDisplayData();
            ShowSelectItems();
            //tab key for call something event!
            SendKeys.Send("{tab}");
        }
        /// <summary>
        /// Merges the shown page into m_selectItems: a ticked row adds its key if absent, and an
        /// unticked row removes it. Example: after ticking A and B on page 1 the list is [A, B].
        /// Ticking C on page 2 gives [A, B, C], and page 1's keys stay because its rows are not
        /// visited.
        /// </summary>
        private void CollectSelectedItems()
        {
            if (_v.IsNotNull(m_checkValueColumn) && _v.IsNotNull(m_checkBoxColumn))
            {
                string val = "";
                foreach (DataGridViewRow row in m_grid.Rows)
                {
                    val = Convert.ToString(row.Cells[m_checkValueColumn.Name].Value);
                    if (Convert.ToBoolean(row.Cells[m_checkBoxColumn.Name].Value))
                    {
                        if (!m_selectItems.Contains(val))
                        {
                            m_selectItems.Add(val);
                        }
                    }
                    else
                    {
                        if (m_selectItems.Contains(val))
                        {
                            m_selectItems.Remove(val);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Only sets ticks and never clears them, so rows whose key is not saved keep the value
        /// CallDisplayData gave them.
        /// </summary>
        private void ShowSelectItems()
        {
            if (_v.IsNotNull(m_checkValueColumn) && _v.IsNotNull(m_checkBoxColumn))
            {
                string val = "";
                foreach (DataGridViewRow row in m_grid.Rows)
                {
                    val = Convert.ToString(row.Cells[m_checkValueColumn.Name].Value);
                    if (m_selectItems.Contains(val))
                    {
                        row.Cells[m_checkBoxColumn.Name].Value = true;
                    }
                }
            }
        }
        /// <summary>
        /// Enables all four buttons, then turns off those that cannot move. With count 5 and index
        /// 1, first and previous are off; with count 5 and index 5, next and last are off; with
        /// count 1, all are off. The numbers are written to the toolbar and read back through
        /// ReadPager, so Pager ends up as the toolbar shows it. The toolbar must exist.
        /// </summary>
        public void SetPager(int pageSize, int pageCount, int pageIndex)
        {
            Pager.PageSize = pageSize;
            Pager.PageCount = pageCount;
            Pager.PageIndex = pageIndex;
            btnFirstPage.Enabled = true;
            btnPrevPage.Enabled = true;
            btnNextPage.Enabled = true;
            btnLastPage.Enabled = true;
            if (Pager.PageCount == 1)
            {
                btnFirstPage.Enabled = false;
                btnPrevPage.Enabled = false;
                btnNextPage.Enabled = false;
                btnLastPage.Enabled = false;
            }
            if (Pager.PageIndex == 1)
            {
                btnFirstPage.Enabled = false;
                btnPrevPage.Enabled = false;
            }
            if (Pager.PageCount == Pager.PageIndex)
            {
                btnNextPage.Enabled = false;
                btnLastPage.Enabled = false;
            }
            txtCurrentPage.Text = Convert.ToString(Pager.PageIndex);
            lblPageCount.Text = Convert.ToString(Pager.PageCount);
            cbPageSize.Text = Convert.ToString(Pager.PageSize);
            ReadPager();
        }
        /// <summary>
        /// Does nothing without the toolbar, leaving Pager as last set. Otherwise it parses the
        /// three toolbar texts with _c.ToInt.
        /// </summary>
        private void ReadPager()
        {
            if (_v.IsNotNull(txtCurrentPage))
            {
                Pager.PageSize = _c.ToInt(cbPageSize.Text);
                Pager.PageCount = _c.ToInt(lblPageCount.Text);
                Pager.PageIndex = _c.ToInt(txtCurrentPage.Text);
            }
        }
        /// <summary>
        /// Columns without a Tag are left alone. For Tag "Name", SortBy "Name" gives an ascending
        /// glyph, "Name desc" a descending one, and anything else none.
        /// </summary>
        private void ShowSortImage()
        {
            foreach (DataGridViewColumn col in Grid.Columns)
            {
                if (_v.IsNotEmpty(col.Tag))
                {
                    if (_c.IfNull(col.Tag) == SortBy)
                    {
                        col.HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                    }
                    else if (_c.IfNull(col.Tag) + " desc" == SortBy)
                    {
                        col.HeaderCell.SortGlyphDirection = SortOrder.Descending;
                    }
                    else
                    {
                        col.HeaderCell.SortGlyphDirection = SortOrder.None;
                    }
                }
            }
        }
        /// <summary>
        /// Every checkbox column with empty header text gets the tick-all header cell. If several
        /// qualify, m_checkBoxColumn ends as the last one in column order.
        /// </summary>
        private void ShowHeaderCheckBox()
        {
            foreach (DataGridViewColumn col in Grid.Columns)
            {
                if (col is DataGridViewCheckBoxColumn)
                {
                    if (_v.IsEmpty(col.HeaderText))
                    {
                        XFrame.Win.Controls.DataGridViewCheckboxHeaderCell h = new XFrame.Win.Controls.DataGridViewCheckboxHeaderCell();
                        h.OnCheckBoxClicked += cbHeaderCell_OnCheckBoxClicked;
                        col.HeaderCell = h;
                        col.HeaderCell.Value = string.Empty;
                        m_checkBoxColumn = col;
                        m_grid.CellContentClick += grid_CellContentClick;
                    }
                }
            }
        }
        /// <summary>
        /// Matches by Name and keeps the first hit; no match leaves the key column null.
        /// </summary>
        private void FindCheckValueColumn(string colName)
        {
            foreach (DataGridViewColumn col in Grid.Columns)
            {
                if (col.Name == colName)
                {
                    m_checkValueColumn = col;
                    break;
                }
            }
        }

        /// <summary>
        /// Only changes the stored state; the header shows it the next time it is painted.
        /// </summary>
        public void SetHeaderCheckBoxState(bool check)
        {
            foreach (DataGridViewColumn col in Grid.Columns)
            {
                if (col is DataGridViewCheckBoxColumn && _v.IsEmpty(col.HeaderText))
                {
                    (col.HeaderCell as XFrame.Win.Controls.DataGridViewCheckboxHeaderCell).Checked = check;
                }
            }
        }
        #region event.
        /// <summary>
        /// Handling DataError replaces the grid's default error dialog. When there is a column
        /// index, the message gives the 1-based row number, the column's header text and the
        /// exception message. Otherwise it shows the exception message alone.
        /// </summary>
        private void Grid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            if (e.ColumnIndex >= 0)
            {
                string colName = Grid.Columns[e.ColumnIndex].HeaderText;
                string msg = String.Format("{0}行{1}列，错误：{2}", e.RowIndex + 1, colName, e.Exception.Message);
                MessageBox.Show(msg);
            }
            else
            {
                MessageBox.Show(e.Exception.Message);
            }
        }
        /// <summary>
        /// A new page size starts again at page 1, since the old index may lie past the new page
        /// count.
        /// </summary>
        private void cbPageSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            GotoPage(1);
        }
        private void btnFirstPage_Click(object sender, EventArgs e)
        {
            GotoPage(1);
        }
        private void btnPrevPage_Click(object sender, EventArgs e)
        {
            // There is no bound check here: SetPager disables this button on page 1, and
            // btnNextPage on the last page.
            GotoPage(Pager.PageIndex - 1);
        }
        private void btnNextPage_Click(object sender, EventArgs e)
        {
            GotoPage(Pager.PageIndex + 1);
        }
        private void btnLastPage_Click(object sender, EventArgs e)
        {
            GotoPage(Pager.PageCount);
        }
        private void txtCurrentPage_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter navigates, and only to a page from 1 to Pager.PageCount. With 5 pages,
            // typing 7 does nothing and typing 3 goes to page 3.
            if (e.KeyCode == Keys.Return)
            {
                int page = XFrame.Util._c.ToInt(txtCurrentPage.Text);
                if (page < 1 || page > Pager.PageCount) { return; }
                GotoPage(page);
            }
        }
        private void grid_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // The text area is the row header width less 4 pixels, with the text right-aligned, so
            // the number sits just inside the header's right edge.
            Rectangle rectangle = new Rectangle(e.RowBounds.Location.X, e.RowBounds.Location.Y, Grid.RowHeadersWidth - 4, e.RowBounds.Height);
            // Numbers continue across pages: row 0 on page 3 with 50 rows a page is 0 + 1 + 2 * 50
            // = 101.
            string rowNo = (e.RowIndex + 1 + (Pager.PageIndex - 1) * Pager.PageSize).ToString();
            // Allows about 10 pixels per digit plus 7, so "101" needs 37. The header only grows
            // and is never narrowed.
            int headerWidth = rowNo.Length * 10 + 7;
            if (Grid.RowHeadersWidth < headerWidth) { Grid.RowHeadersWidth = headerWidth; }
            TextRenderer.DrawText(e.Graphics, rowNo, Grid.RowHeadersDefaultCellStyle.Font, rectangle, Grid.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
        }
        private void grid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (AllowSort)
            {
                DataGridViewColumn col = Grid.Columns[e.ColumnIndex];
                // Only columns with Programmatic sort mode sort, and the column's Tag is the field
                // name. Clicking the column already sorted ascending switches it to " desc"; any
                // other click, including one on the descending column, sorts ascending. For Tag
                // "Price" the sequence is "Price", "Price desc", "Price". Each new order restarts
                // at page 1.
                if (col.SortMode == DataGridViewColumnSortMode.Programmatic)
                {
                    string colName = XFrame.Util._c.IfNull(col.Tag);
                    if (SortBy == colName)
                    {
                        SortBy = colName + " desc";
                    }
                    else
                    {
                        SortBy = colName;
                    }
                    GotoPage(1);
                }
            }
        }
        private void grid_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Re-applies the glyphs for SortBy after each data binding of the grid.
            ShowSortImage();
        }
        private void grid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // This handler is subscribed only once m_checkBoxColumn is set. Sending Tab moves off
            // the clicked checkbox cell, which ends its edit so the new tick is stored in the cell
            // before it is read.
            if (e.ColumnIndex == m_checkBoxColumn.Index)
            {
                SendKeys.Send("{tab}");
            }
        }
        private void cbHeaderCell_OnCheckBoxClicked(object sender, XFrame.Win.Controls.DataGridViewCheckboxHeaderEventArgs e)
        {
            // Clearing the current cell ends any edit in progress, so a cell being edited also
            // takes the new value, and the previous current cell is restored afterwards. Every
            // row's cell in the clicked column is set to the header's new state.
            DataGridViewCell c = Grid.CurrentCell;
            Grid.CurrentCell = null;
            foreach (DataGridViewRow dr in Grid.Rows)
            {
                dr.Cells[e.ColumnIndex].Value = e.CheckedState;
            }
            Grid.CurrentCell = c;
        }
        #endregion

        /// <summary>
        /// Toolbar items exist only after SetEvent4AllowPager ran with AllowPager true. Otherwise
        /// they stay null, which GotoPage and ReadPager detect through txtCurrentPage.
        /// </summary>
        private ToolStripButton btnFirstPage;
        private ToolStripButton btnPrevPage;
        private ToolStripButton btnNextPage;
        private ToolStripButton btnLastPage;
        private System.Windows.Forms.ToolStripSeparator sep1;
        private System.Windows.Forms.ToolStripSeparator sep2;
        private System.Windows.Forms.ToolStripSeparator sep3;
        private System.Windows.Forms.ToolStripTextBox txtCurrentPage;
        private System.Windows.Forms.ToolStripLabel lblPageCountBetween;
        private System.Windows.Forms.ToolStripLabel lblPageCount;
        private System.Windows.Forms.ToolStripLabel lblPageSize;
        private System.Windows.Forms.ToolStripComboBox cbPageSize;
        private ToolStrip bnPager;
        /// <summary>
        /// Backing field of Grid; CollectSelectedItems, ShowSelectItems and ShowHeaderCheckBox use
        /// it directly.
        /// </summary>
        private DataGridView m_grid;
    }
}
