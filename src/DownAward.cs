/*
 * Downloads the award PDFs matching a query into a folder and shows progress in a small window.
 * Load starts _BeginDown on a task, which gathers every page through _LoadData and then downloads
 * each award, marshalling progress to the UI thread with Invoke. The counters _SurplusNum and
 * _DownNum are shared between the two threads through Interlocked calls. Closing the form cancels
 * the remaining work through _CancelToken.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using AwardCertificateWinForm.Api;
using AwardCertificateWinForm.Helper;
using AwardCertificateWinForm.Model;

namespace AwardCertificateWinForm
{
    internal partial class DownAward : Form
    {
        private readonly QueryAward _Query;
        private string _SaveDir;
        private long _SurplusNum;
        private long _DownNum;
        private List<UserAwardData> _AwardList = new List<UserAwardData>();
        private int _Size = 100;
        private Task _Task;
        private CancellationTokenSource _CancelToken;

        public DownAward(QueryAward query, string dir)
        {
            this._SaveDir = dir;
            // Only ActivityId, GroupId, AuthorName and OrganizationId are copied into a new
            // QueryAward.
            this._Query = new QueryAward()
            {
                ActivityId = query.ActivityId,
                GroupId = query.GroupId,
                AuthorName = query.AuthorName,
                OrganizationId = query.OrganizationId,
            };
            InitializeComponent();
        }

        private void _BeginDown()
        {
            if (_AwardList.Count == 0 && !_LoadData(1))
            {
                MessageBox.Show("获取奖状数据失败!");
                // _BeginDown runs on a worker task, so Close is marshalled to the UI thread.
                Invoke(new System.Action(() =>
                {
                    Close();
                }));
                return;
            }
            var errorNum = 0;
            _AwardList.ForEach(a =>
            {
                // Closing the form cancels the token: the awards left are skipped.
                if (_CancelToken.IsCancellationRequested)
                {
                    return;
                }

                // If a file with this award number already exists, it is kept and counted as done.
                var path = Path.Combine(_SaveDir, $"{a.AwardNum}.pdf");
                if (!File.Exists(path))
                {
                    if (!UserAwardApi.GetPdfFileUri(a.Id, out string uri, out string error))
                    {
                        ++errorNum;
                        return;
                    }

                    // The PDF is first downloaded to a local path keyed by the award Id, then
                    // copied under its award-number name.
                    if (!FileHelper.DownPdfFile(uri, a.Id.ToString("N"), out string localPath))
                    {
                        ++errorNum;
                        return;
                    }

                    File.Copy(localPath, path);
                }

                // Only awards that end up on disk lower the remaining count. Failures raise
                // errorNum instead.
                Interlocked.Decrement(ref _SurplusNum);
                if (_CancelToken.IsCancellationRequested)
                {
                    return;
                }
                Invoke(new System.Action(_ShowProgress));
                Thread.Sleep(100);
            });
            if (_CancelToken.IsCancellationRequested)
            {
                return;
            }
            MessageBox.Show($"下载完成,成功下载：{_AwardList.Count - errorNum}个奖状,失败：{errorNum}个!");
        }

        private bool _LoadData(int index)
        {
            if (!UserAwardApi.QueryAward(_Query, new BasicPage() { Index = index, Size = _Size }, out var datas, out var count, out var msg))
            {
                return false;
            }

            _AwardList.AddRange(datas);
            // Pages are 1-based. With count 250 and _Size 100, maxIndex is 3, so pages 1 to 3 are
            // fetched recursively and the counters are set when index reaches 4.
            var maxIndex = (int)Math.Ceiling((decimal)count / _Size);
            if (maxIndex >= ++index)
            {
                return _LoadData(index);
            }

            Interlocked.Exchange(ref _SurplusNum, count);
            Interlocked.Exchange(ref _DownNum, count);
            return true;
        }

        private void _ShowProgress()
        {
            var surplus = Interlocked.Read(ref _SurplusNum);
            var down = Interlocked.Read(ref _DownNum);

            // Both counters stay zero until loading finishes, which also keeps the percentage from
            // dividing by zero.
            if (surplus == 0 && down == 0)
            {
                this.label2.Text = "下载准备中,请稍后....";
                return;
            }

            // With 30 remaining out of 250, this shows 30/250 and (250 - 30) * 100 / 250 = 88%.
            this.label2.Text = $@"{surplus}/{down}   {(int)Math.Floor((down - surplus) * 100d / down)}%";
        }

        private void DownAward_Load(object sender, EventArgs e)
        {
            _ShowProgress();
            _CancelToken = new CancellationTokenSource();
            _Task = new Task(_BeginDown, _CancelToken.Token);
            _Task.Start();
        }

        private void DownAward_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_Task == null)
            {
                return;
            }
            // Only a running task is cancelled. Once a task exists, the token is disposed in every
            // case.
            if (_Task.Status == TaskStatus.Running)
            {
                _CancelToken.Cancel();
            }
            _CancelToken.Dispose();
        }
    }
}
