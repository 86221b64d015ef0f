/*
 * Shows activities in a read-only grid and opens the award form for the activity the user
 * double-clicks. On Load the Activity grid is wrapped in a DataGridView<ActivityDatum> that is
 * given _LoadData as its loader. The cell formatting and double-click handlers are attached there
 * too. The refresh button and the form becoming visible again both call the wrapper's Refresh.
 */
using AwardCertificateWinForm.Api;
using AwardCertificateWinForm.Helper;
using AwardCertificateWinForm.Model;
using System;
using System.Windows.Forms;

namespace AwardCertificateWinForm
{
    public partial class ActivityList : Form
    {
        public ActivityList()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Created in ActivityList_Load, so it is null until the form has loaded.
        /// </summary>
        private DataGridView<ActivityDatum> _GridView;

        private void _CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            ActivityDatum datum = _GridView.GetValue(e.RowIndex);
            // When no datum comes back for the clicked row, the double-click does nothing.
            if (datum != null)
            {
                Program.StateManage.JumpForm(new UserAwardForm(datum));

            }

        }



        private void Activity_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            //时间格式
            if (e.ColumnIndex == BeginDate.Index || e.ColumnIndex == EndDate.Index)
            {
                // Convert.ToDateTime turns a null cell into DateTime.MinValue. The date is written
                // with zero-padded month and day and the Chinese unit characters.
                e.Value = Convert.ToDateTime(e.Value).ToString("yyyy年MM月dd日");
            }
        }

        private void ActivityList_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible && !IsDisposed)
            {
                _GridView.Refresh();
            }
        }

        private void ActivityList_Load(object sender, EventArgs e)
        {
            _GridView = new DataGridView<ActivityDatum>(this.Activity, _LoadData);
            _GridView.InitView();
            this.Activity.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.Activity_CellFormatting);
            this.Activity.CellDoubleClick += _CellDoubleClick;
        }

        private bool _LoadData(int index, int size, out ActivityDatum[] datas, out long count)
        {
            if (!ActivityApi.QueryActivity(index, size, out datas, out count, out string msg))
            {
                // The API's message is shown, and false tells the grid wrapper that this load
                // failed.
                MessageBox.Show(msg);
                return false;
            }
            return true;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this._GridView.Refresh();
        }
    }
}
