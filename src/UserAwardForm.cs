/*
 * Lists the awards of one activity in a paged grid and lets the user filter by author or download
 * the matching awards. The single _Query object holds the filters. The grid's loader posts it with
 * each page request, and the download form receives the same instance.
 */
using AwardCertificateWinForm.Api;
using AwardCertificateWinForm.Helper;
using AwardCertificateWinForm.Model;
using System;
using System.Windows.Forms;

namespace AwardCertificateWinForm
{
    public partial class UserAwardForm : Form
    {
        private readonly QueryAward _Query;
        private DataGridView<UserAwardData> _GridView;

        public UserAwardForm(ActivityDatum datum)
        {
            this._Query = new QueryAward()
            {
                ActivityId = datum.Id,
                GroupId = datum.GroupId,
            };
            InitializeComponent();
            this.Text = datum.ActivityName;
        }

        private void UserAwardForm_Load(object sender, EventArgs e)
        {
            _GridView = new DataGridView<UserAwardData>(this.Award, _LoadData);
            _GridView.InitView();
            _GridView.Refresh();
        }

        private bool _LoadData(int index, int size, out UserAwardData[] datas, out long count)
        {
            if (!UserAwardApi.QueryAward(_Query, new BasicPage() { Index = index, Size = size }, out datas, out count, out string msg))
            {
                MessageBox.Show(msg);
                // A failed page shows the message and adds no rows.
                return false;
            }
            return true;
        }

        //查询
        private void button1_Click(object sender, EventArgs e)
        {
            // The trimmed text replaces the author filter, and Refresh then reloads from page 1
            // under it.
            _Query.AuthorName = this.textBox1.Text.Trim();
            _GridView.Refresh();
        }

        //下载
        private void button2_Click(object sender, EventArgs e)
        {
            // The using block disposes the folder dialog; cancelling it opens nothing.
            using (var dialog = new FolderBrowserDialog())
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    Program.StateManage.JumpForm(new DownAward(_Query, dialog.SelectedPath));
                }
            }
        }
    }
}
