/*
 * Logs in with the two text boxes' contents. On failure it shows the service message and stays
 * open. On success it stores the accredit ID and opens ActivityList through JumpForm, which hides
 * this form.
 */
using AwardCertificateWinForm.Api;
using System;
using System.Windows.Forms;

namespace AwardCertificateWinForm
{
    public partial class LoginForm : Form
    {
        public LoginForm()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (!LoginApi.Login(this.textBox1.Text, this.textBox2.Text, out string accreditId, out string msg))
            {
                MessageBox.Show(msg);
                return;
            }

            Program.StateManage.AccreditId = accreditId;
            Program.StateManage.JumpForm(new ActivityList());
        }
    }
}
