using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace App.Tests
{
    /// <summary>The login, the licence check behind it, the password and the settings.</summary>
    public class LoginTests : ScreenTest
    {
        private static LoginForm FillLogin(string pass)
        {
            LoginForm login = Ui.Show(new LoginForm());
            Ui.Get<TextBox>(login, "txtName").Text = "manager";
            Ui.Get<TextBox>(login, "txtPwd").Text = pass;
            return login;
        }

        [Fact]
        public void WrongPasswordIsRefusedWithAMessage()
        {
            LoginForm login = FillLogin("wrong");
            Assert.Single(Ui.Run(() => Ui.Click(login, "btnLogin")));
            Assert.True(login.Visible);
            login.Close();
        }

        [Fact]
        public void GoodLoginReachesTheLicenceCheckWhichEndsTheProgram()
        {
            // Once with no time server answering (the stand-in is not started yet), then with the stand-in answering.
            Action<Form> ok = w => { if (w is MainForm) Application.ExitThread(); else w.DialogResult = DialogResult.OK; };
            foreach (bool answering in new[] { false, true })
            {
                if (answering)
                {
                    new Thread(() => Daytime.Program.Main(new string[0])) { IsBackground = true }.Start();
                    Thread.Sleep(300);
                    // The configured time server (the stand-in, on this machine) answers with this machine's clock.
                    Assert.InRange((MainForm.GetNetworkTime() - DateTime.UtcNow.AddHours(8)).TotalMinutes, -2, 2);
                }
                // The program's own start: Main runs the login in a message loop until the program ends.
                // A MainForm seen while it runs means the check let the program go on: the loop is left so that the test fails.
                var seen = Ui.Run(() => typeof(LoginForm).Assembly.EntryPoint.Invoke(null, null), login =>
                {
                    Ui.Get<TextBox>(login, "txtName").Text = "manager";
                    Ui.Get<TextBox>(login, "txtPwd").Text = "123456";
                    Ui.Click(login, "btnLogin");
                }, ok, ok, ok);
                // Main returned: the licence check showed its message (after the time server's when none answered) and ended the program.
                var expected = new List<string> { new LoginForm().Text, TextCodec.DecodeText("硬誥") };
                if (!answering) expected.Insert(1, TextCodec.DecodeText("插砻"));
                Assert.Equal(expected, seen);
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is MainForm);
            }
        }

        [Fact]
        public void PasswordChangeNeedsEveryFieldAndTheOldPassword()
        {
            ChangePasswordForm form = Ui.Show(new ChangePasswordForm());
            Ui.Get<TextBox>(form, "txtName").Text = "manager";
            Ui.Get<TextBox>(form, "txtOldPass").Text = "123456";
            Ui.Run(() => Ui.Click(form, "btnOK"));
            Assert.True(new QuaroRo.Business.Table.EmpMoney().CheckPass("manager", "123456"));
            Ui.Get<TextBox>(form, "txtNewPass").Text = "abc";
            Ui.Get<TextBox>(form, "txtOldPass").Text = "bad";
            Ui.Run(() => Ui.Click(form, "btnOK"));
            Assert.True(new QuaroRo.Business.Table.EmpMoney().CheckPass("manager", "123456"));
            Ui.Get<TextBox>(form, "txtOldPass").Text = "123456";
            Ui.Run(() => Ui.Click(form, "btnOK"));
            Assert.True(new QuaroRo.Business.Table.EmpMoney().CheckPass("manager", "abc"));
            form.Close();
        }

        [Fact]
        public void SettingsAreSavedAndShownAgain()
        {
            Filters.SettingsForm form = Ui.Show(new Filters.SettingsForm());
            Ui.Get<NumericUpDown>(form, "numFileCount").Value = 8;
            Ui.Get<DateTimePicker>(form, "dtpEnd").Value = new DateTime(2028, 6, 30);
            Ui.Run(() => Ui.Click(form, "btnSave"));
            form = Ui.Show(new Filters.SettingsForm());
            Assert.Equal(8, Ui.Get<NumericUpDown>(form, "numFileCount").Value);
            Assert.Equal(new DateTime(2028, 6, 30), Ui.Get<DateTimePicker>(form, "dtpEnd").Value.Date);
            form.Close();
        }
    }
}
