using System;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace App.Tests
{
    /// <summary>The login, the licence check behind it, the password and the settings.</summary>
    public class LoginTests : ScreenTest
    {
        private static bool daytimeStarted;

        private static LoginForm FillLogin(string pass)
        {
            LoginForm login = Ui.Show(new LoginForm());
            Ui.Get<TextBox>(login, "textBox1").Text = "manager";
            Ui.Get<TextBox>(login, "textBox2").Text = pass;
            return login;
        }

        [Fact]
        public void WrongPasswordIsRefusedWithAMessage()
        {
            LoginForm login = FillLogin("wrong");
            Assert.Single(Ui.Run(() => Ui.Click(login, "button1")));
            Assert.True(login.Visible);
            login.Close();
        }

        [Fact]
        public void GoodLoginReachesTheLicenceCheckWhichEndsTheProgram()
        {
            if (!daytimeStarted)
            {
                new Thread(() => Daytime.Program.Main(new string[0])) { IsBackground = true }.Start();
                daytimeStarted = true;
                Thread.Sleep(300);
            }
            // The configured time server (the stand-in, on this machine) answers with this machine's clock.
            Assert.InRange((MainForm.GetNetworkTime() - DateTime.UtcNow.AddHours(8)).TotalMinutes, -2, 2);
            // The program's own start: Main runs the login in a message loop until the program ends.
            var seen = Ui.Run(() => typeof(LoginForm).Assembly.EntryPoint.Invoke(null, null), login =>
            {
                Ui.Get<TextBox>(login, "textBox1").Text = "manager";
                Ui.Get<TextBox>(login, "textBox2").Text = "123456";
                Ui.Click(login, "button1");
            });
            // Main returned: the licence check showed its message and ended the program.
            Assert.Equal(new LoginForm().Text, seen[0]);
            Assert.Equal(TextCodec.DecodeText("硬誥"), seen[1]);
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
