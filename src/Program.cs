/*
 * Starts the app on the login form and keeps a stack of open forms. Each new window hides the one
 * below it, and that window is shown again when the new one closes. StateManage also holds the
 * accredit ID. On the expiry error code it drops the ID and unwinds every form above the login
 * form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace AwardCertificateWinForm
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            var login = new LoginForm();
            // Pushing the login form first makes it the bottom of the stack, which AccreditOverdue
            // relies on.
            StateManage.JumpForm(login);
            Application.Run(login);
        }

        /// <summary>
        /// 登录状态与窗体跳转
        /// </summary>
        internal static class StateManage
        {
            /// <summary>
            /// 服务对未知或过期的授权ID返回的错误码
            /// </summary>
            public const int OverdueCode = 40001;

            private static readonly Stack<Form> _Forms = new Stack<Form>();

            public static string AccreditId { get; set; }

            /// <summary>
            /// 隐藏最上层的窗体并显示form,form关闭后重新显示隐藏的窗体
            /// </summary>
            public static void JumpForm(Form form)
            {
                // Captured now, so that closing this form reveals exactly the window it covered.
                var top = _Forms.Count > 0 ? _Forms.Peek() : null;
                _Forms.Push(form);
                form.FormClosed += (sender, e) =>
                {
                    // 授权过期关闭的窗体已先出栈,不再显示下层窗体
                    if (_Forms.Count > 0 && _Forms.Peek() == form)
                    {
                        _Forms.Pop();
                        top?.Show();
                    }
                };
                top?.Hide();
                form.Show();
            }

            /// <summary>
            /// 授权过期:清除授权ID,关闭登录窗体之上的窗体并回到登录
            /// </summary>
            public static void AccreditOverdue(int errorcode)
            {
                if (errorcode != OverdueCode)
                {
                    return;
                }

                AccreditId = null;
                // A Stack enumerates newest first, so Last() is the bottom entry, the login form.
                // With the login, list and award forms open, the loop pops and disposes the award
                // and list forms and leaves the login form.
                var login = _Forms.Last();
                login.BeginInvoke(new Action(() =>
                {
                    while (_Forms.Count > 1)
                    {
                        // 提示框显示时Close不起作用,所以直接释放窗体
                        _Forms.Pop().Dispose();
                    }
                    login.Show();
                }));
            }
        }
    }
}
