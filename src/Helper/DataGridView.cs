/*
 * Binds a WinForms grid to a growing BindingList and fills it one page of 20 at a time through a
 * loader the caller supplies. Refresh clears the list and loads page 1. After that, whenever the
 * last bound row is painted and the list holds fewer rows than the reported total, the next page
 * is queued with BeginInvoke. InitView must run before Refresh so that the grid is bound and the
 * paint hook exists.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace AwardCertificateWinForm.Helper
{
    /// <summary>
    /// 表格分页加载:显示到最后一行时加载下一页,直到显示count条
    /// </summary>
    class DataGridView<T> where T : class
    {
        private const int _Size = 20;
        private readonly System.Windows.Forms.DataGridView _Grid;
        private readonly _LoadData<T> _LoadData;
        private readonly BindingList<T> _List = new BindingList<T>();
        private long _Count;
        /// <summary>
        /// Set while a queued page load is pending, so repeated paints of the last row don't queue
        /// the same page twice.
        /// </summary>
        private bool _Loading;

        public DataGridView(System.Windows.Forms.DataGridView grid, _LoadData<T> loadData)
        {
            this._Grid = grid;
            this._LoadData = loadData;
        }

        public void InitView()
        {
            _Grid.AutoGenerateColumns = false;
            _Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            _Grid.DataSource = _List;
            // 最后一行显示出来时加载下一页
            _Grid.RowPostPaint += (sender, e) =>
            {
                if (!_Loading && e.RowIndex == _List.Count - 1 && _List.Count < _Count)
                {
                    _Loading = true;
                    _Grid.BeginInvoke(new Action(() =>
                    {
                        _LoadPage();
                        _Loading = false;
                    }));
                }
            };
        }

        /// <summary>
        /// 从第1页重新加载
        /// </summary>
        public void Refresh()
        {
            _List.Clear();
            // A zero total keeps the paint hook idle until the reload reports the new total.
            _Count = 0;
            _LoadPage();
        }

        /// <summary>
        /// 行对应的数据,标题行等无数据的行返回null
        /// </summary>
        public T GetValue(int rowIndex)
        {
            return rowIndex >= 0 && rowIndex < _List.Count ? _List[rowIndex] : null;
        }

        private void _LoadPage()
        {
            // The page number comes from the rows already held: 20 rows gives 20 / 20 + 1 = page
            // 2, and 0 rows gives page 1.
            if (_LoadData(_List.Count / _Size + 1, _Size, out T[] datas, out _Count))
            {
                foreach (var datum in datas)
                {
                    _List.Add(datum);
                }
            }
        }
    }
}
