/*
 * Runs the local Python award server for the stub test collection and points ApiHelper at it. It
 * also gives the tests helpers to log in, pump the UI until a condition holds, and find controls.
 * The server starts once when the collection begins and is killed when it ends.
 */
using AwardCertificateWinForm.Api;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace AwardCertificateWinForm.Tests
{
    /// <summary>
    /// Starts stubs/award_server.py on a free loopback port and points the client at it.
    /// </summary>
    public class StubFixture : IDisposable
    {
        private readonly Process _Server;

        public StubFixture()
        {
            // Binding to port 0 lets the OS pick a free loopback port, which is read and then
            // released for the server.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var script = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/award_server.py"));
            _Server = Process.Start(new ProcessStartInfo("python3", $"\"{script}\" --port {port}")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            });
            // Stderr is drained asynchronously so a full pipe can't stall the server. Reading one
            // stdout line blocks until the server prints its first line.
            _Server.BeginErrorReadLine();
            _Server.StandardOutput.ReadLine();
            ApiHelper.ApiHost = $"http://127.0.0.1:{port}/";
        }

        public void Dispose()
        {
            _Server.Kill();
        }

        public static void Login()
        {
            Assert.True(LoginApi.Login("admin", "123456", out string accreditId, out _));
            Program.StateManage.AccreditId = accreditId;
        }

        /// <summary>
        /// Pumps the UI thread's messages until done() holds or 30 seconds pass.
        /// </summary>
        public static void WaitFor(Func<bool> done)
        {
            var watch = Stopwatch.StartNew();
            // DoEvents runs messages posted with BeginInvoke, which grid paging and expiry
            // unwinding depend on. The final assert fails the test on timeout.
            while (!done() && watch.Elapsed.TotalSeconds < 30)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(done());
        }

        public static T Find<T>(Form form, int index = 0) where T : Control
        {
            // Controls are ordered by TabIndex, so index 0 is the lowest tab stop of that type.
            return form.Controls.OfType<T>().OrderBy(c => c.TabIndex).ElementAt(index);
        }
    }

    [CollectionDefinition("stub")]
    public class StubCollection : ICollectionFixture<StubFixture>
    {
    }
}
