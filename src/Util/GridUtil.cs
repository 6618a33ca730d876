using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using XFrame.Data;
using XFrame.Util;


namespace XFrame.Win.Util
{
    /// <summary>
    /// 数据网格工具
    /// </summary>
    public static class GridUtil
    {
        #region 属性

        /// <summary>
        /// This default is used by SetDataGridBackgroundColor. Changing it affects every grid
        /// styled after the change, because the value is shared across the process.
        /// </summary>
        private static Color m_backColor = Color.FromArgb(238, 246, 251);
        /// <summary>
        /// DataGridView 背景色
        /// </summary>
        public static Color BackColor
        {
            get { return m_backColor; }
            set { m_backColor = value; }
        }


        /// <summary>
        /// This is a shared setting for the shade of read-only columns that Init applies.
        /// </summary>
        private static Color m_backColor4ReadOnly = Color.FromArgb(224, 224, 224);
        /// <summary>
        /// DataGridView ReadOnly Column背景色
        /// </summary>
        public static Color BackColor4ReadOnly
        {
            get { return m_backColor4ReadOnly; }
            set { m_backColor4ReadOnly = value; }
        }

        #endregion


        #region 绑定数据

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="allowDisplayNo">显示序号</param>
        /// <param name="allowPager">允许分页</param>
        /// <param name="allowSort">允许排序</param>
        /// <param name="columnName">行编号绑定的列名</param>
        /// <param name="displayData">显示行数据</param>
        public static void Init(DataGridView grid, bool allowDisplayNo
            , bool allowPager, bool allowSort, string columnName
            , GridMonitor.DisplayDataDelegate displayData)
        {
            // Columns are expected to be defined by hand, for example with CreateDataColumn, so
            // automatic column generation is turned off.
            grid.AutoGenerateColumns = false;
            grid.AllowUserToResizeRows = false;
            grid.AllowUserToDeleteRows = false;

            // Row headers get a fixed width of 30 that the user cannot resize.
            grid.RowHeadersWidth = 30;
            grid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;

            // Read-only shading runs only over columns that exist when Init is called, so columns
            // added later are not shaded.
            foreach (DataGridViewColumn item in grid.Columns)
            {
                // A column is shaded when the whole grid or the column itself is read-only, but a
                // back color set before Init is kept.
                if(grid.ReadOnly || item.ReadOnly)
                    if (item.DefaultCellStyle.BackColor.IsEmpty)//默认背景色
                        item.DefaultCellStyle.BackColor = BackColor4ReadOnly;
            }

            // All grid behaviour for numbering, paging and sorting is set up by the GridMonitor.
            // The other methods reach it later through FindGridMonitor.
            new GridMonitor(grid, allowDisplayNo, allowPager, allowSort, columnName, displayData);
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="allowDisplayNo">显示序号</param>
        /// <param name="allowPager">允许分页</param>
        /// <param name="allowSort">允许排序</param>
        /// <param name="displayData">显示行数据</param>
        public static void Init(DataGridView grid, bool allowDisplayNo
            , bool allowPager, bool allowSort
            , GridMonitor.DisplayDataDelegate displayData)
        {
            // This overload keys the rows on the column named "Id", which keeps their ticks across
            // pages.
            Init(grid, allowDisplayNo, allowPager, allowSort, "Id", displayData);
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="allowDisplayNo">显示序号</param>
        /// <param name="allowPager">允许分页</param>
        /// <param name="allowSort">允许排序</param>
        public static void Init(DataGridView grid, bool allowDisplayNo
            , bool allowPager, bool allowSort)
        {
            // This overload has no row-display callback, so null is passed.
            Init(grid, allowDisplayNo, allowPager, allowSort, "Id", null);
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="dataSource"></param>
        public static void BindData(DataGridView grid, object dataSource)
        {
            // The grid is cleared to null first, so assigning the same list again still rebinds
            // and refreshes the rows.
            grid.DataSource = null;
            grid.DataSource = dataSource;
            // Rebinding resets the select-all header checkbox to unchecked, so it does not stay
            // checked over new rows.
            SetHeaderCheckBoxState(grid, false);
        }
	
        /// <summary>
        /// 设置数据集合
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="grid"></param>
        /// <param name="items"></param>
        public static void BindData<T>(DataGridView grid
            , IList<T> items)
        {
            grid.DataSource = null;

            // A null or empty list leaves DataSource at null, so the grid shows no rows instead of
            // binding an empty list.
            if (_v.IsNotNull(items) && items.Count > 0)
                grid.DataSource = items;

            // The header checkbox is reset even when nothing was bound.
            SetHeaderCheckBoxState(grid, false);
        }

        #endregion


        #region 分页与排序

        /// <summary>
        /// 设置分页
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="pager"></param>
        public static void SetPager(DataGridView grid, XPager pager)
        {
            // The XPager fields are passed through in the order size, count, index.
            SetPager(grid, pager.PageSize, pager.PageCount, pager.PageIndex);
        }
	
        /// <summary>
        /// 设置分页
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="pageSize">每页记录数</param>
        /// <param name="pageCount">总页数</param>
        /// <param name="pageIndex">当前页码</param>
        public static void SetPager(DataGridView grid, int pageSize
            , int pageCount, int pageIndex)
        {
            // Without a monitor, or with paging turned off for this grid, the call does nothing
            // rather than fail.
            GridMonitor m = FindGridMonitor(grid);
            if (_v.IsNull(m)) return;
            if (!m.AllowPager) return;
            m.SetPager(pageSize, pageCount, pageIndex);
        }

        /// <summary>
        /// 获取分页信息
        /// </summary>
        /// <param name="grid"></param>
        /// <returns></returns>
        public static XPager GetPager(DataGridView grid)
        {
            GridMonitor m = FindGridMonitor(grid);
            // Without a monitor, a new XPager is returned instead of null, so callers can read it
            // without a null check.
            if (_v.IsNull(m)) return new XPager();
            return m.Pager;
        }
		
        /// <summary>
        /// 获取排序字段
        /// </summary>
        /// <param name="grid"></param>
        /// <returns></returns>
        public static string GetSortBy(DataGridView grid)
        {
            GridMonitor m = FindGridMonitor(grid);
            // Without a monitor, an empty string is returned, never null.
            if (_v.IsNull(m)) return "";

            return m.SortBy;
        }

        /// <summary>
        /// 设置排序字段
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="sortBy"></param>
        public static void SetSortBy(DataGridView grid, string sortBy)
        {
            GridMonitor m = FindGridMonitor(grid);
            if (_v.IsNull(m)) return;

            // This only stores the sort field. It does not re-sort the data that is shown.
            m.SortBy = sortBy;
        }

        /// <summary>
        /// 允许分页
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="enabled"></param>
        public static void SetPagerEnabled(DataGridView grid, bool enabled)
        {
            GridMonitor m = FindGridMonitor(grid);
            if (_v.IsNull(m)) return;

            // Unlike SetPager, this change is applied even when paging was turned off at Init.
            m.PagerEnabled = enabled;
        }
	
        #endregion


        #region 选择

        /// <summary>
        /// 设置行全选列选中状态
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="check"></param>
        public static void SetHeaderCheckBoxState(DataGridView grid, bool check)
        {
            GridMonitor m = FindGridMonitor(grid);
            if (_v.IsNull(m)) return;
            // Without a monitor, no header checkbox exists and nothing happens.
            m.SetHeaderCheckBoxState(check);
        }
        
        #endregion


        //查找监控对象
        private static GridMonitor FindGridMonitor(DataGridView grid)
        {
            // The monitor is found by naming convention: a sibling control named after the grid
            // plus this suffix, whose Tag holds the GridMonitor. Renaming the grid after Init, or
            // moving it to another parent, breaks the lookup.
            string name = grid.Name + "_belremex_gridmonitor";
            // A grid with no parent has no siblings to search, so it is treated as having no
            // monitor.
            if (grid.Parent == null) return null;
            foreach (Control c in grid.Parent.Controls)
            {
                if (c.Name == name)
                    return (c.Tag as GridMonitor);
            }
            return null;
        }


        #region 选中行 Focus

        /// <summary>
        /// 选中行并获得焦点
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="data">数据</param>
        /// <param name="columnName">列名</param>
        public static void FocusRowByColumnData(DataGridView grid, string data, string columnName)
        {
            //选中并获得焦点
            foreach (DataGridViewRow r in grid.Rows)
            {
                //数据正确
                if (Convert.ToString(r.Cells[columnName].Value) == data)
                {
                    r.Selected = true;
                    FocusFirstColumn(grid, r);
                    break;
                }
            }
        }

        /// <summary>
        /// 选中行并获得焦点
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="data">数据</param>
        /// <param name="column">列</param>
        public static void FocusRowByColumnData(DataGridView grid, string data, int column)
        {
            //选中并获得焦点
            foreach (DataGridViewRow r in grid.Rows)
            {
                //数据正确
                if (Convert.ToString(r.Cells[column].Value) == data)
                {
                    r.Selected = true;
                    FocusFirstColumn(grid, r);
                    break;
                }
            }
        }

        /// <summary>
        /// 选中行并获得焦点
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="id"></param>
        public static void FocusRowById(DataGridView grid, string id)
        {
            //选中并获得焦点
            foreach (DataGridViewRow r in grid.Rows)
            {
                //数据正确
                if (Convert.ToString(r.Cells[0].Value) == id)
                {
                    r.Selected = true;
                    FocusFirstColumn(grid, r);
                    break;
                }
            }
        }

        //焦点列
        private static void FocusFirstColumn(DataGridView grid,DataGridViewRow row)
        {
            // With no current row, for example an empty grid, focus is left unchanged.
            if (_v.IsNotNull(row))
            {
                //选中第一个可见列
                for (int i = 0; i < grid.ColumnCount; i++)
                {
                    // CurrentCell cannot be set to a cell in a hidden column, so the first visible
                    // column is chosen.
                    if (grid.Columns[i].Visible)
                    {
                        // Setting CurrentCell also scrolls the grid to that row.
                        grid.CurrentCell = row.Cells[i];
                        break;
                    }
                }
            }
        }

        //焦点列
        private static void FocusFirstColumn(DataGridView grid)
        {
            // This refocuses the current row on its first visible column.
            FocusFirstColumn(grid, grid.CurrentRow);
        }

        #endregion


        #region 单元格 增删改


        #region DataGridView背景色

        /// <summary>
        /// 设置DataGridView背景色
        /// </summary>
        /// <param name="grid"></param>
        public static void SetDataGridBackgroundColor(DataGridView grid)
        {
            // Only the area behind the rows is colored, not the cells.
            grid.BackgroundColor = GridUtil.BackColor;
        }

        #endregion


        #region 列值操作

        /// <summary>
        /// 获取指定列的值集合
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="column"></param>
        public static string[] GetColumnValues(DataGridView grid, DataGridViewColumn column)
        {
            // Each row gives one entry, in grid order, including rows that are empty.
            List<string> ss = new List<string>();
            string v;
            foreach (DataGridViewRow item in grid.Rows)
            {
                // The cell is read by the column's index, so the column must belong to this grid
                // or to one with the same layout.
                v = _c.IfNull(item.Cells[column.Index].Value);
                ss.Add(v);
            }
            return ss.ToArray();
        }

        /// <summary>
        /// 获取指定列的值集合
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="column"></param>
        public static string GetColumnValueList(DataGridView grid, DataGridViewColumn column)
        {
            string re = "";
            string[] vs = GetColumnValues(grid, column);

            foreach (var item in vs)
            {
                // Empty values are skipped, so the result has no empty items between commas. For
                // example, values "a", "", "b" give "a,b".
                if(_v.IsNotEmpty(item))
                    re += "," + item;
            }

            // Each value was added with a leading comma, so the first character is removed. An
            // empty result stays empty.
            if (re.Length > 0) re = re.Substring(1);
            return re;
        }

        #endregion


        #region Add Column


        #region Data

        /// <summary>
        /// 创建一个数据列
        /// </summary>
        /// <param name="title">标题名</param>
        /// <param name="width">宽度</param>
        /// <param name="columnName">列名</param>
        /// <param name="dataPropertyName">数据绑定属性名</param>
        /// <param name="orderKey">排序字段值</param>
        /// <param name="frozen">固定列</param>
        /// <param name="visible">显示列</param>
        /// <param name="format">格式,如:yyyy-MM-dd</param>
        public static DataGridViewColumn CreateDataColumn(string title, string columnName
            , int width, string dataPropertyName, string orderKey, bool frozen, bool visible, string format)
        {
            DataGridViewTextBoxColumn c = new DataGridViewTextBoxColumn();
            c.Name = columnName;
            c.HeaderText = title;
            // A width of 0 keeps the default width of the text box column.
            if(width!=0)c.Width = width;
             
            if (_v.IsNotEmpty(dataPropertyName))
                c.DataPropertyName = dataPropertyName;
            else
                c.DataPropertyName = null;

            if (_v.IsNotEmpty(orderKey))
            {
                // The sort key is stored in Tag. Programmatic mode means clicking the header does
                // not sort the rows itself.
                c.Tag = orderKey;
                c.SortMode = DataGridViewColumnSortMode.Programmatic;
            }
            else
                c.SortMode = DataGridViewColumnSortMode.NotSortable;

            if (_v.IsNotEmpty(format))
            {
                // The format applies only when the cell value is formattable, for example a date
                // with yyyy-MM-dd.
                c.DefaultCellStyle.Format = format;
            }

            c.Frozen = frozen;
            c.Visible = visible;

            return c;
        }

        /// <summary>
        /// 创建一个数据列
        /// </summary>
        /// <param name="title">标题名</param>
        /// <param name="width">宽度</param>
        /// <param name="columnName">列名</param>
        /// <param name="dataPropertyName">数据绑定属性名</param>
        /// <param name="orderKey">排序字段值</param>
        /// <param name="frozen">固定列</param>
        /// <param name="visible">显示列</param>
        public static DataGridViewColumn CreateDataColumn(string title, string columnName
            , int width, string dataPropertyName, string orderKey, bool frozen, bool visible)
        {
            return CreateDataColumn(title, columnName, width, dataPropertyName
                , orderKey, frozen, visible, "");
        }
		
		/// <summary>
		/// 创建一个数据列
		/// </summary>
		/// <param name="title">标题名</param>
		/// <param name="width">宽度</param>
        /// <param name="columnName">列名</param>
		/// <param name="dataPropertyName">数据绑定属性名</param>
		/// <returns></returns>
		public static DataGridViewColumn CreateDataColumn(string title, string columnName
            , int width, string dataPropertyName)
		{
            return CreateDataColumn(title, columnName, width, dataPropertyName, "", false, true);
		}

        /// <summary>
        /// 创建一个数据列
        /// </summary>
        /// <param name="title">标题名</param>
        /// <param name="width">宽度</param>
        /// <param name="columnName">列名</param>
        /// <param name="dataPropertyName">数据绑定属性名</param>
        /// <param name="bgColor">背景色</param>
        /// <param name="color">字体颜色</param>
        public static DataGridViewColumn CreateDataColumn(string title, string columnName
            , int width, string dataPropertyName, Color bgColor, Color color)
        {
            var c = CreateDataColumn(title, columnName, width, dataPropertyName, "", false, true);
            c.DefaultCellStyle.BackColor = bgColor;
            c.DefaultCellStyle.ForeColor = color;
            return c;
        }

        /// <summary>
        /// 创建一个数据列
        /// </summary>
        /// <param name="title">标题名</param>
        /// <param name="width">宽度</param>
        /// <param name="bgColor">背景色</param>
        /// <returns></returns>
        public static DataGridViewColumn CreateDataColumn(string title, int width
            , string columnName, string dataPropertyName, Color bgColor)
        {
            var c = CreateDataColumn(title, columnName, width, dataPropertyName, "", false, true);
            c.DefaultCellStyle.BackColor = bgColor;
            return c;
        }
		

		//cells - 只读

        /// <summary>
        /// 创建一个数据列
        /// </summary>
        /// <param name="title"></param>
        /// <param name="columnName"></param>
        /// <param name="width"></param>
        /// <param name="dataPropertyName"></param>
        /// <param name="orderKey"></param>
        /// <param name="format">格式,如:yyyy-MM-dd</param>
        /// <returns></returns>
        public static DataGridViewColumn CreateDataColumn4ReadOnly(string title, string columnName
            , int width, string dataPropertyName, string orderKey, string format)
        {
            DataGridViewColumn c = CreateDataColumn(title, columnName, width, dataPropertyName, orderKey, false, true, format);
            // ReadOnly is set after the column is created, so Init shades it only if the column is
            // added to the grid before Init runs.
            c.ReadOnly = true;
            return c;
        }

        /// <summary>
        /// 创建一个数据列
        /// </summary>
        /// <param name="title"></param>
        /// <param name="columnName"></param>
        /// <param name="width"></param>
        /// <param name="dataPropertyName"></param>
        /// <param name="orderKey"></param>
        /// <returns></returns>
        public static DataGridViewColumn CreateDataColumn4ReadOnly(string title, string columnName
            , int width, string dataPropertyName, string orderKey)
        {
            DataGridViewColumn c = CreateDataColumn(title, columnName, width, dataPropertyName, orderKey, false, true);
            c.ReadOnly = true;
            return c;
        }

        /// <summary>
        /// 创建一个数据列
        /// </summary>
        /// <param name="title"></param>
        /// <param name="columnName"></param>
        /// <param name="width"></param>
        /// <param name="dataPropertyName"></param>
        /// <returns></returns>
        public static DataGridViewColumn CreateDataColumn4ReadOnly(string title, string columnName
            , int width, string dataPropertyName)
        {
            DataGridViewColumn c= CreateDataColumn(title, columnName, width, dataPropertyName, "", false, true);
            c.ReadOnly = true;
            return c;
        }

        /// <summary>
        /// 创建一个数据列
        /// </summary>
        /// <param name="title"></param>
        /// <param name="columnName"></param>
        /// <param name="width"></param>
        /// <returns></returns>
        public static DataGridViewColumn CreateDataColumn4ReadOnly(string title, string columnName, int width)
        {
            DataGridViewColumn c= CreateDataColumn(title, columnName, width, "", "", false, true);
            c.ReadOnly = true;
            return c;
        }

        /// <summary>
        /// 创建一个数据列
        /// </summary>
        /// <param name="title">标题名</param>
        /// <param name="width">宽度</param>
        /// <param name="columnName">列名</param>
        /// <param name="dataPropertyName">数据绑定属性名</param>
        /// <param name="orderKey">排序字段值</param>
        /// <param name="frozen">是否冻结列</param>
        /// <returns></returns>
        public static DataGridViewColumn CreateDataColumn4ReadOnly(string title, string columnName
            , int width, string dataPropertyName, string orderKey, bool frozen)
        {
            DataGridViewColumn c = CreateDataColumn(title, columnName, width, dataPropertyName, orderKey, frozen, true);
            c.ReadOnly = true;
            return c;
        }

        /// <summary>
        /// 创建一个数据列
        /// </summary>
        /// <param name="title">标题名</param>
        /// <param name="width">宽度</param>
        /// <param name="columnName">列名</param>
        /// <param name="dataPropertyName">数据绑定属性名</param>
        /// <param name="frozen">是否冻结列</param>
        /// <returns></returns>
        public static DataGridViewColumn CreateDataColumn4ReadOnly(string title, string columnName
            ,int width, string dataPropertyName, bool frozen)
        {
            DataGridViewColumn c = CreateDataColumn(title, columnName, width, dataPropertyName, "", frozen, true);
            c.ReadOnly = true;
            return c;
        }


        /// <summary>
        /// 创建一个数据列
        /// </summary>
        /// <param name="title">标题名</param>
        /// <param name="width">宽度</param>
        /// <param name="columnName">列名</param>
        /// <param name="dataPropertyName">数据绑定属性名</param>
        /// <param name="frozen">是否冻结列</param>
        /// <returns></returns>
        public static DataGridViewColumn CreateDataColumn(string title, string columnName
            , int width, string dataPropertyName, bool frozen)
        {
            return CreateDataColumn(title, columnName, width, dataPropertyName, "", frozen, true);
        }

        /// <summary>
        /// 创建一个数据列
        /// </summary>
        /// <param name="title">标题名</param>
        /// <param name="width">宽度</param>
        /// <param name="columnName">列名</param>
        /// <param name="dataPropertyName">数据绑定属性名</param>
        /// <param name="orderKey">排序字段值</param>
        /// <param name="frozen">是否冻结列</param>
        /// <returns></returns>
        public static DataGridViewColumn CreateDataColumn(string title, string columnName
            , int width, string dataPropertyName, string orderKey, bool frozen)
        {
            return CreateDataColumn(title, columnName, width, dataPropertyName, orderKey, frozen, true);
        }

        /// <summary>
        /// 创建一个数据列
        /// </summary>
        /// <param name="title">标题名</param>
        /// <param name="width">宽度</param>
        /// <param name="columnName">列名</param>
        /// <param name="dataPropertyName">数据绑定属性名</param>
        /// <param name="orderKey">排序字段值</param>
        /// <returns></returns>
        public static DataGridViewColumn CreateDataColumn(string title, string columnName
            ,int width, string dataPropertyName, string orderKey)
        {
            return CreateDataColumn(title, columnName, width, dataPropertyName, orderKey, false, true);
        }


		/// <summary>
		/// 创建一个隐列
		/// </summary>
        /// <param name="columnName">列名</param>
        /// <param name="visible">可见</param>
		/// <returns></returns>
        public static DataGridViewColumn CreateDataColumn(string columnName, bool visible)
		{
            // This column has no title and no data binding. It has a width of 100 and is usually
            // hidden through the visible flag.
            return CreateDataColumn("", columnName, 100, "", "", false, visible);
		}
		 
		/// <summary>
        /// 创建一个隐列
		/// </summary>
        /// <param name="columnName">列名</param>
        /// <param name="frozen">冻结</param>
        /// <param name="visible">可见</param>
		/// <returns></returns>
        public static DataGridViewColumn CreateDataColumn(string columnName
            , bool frozen, bool visible)
		{
            return CreateDataColumn("", columnName, 100, "", "", frozen, visible);
        }

        /// <summary>
        /// 创建一个隐列
        /// </summary>
        /// <param name="title"></param>
        /// <param name="columnName">列名</param>
        /// <param name="dataPropertyName">数据绑定属性名</param>
        /// <param name="frozen">冻结</param>
        /// <param name="visible">可见</param>
        /// <returns></returns>
        public static DataGridViewColumn CreateDataColumn(string title, string columnName
            , string dataPropertyName, bool frozen, bool visible)
        {
            return CreateDataColumn(title, columnName, 100, dataPropertyName, "", frozen, visible);
        }

        /// <summary>
        /// 创建一个隐列
        /// </summary>
        /// <param name="title">标题</param>
        /// <param name="columnName">列名</param>
        /// <param name="frozen">冻结</param>
        /// <param name="visible">可见</param>
        /// <returns></returns>
        public static DataGridViewColumn CreateDataColumn(string title, string columnName
            , bool frozen, bool visible)
        {
            return CreateDataColumn(title, columnName, 100, "", "", frozen, visible);
        }

        /// <summary>
        /// 创建一个数据列
        /// </summary>
        /// <param name="title">标题名</param>
        /// <param name="columnName">列名</param>
        /// <param name="dataPropertyName">数据绑定属性名</param>
        /// <returns></returns>
        public static DataGridViewColumn CreateDataColumn(string title, string columnName
            , string dataPropertyName)
        {
            return CreateDataColumn(title, columnName, 100, dataPropertyName, "", false, true);
        }

        /// <summary>
        /// 创建一个数据列
        /// </summary>
        /// <param name="title">标题名</param>
        /// <param name="columnName">列名</param>
        /// <param name="frozen">冻结</param>
        /// <returns></returns>
        public static DataGridViewColumn CreateDataColumn(string title, string columnName
            , bool frozen)
        {
            return CreateDataColumn(title, columnName, 100, "", "", frozen, true);
        }

        /// <summary>
        /// 创建一个数据列
        /// </summary>
        /// <param name="title">标题名</param>
        /// <param name="columnName">列名</param>
        /// <param name="dataPropertyName">数据绑定属性名</param>
        /// <param name="frozen">冻结</param>
        /// <returns></returns>
        public static DataGridViewColumn CreateDataColumn(string title, string columnName
            , string dataPropertyName, bool frozen)
        {
            return CreateDataColumn(title, columnName, 100, dataPropertyName, "", frozen, true);
        }


        /// <summary>
        /// 创建一个数据列
        /// </summary>
        /// <param name="title">标题名</param>
        /// <param name="columnName">列名</param>
        /// <param name="dataPropertyName">数据绑定属性名</param>
        /// <param name="orderKey">排序字段值</param>
        /// <param name="frozen">是否冻结列</param>
        /// <returns></returns>
        public static DataGridViewColumn CreateDataColumn(string title, string columnName
            , string dataPropertyName, string orderKey, bool frozen)
        {
            return CreateDataColumn(title, columnName, 100, dataPropertyName, orderKey, frozen, true);
        }

        /// <summary>
        /// 创建一个数据列
        /// </summary>
        /// <param name="title">标题名</param>
        /// <param name="columnName">列名</param>
        /// <param name="dataPropertyName">数据绑定属性名</param>
        /// <param name="orderKey">排序字段值</param>
        /// <returns></returns>
        public static DataGridViewColumn CreateDataColumn(string title, string columnName
            , string dataPropertyName, string orderKey)
        {
            return CreateDataColumn(title, columnName, 100, dataPropertyName, orderKey, false, true);
        }

        /// <summary>
        /// 创建一个数据列
        /// </summary>
        /// <param name="title">标题名</param>
        /// <param name="columnName">列名</param>
        /// <returns></returns>
        public static DataGridViewColumn CreateDataColumn(string title, string columnName)
        {
            return CreateDataColumn(title, columnName, 100, "", "", false, true);
        }

        /// <summary>
        /// 创建一个数据列
        /// </summary>
        /// <param name="title">标题名</param>
        /// <param name="columnName">列名</param>
        /// <param name="width">宽度</param>
        /// <returns></returns>
        public static DataGridViewColumn CreateDataColumn(string title, string columnName, int width)
        {
            return CreateDataColumn(title, columnName, width, "", "", false, true);
        }

        #endregion


        #region Button

        /// <summary>
        /// 创建按钮列
        /// </summary>
        /// <param name="title">标题名</param>
        /// <param name="width">宽度</param>
        /// <param name="name">列名</param>
        /// <param name="frozen">固定列</param>
        /// <returns></returns>
        public static DataGridViewButtonColumn CreateButtonColumn(string title, string name
            , int width, bool frozen)
        {
            DataGridViewButtonColumn c = new DataGridViewButtonColumn();
            c.HeaderText = title;
            // The title is also the text shown on every button.
            c.Text = title;
            c.Name = name;
            // The button cells use the system control color, not the grid's own colors.
            c.DefaultCellStyle.BackColor = Color.FromKnownColor(KnownColor.Control);
            // Only with a non-empty title do the buttons show the column text instead of the cell
            // value.
            if (_v.IsNotEmpty(title))
                c.UseColumnTextForButtonValue = true;
            if (frozen)
            {
                // A frozen button column keeps its set width instead of auto-sizing.
                c.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            }
            c.Width = width;
            c.Frozen = frozen;
            return c;
        }

        /// <summary>
        /// 创建按钮列
        /// </summary>
        /// <param name="title">标题名</param>
        /// <param name="width">宽度</param>
        /// <param name="name">列名</param>
        /// <returns></returns>
        public static DataGridViewButtonColumn CreateButtonColumn(string title, string name, int width)
        {
            return CreateButtonColumn(title, name, width, false);
        }

        /// <summary>
        /// 创建按钮列
        /// </summary>
        /// <param name="title">标题名</param>
        /// <param name="name">列名</param>
        /// <param name="frozen">固定列</param>
        /// <returns></returns>
        public static DataGridViewButtonColumn CreateButtonColumn(string title, string name, bool frozen)
        {
            return CreateButtonColumn(title, name, 100, frozen);
        }

        /// <summary>
        /// 创建按钮列
        /// </summary>
        /// <param name="title">标题名</param>
        /// <param name="name">列名</param>
        /// <returns></returns>
        public static DataGridViewButtonColumn CreateButtonColumn(string title, string name)
        {
            return CreateButtonColumn(title, name, 100, false);
        }


        /// <summary>
        /// 创建下拉框列
        /// </summary>
        /// <param name="title"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static DataGridViewComboBoxColumn CreateComboBoxColumn(string title, string name)
        {
            // Only the header and name are set. Items or a data source must be supplied by the
            // caller.
            var c = new DataGridViewComboBoxColumn();
            c.HeaderText = title;
            c.Name = name;
            return c;
        }

        #endregion


        #region Check

        /// <summary>
        /// 创建复选列
        /// </summary>
        /// <param name="title">标题名</param>
        /// <param name="width">列宽</param>
        /// <param name="name">列名</param>
        /// <param name="frozen">固定列</param>
        /// <returns></returns>
        public static DataGridViewCheckBoxColumn CreateCheckColumn(string title, string name
            , int width, bool frozen)
        {
            var c = new DataGridViewCheckBoxColumn();
            c.HeaderText = title;
            c.Name = name;
            c.Width = width;
            c.Frozen = frozen;
            return c;
        }

        /// <summary>
        /// 创建复选列
        /// </summary>
        /// <param name="title">标题名</param>
        /// <param name="width">列宽</param>
        /// <param name="name">列名</param>
        /// <returns></returns>
        public static DataGridViewCheckBoxColumn CreateCheckColumn(string title, string name, int width)
        {
            return CreateCheckColumn(title, name, width, false);
        }

        /// <summary>
        /// 创建复选列
        /// </summary>
        /// <param name="title">标题名</param>
        /// <param name="name">列名</param>
        /// <returns></returns>
        public static DataGridViewCheckBoxColumn CreateCheckColumn(string title, string name)
        {
            // Without a width, checkbox columns default to 30 pixels. Other column types default
            // to 100.
            return CreateCheckColumn(title, name, 30, false);
        }

        /// <summary>
        /// 创建复选列
        /// </summary>
        /// <param name="title">标题名</param>
        /// <param name="name">列名</param>
        /// <param name="frozen">固定列</param>
        /// <returns></returns>
        public static DataGridViewCheckBoxColumn CreateCheckColumn(string title
            , string name, bool frozen)
        {
            return CreateCheckColumn(title, name, 30, frozen);
        }

        /// <summary>
        /// 创建复选列
        /// </summary>
        /// <param name="name">列名</param>
        /// <param name="width">列宽</param>
        /// <param name="frozen">固定列</param>
        /// <returns></returns>
        public static DataGridViewCheckBoxColumn CreateCheckColumn(string name, int width, bool frozen)
        {
            return CreateCheckColumn("", name, width, frozen);
        }

        /// <summary>
        /// 创建复选列
        /// </summary>
        /// <param name="name">列名</param>
        /// <param name="frozen">固定列</param>
        /// <returns></returns>
        public static DataGridViewCheckBoxColumn CreateCheckColumn(string name, bool frozen)
        {
            return CreateCheckColumn("", name, 30, frozen);
        }

        /// <summary>
        /// 创建复选列
        /// </summary>
        /// <param name="name">列名</param>
        /// <returns></returns>
        public static DataGridViewCheckBoxColumn CreateCheckColumn(string name)
        {
            return CreateCheckColumn("", name, 30, false);
        }

        #endregion


        #endregion

        #endregion
    }
}
