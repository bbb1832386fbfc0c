/*
 * Drives the login form and the password change form against the test database. Each test gets its
 * own instance, so the constructor and Dispose reseed and then delete two operator rows around
 * every test. TryLogin and ChangePassword put the forms in their state through the reflection
 * helpers of ProgramTestSupport. Handle returns how many message boxes it closed, and the tests
 * assert that count together with the form's last message and the stored row.
 */
using System;
using System.Windows.Forms;
using VELMEDOR.DINServerObject;
using VELMEDOR.NCFrameWork;
using VELMEDOR.NormeVik;
using Xunit;
using static NormeVik.Tests.Program.ProgramTestSupport;

namespace NormeVik.Tests.Program
{
    /// <summary>
    /// ログイン(PLogIn)と、ログインの後(BaseForm.Operator を設定した状態)のパスワード変更。
    /// オペレータの使用期間のチェックは有効のまま: 期間内のオペレータは作らない。
    /// テストのオペレータはコード 'P91'(期間終了)・'P92'(期間開始前)。
    /// </summary>
    public class LoginTests : IDisposable
    {
        public LoginTests()
        {
            // Start must come first: it sets the connection string that Cleanup and Sql use, and
            // it leaves no operator logged in.
            Start();
            // Removes rows left by a run that did not reach Dispose, so the inserts below do not
            // collide with existing codes.
            Cleanup();
            // Six placeholders get the code, name, password, two period dates and user ID; the
            // other columns are fixed literals.
            const string insert = "INSERT INTO AM12OPER (AM12001, AM12002, AM12003, AM12004, AM12011, AM12045, AM12046, AM12047, AM12048, AM12058, AM12060) "
                + "VALUES (?, ?, ?, 0, 0, ?, ?, ?, 0, 5, 0)";
            // P91's period lies wholly in 2020 and P92's starts in 2999, so neither operator can
            // be inside its usage period.
            Sql(insert, "P91", "期間終了", "pass01", 20200101, 20201231, "p91user");
            Sql(insert, "P92", "期間開始前", "pass02", 29990101, 29991231, "p92user");
        }

        public void Dispose()
        {
            Cleanup();
        }

        /// <summary>
        /// Deletes only the two test codes, so other operators in the database are untouched.
        /// </summary>
        private static void Cleanup()
        {
            Sql("DELETE FROM AM12OPER WHERE AM12001 IN (?, ?)", "P91", "P92");
        }

        /// <summary>ログイン画面を表示し(読込でオペレータ一覧を取得する)、ユーザーIDを入力して確定を押す</summary>
        private static PLogIn TryLogin(string userID, out int messages)
        {
            PLogIn form = new PLogIn(false);
            // Show raises the form's Load before the user ID is typed; DoEvents lets pending
            // messages run first.
            form.Show();
            Application.DoEvents();
            Field<ComboBox>(form, "cobUserID").Text = userID;
            // Setting Text does not move focus, so the Leave handler is called explicitly before
            // OK.
            Handle(form, "cobUserID_Leave");
            messages = Handle(form, "btnOk_Click");
            return form;
        }

        [Fact]
        public void EmptyUserIsAskedForTheOperator()
        {
            int messages;
            using (PLogIn form = TryLogin("", out messages))
            {
                // An empty ID gives exactly one message box, EM00001, and the login flag stays
                // false.
                Assert.Equal(1, messages);
                Assert.Equal(new ErrorMessage("EM00001").ErrorMsg, LastMessage(form));
                Assert.False(VELMEDOR.NormeVik.Program.Login);
            }
        }

        [Fact]
        public void UnknownUserIsRefused()
        {
            int messages;
            using (PLogIn form = TryLogin("nobody", out messages))
            {
                Assert.Equal(1, messages);
                Assert.Equal(new ErrorMessage("EM00002").ErrorMsg, LastMessage(form));
                Assert.Null(BaseForm.Operator);
                Assert.False(VELMEDOR.NormeVik.Program.Login);
            }
        }

        [Fact]
        public void OperatorOutsideTheUsagePeriodIsRefused()
        {
            // "P91USER" differs in case from the stored "p91user", so this also checks that the
            // user ID matches regardless of case.
            foreach (string user in new[] { "P91USER", "p92user" })
            {
                int messages;
                using (PLogIn form = TryLogin(user, out messages))
                {
                    // 使用期間外: 赤い「*システム使用期間外」を表示し、ログインしない(ログイン日時も記録しない)
                    Assert.Equal(0, messages);
                    Assert.True(Field<Label>(form, "lblError").Visible);
                    // The operator is looked up and set even though the login is refused, which is
                    // why Operator is not null here.
                    Assert.Equal(user.ToUpper(), BaseForm.Operator.OperatorUseID.ToUpper());
                    Assert.False(VELMEDOR.NormeVik.Program.Login);
                    // The operator code for the lookup comes from the Operator that the refused
                    // login left behind.
                    Assert.Null(Scalar("SELECT AM12005 FROM AM12OPER WHERE AM12001 = ?", BaseForm.Operator.OperatorCD));
                }
            }
        }

        /// <summary>ログインの後の状態でパスワード変更画面を開き、入力して確定を押す</summary>
        private static PChangePassword ChangePassword(string current, string newPassword, out int messages)
        {
            // Sets the state a successful login would leave, because no seeded operator can log in
            // through the screen.
            BaseForm.Operator = new OperatorStruct { OperatorCD = "P91", OperatorUseID = "p91user", Name = "期間終了" };
            VELMEDOR.NormeVik.Program.Login = true;
            PChangePassword form = new PChangePassword();
            Handle(form, "PChangePassword_Load");
            Field<TextBox>(form, "txtPassword").Text = current;
            Field<TextBox>(form, "txtPassword1").Text = newPassword;
            Field<TextBox>(form, "txtPassword2").Text = newPassword;
            // Yes answers the confirmation box; any error box opened during the handler is closed
            // with Yes as well.
            messages = Handle(form, "btnOk_Click", DialogResult.Yes);
            return form;
        }

        [Fact]
        public void WrongCurrentPasswordDoesNotChangeIt()
        {
            int messages;
            using (PChangePassword form = ChangePassword("wrong1", "newpass9", out messages))
            {
                // Exactly one box, CM90035, is shown, and the stored password remains the seeded
                // "pass01".
                Assert.Equal(1, messages);
                Assert.Equal(new ErrorMessage("CM90035").ErrorMsg, LastMessage(form));
                Assert.Equal("pass01", Scalar("SELECT AM12003 FROM AM12OPER WHERE AM12001 = ?", "P91"));
            }
        }

        [Fact]
        public void PasswordChangeIsStored()
        {
            int messages;
            using (PChangePassword form = ChangePassword("pass01", "newpass9", out messages))
            {
                // 確認(はい) → 変更しました
                Assert.Equal(2, messages);
                Assert.Equal(new ErrorMessage("CM90017").ErrorMsg, LastMessage(form));
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal("newpass9", Scalar("SELECT AM12003 FROM AM12OPER WHERE AM12001 = ?", "P91"));
            }
            // 英数字6文字以上(英字と数字を含む)でなければ変更しない
            using (PChangePassword form = ChangePassword("newpass9", "abcdef", out messages))
            {
                Assert.Equal(new ErrorMessage("CM90036").ErrorMsg, LastMessage(form));
                Assert.Equal("newpass9", Scalar("SELECT AM12003 FROM AM12OPER WHERE AM12001 = ?", "P91"));
            }
        }
    }
}
