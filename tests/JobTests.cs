/*
 * End-to-end UI tests that drive the real forms against the local Python server started by the
 * shared collection fixture. They cover login and the form stack, grid paging, opening an
 * activity's awards, bulk PDF download, accredit expiry, an unreachable host and list view setup.
 * Dispose closes every open form and clears the accredit ID, so each test starts logged out.
 */
using AwardCertificateWinForm.Api;
using AwardCertificateWinForm.Model;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace AwardCertificateWinForm.Tests
{
    [Collection("stub")]
    public class JobTests : IDisposable
    {
        public void Dispose()
        {
            // Newest first, so every form leaves StateManage's stack; a message box shown by a
            // worker thread is closed on that thread.
            foreach (var form in Application.OpenForms.Cast<Form>().Reverse().ToArray())
            {
                // Invoke runs Close on the thread that owns each form.
                form.Invoke(new Action(form.Close));
            }
            Program.StateManage.AccreditId = null;
        }

        [Fact]
        public void LoginOpensActivityListAndClosingItReturns()
        {
            Assert.False(LoginApi.Login("admin", "wrong", out _, out string msg));
            // A wrong password is rejected with the service's message before any form is shown.
            Assert.Equal("账号或密码错误", msg);

            var login = new LoginForm();
            Program.StateManage.JumpForm(login);
            // Text boxes and the button are picked by TabIndex order: account, password, then the
            // login button.
            StubFixture.Find<TextBox>(login, 0).Text = "admin";
            StubFixture.Find<TextBox>(login, 1).Text = "123456";
            StubFixture.Find<Button>(login).PerformClick();
            var list = Application.OpenForms.OfType<ActivityList>().Single();
            Assert.True(list.Visible);
            Assert.False(login.Visible);
            Assert.NotNull(Program.StateManage.AccreditId);

            // Closing the top form fires JumpForm's FormClosed handler, which pops the list form
            // and shows the login form again.
            list.Close();
            Assert.True(login.Visible);
        }

        [Fact]
        public void ActivityListPagesOnLastRowAndRefreshReloadsFirstPage()
        {
            StubFixture.Login();
            var form = new ActivityList();
            form.Show();
            var grid = StubFixture.Find<DataGridView>(form);
            // The first page holds 20 rows, the grid helper's page size.
            Assert.Equal(20, grid.Rows.Count);
            Assert.Equal("2026年01月01日", grid.Rows[0].Cells[2].FormattedValue);

            var painted = false;
            grid.RowPostPaint += (sender, e) => painted = true;
            // Waiting for a paint confirms that the paging hook is live before scrolling starts.
            StubFixture.WaitFor(() => painted);
            // OnMouseWheel is protected, so the test calls it through reflection. Ten notches are
            // expected to bring the last row into view, and its paint queues page 2.
            var wheel = typeof(Control).GetMethod("OnMouseWheel", BindingFlags.NonPublic | BindingFlags.Instance);
            for (var i = 0; i < 10; i++)
            {
                wheel.Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.None, 0, 10, 10, -120) });
            }
            // Exactly 22 rows means page 2 added the remaining two rows of the total.
            StubFixture.WaitFor(() => grid.Rows.Count == 22);

            // The form's first button reloads from page 1, which drops the grid back to 20 rows.
            StubFixture.Find<Button>(form).PerformClick();
            Assert.Equal(20, grid.Rows.Count);
        }

        [Fact]
        public void DoubleClickOpensThatActivitysAwardsAndNameFilters()
        {
            StubFixture.Login();
            var list = new ActivityList();
            Program.StateManage.JumpForm(list);
            var grid = StubFixture.Find<DataGridView>(list);
            var doubleClick = typeof(ActivityList).GetMethod("_CellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance);

            // Row -1 is the header, so no form opens and only the list stays open.
            doubleClick.Invoke(list, new object[] { grid, new DataGridViewCellEventArgs(0, -1) });
            Assert.Single(Application.OpenForms.Cast<Form>());

            // Row 1 opens UserAwardForm for that activity, and all twelve of its awards start with
            // A2.
            doubleClick.Invoke(list, new object[] { grid, new DataGridViewCellEventArgs(0, 1) });
            var form = Application.OpenForms.OfType<UserAwardForm>().Single();
            var awards = StubFixture.Find<DataGridView>(form);
            Assert.Equal(12, awards.Rows.Count);
            Assert.All(awards.Rows.Cast<DataGridViewRow>(), r => Assert.StartsWith("A2", (string)r.Cells[0].Value));

            // Searching for an author narrows the same grid to the two awards listed.
            StubFixture.Find<TextBox>(form).Text = "王芳";
            StubFixture.Find<Button>(form).PerformClick();
            Assert.Equal(new[] { "A2001", "A2012" }, awards.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
        }

        [Fact]
        public void DownAwardSavesEveryPageAndKeepsExistingFiles()
        {
            StubFixture.Login();
            var dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // A file already named A1001.pdf must survive the download unchanged.
            File.WriteAllText(Path.Combine(dir, "A1001.pdf"), "kept");

            var form = new DownAward(new QueryAward() { ActivityId = 1 }, dir);
            form.Show();
            var progress = StubFixture.Find<Label>(form, 1);
            // Waits until the progress label starts with 0/105 and two forms are open, then
            // expects 105 PDF files.
            StubFixture.WaitFor(() => progress.Text.StartsWith("0/105 ") && Application.OpenForms.Count == 2);

            Assert.Equal(105, Directory.GetFiles(dir, "*.pdf").Length);
            Assert.Equal("kept", File.ReadAllText(Path.Combine(dir, "A1001.pdf")));
            Assert.StartsWith("%PDF", File.ReadAllText(Path.Combine(dir, "A1105.pdf")));

            // Closing mid-download stops the loop without a fault or a summary.
            dir = Path.Combine(dir, "closed");
            Directory.CreateDirectory(dir);
            form = new DownAward(new QueryAward() { ActivityId = 1 }, dir);
            form.Show();
            // _Task is private, so reflection fetches the running download in order to watch it
            // finish.
            var task = (System.Threading.Tasks.Task)typeof(DownAward).GetField("_Task", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            StubFixture.WaitFor(() => Directory.GetFiles(dir).Length > 0);
            // Closing as soon as one file exists should stop the loop before all 105 files arrive.
            form.Close();
            StubFixture.WaitFor(() => task.IsCompleted);
            Assert.False(task.IsFaulted);
            Assert.True(Directory.GetFiles(dir).Length < 105);
        }

        [Fact]
        public void OverdueAccreditReturnsToLoginOtherCodesChangeNothing()
        {
            StubFixture.Login();
            var login = new LoginForm();
            Program.StateManage.JumpForm(login);
            var list = new ActivityList();
            Program.StateManage.JumpForm(list);

            // Any code other than the expiry code is ignored: the list stays visible and the ID
            // stays set. DoEvents first runs anything posted, so nothing can still be queued.
            Program.StateManage.AccreditOverdue(1);
            Application.DoEvents();
            Assert.True(list.Visible);
            Assert.NotNull(Program.StateManage.AccreditId);

            Program.StateManage.AccreditId = "expired";
            // An expired ID makes the request fail with the re-login message. It also unwinds the
            // stack until the list is disposed and the login form shows.
            Assert.False(ActivityApi.QueryActivity(1, 20, out _, out _, out string msg));
            Assert.Equal("登录已过期,请重新登录", msg);
            StubFixture.WaitFor(() => list.IsDisposed && login.Visible);
            Assert.Null(Program.StateManage.AccreditId);
        }

        [Fact]
        public void UnreachableServiceGivesRetryMessage()
        {
            var host = ApiHelper.ApiHost;
            // Port 9 on loopback is expected to refuse the connection, which gives null rows and
            // the generic retry message.
            ApiHelper.ApiHost = "http://127.0.0.1:9/";
            try
            {
                Assert.False(ActivityApi.QueryActivity(1, 20, out var datas, out _, out string msg));
                Assert.Null(datas);
                Assert.Equal("API请求失败，请稍后重试!", msg);
            }
            finally
            {
                // Restored because ApiHost and the fixture are shared by every test in the
                // collection.
                ApiHelper.ApiHost = host;
            }
        }

        [Fact]
        public void InitListViewSkipsTitlesWithoutWidthAndRebuilds()
        {
            var view = new ListView();
            var titles = new[] { "a", "b", "c", "d" };
            // Four titles and two widths keep a, b and d, with d at width 0. Three columns after
            // two calls show that the second call rebuilds the list rather than appending to it.
            CGlobal.InitListView(view, titles, new[] { 10, 20 }, 3);
            CGlobal.InitListView(view, titles, new[] { 10, 20 }, 3);
            Assert.Equal(new[] { "a", "b", "d" }, view.Columns.Cast<ColumnHeader>().Select(c => c.Text));
            Assert.Equal(0, view.Columns[2].Width);
        }
    }
}
