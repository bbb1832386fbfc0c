/*
 * Recreates the static state the application sets at startup and lets screen tests reach private
 * members. Start writes a temporary exe.config, applies extra settings, sets the connection string
 * and ServiceApi, and logs out. It must run before Sql and Scalar, because they open connections
 * with that string. Field reads private fields through the base types. Handle calls a private
 * event handler while a timer closes any message box it opens.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using VELMEDOR.DINServerObject;
using VELMEDOR.NCFrameWork;
using VELMEDOR.NormeVik;

namespace NormeVik.Tests.Program
{
    /// <summary>
    /// 画面のテストの準備: 起動時に設定する状態(設定、ログ、接続、ServiceApi)と、画面の非公開メンバーの操作。
    /// 接続先は NORMEVIK_TEST_DB (接続文字列) で変更できる。
    /// </summary>
    internal static class ProgramTestSupport
    {
        /// <summary>
        /// An unset or empty NORMEVIK_TEST_DB falls back to the local default.
        /// </summary>
        internal static readonly string CS = string.IsNullOrEmpty(Environment.GetEnvironmentVariable("NORMEVIK_TEST_DB"))
            ? "Host=127.0.0.1;Port=55432;Database=normevik;Username=normevik;Password=normevik"
            : Environment.GetEnvironmentVariable("NORMEVIK_TEST_DB");

        /// <summary>起動時と同じ状態にする(設定は一時ファイルの exe.config)</summary>
        internal static void Start(params string[] keyValues)
        {
            // Every Start overwrites this one fixed file, and only BaseForm.Config reads it
            // afterwards.
            string path = Path.Combine(Path.GetTempPath(), "normevik-program-tests.config");
            File.WriteAllText(path, "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration><appSettings>"
                + "<add key=\"DBBASE\" value=\"" + CS + "\" /><add key=\"NoticeUrl\" value=\"http://127.0.0.1:9/\" />"
                + "</appSettings></configuration>");
            BaseForm.Config = ConfigurationManager.OpenMappedExeConfiguration(
                new ExeConfigurationFileMap { ExeConfigFilename = path }, ConfigurationUserLevel.None);
            // Arguments go in key/value pairs: ("WeightPrecision", "2", "WeightRound", "1") sets
            // two settings, an odd last key is skipped, and no arguments sets none.
            for (int i = 0; i + 1 < keyValues.Length; i += 2)
            {
                BaseForm.PFunc.SetSettingValue(BaseForm.Config.AppSettings.Settings, keyValues[i], keyValues[i + 1]);
            }
            NCDataConnection.SetConnectionString(CS);
            BaseForm.ServiceApi = new WinServiceAPI();
            // Resetting Operator and Login makes each test begin logged out, whatever an earlier
            // test left.
            BaseForm.Operator = null;
            VELMEDOR.NormeVik.Program.Login = false;
        }

        /// <summary>SQLの実行("?" に values を順に渡す)</summary>
        internal static void Sql(string sql, params object[] values)
        {
            NCArrayList paras = new NCArrayList();
            foreach (object v in values)
            {
                // Parameters are positional, so every one is named "p". An int becomes Integer and
                // any other value becomes VarChar.
                paras.Add(new NCPara("p", v is int ? System.Data.OleDb.OleDbType.Integer : System.Data.OleDb.OleDbType.VarChar, 0, v));
            }
            NCDataConnection con = new NCDataConnection();
            try
            {
                con.OpenConnection();
                // The SQL text is the failure message, so a failed statement names itself.
                Xunit.Assert.True(new NCDataBase().ExecSql(sql, paras, con.Connection, null), sql);
            }
            finally
            {
                // Runs even when the assertion throws, so a failed statement does not leave the
                // connection open.
                con.CloseConnection();
            }
        }

        /// <summary>
        /// Takes exactly one string parameter and returns whatever ExecSql writes into result.
        /// </summary>
        internal static object Scalar(string sql, string code)
        {
            NCArrayList paras = new NCArrayList();
            paras.Add(new NCPara("p", System.Data.OleDb.OleDbType.VarChar, 0, code));
            NCDataConnection con = new NCDataConnection();
            try
            {
                con.OpenConnection();
                object result = null;
                new NCDataBase().ExecSql(sql, paras, ref result, con.Connection, null);
                return result;
            }
            finally
            {
                con.CloseConnection();
            }
        }

        internal static T Field<T>(object form, string name)
        {
            // GetField does not return private fields declared in a base class, so the walk climbs
            // to BaseForm, where ErrMsg lives.
            for (Type t = form.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo fi = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
                if (fi != null)
                {
                    return (T)fi.GetValue(form);
                }
            }
            // Reached only when no type in the chain declares the field.
            throw new MissingFieldException(name);
        }

        /// <summary>画面が最後に表示したメッセージ(BaseForm.ErrMsg)</summary>
        internal static string LastMessage(Form form)
        {
            ErrorMessage msg = Field<ErrorMessage>(form, "ErrMsg");
            // Null means the form has shown no message yet.
            return msg == null ? null : msg.ErrorMsg;
        }

        /// <summary>
        /// 画面のイベントハンドラを呼ぶ。その間に開いたメッセージボックスは answer で閉じ、閉じた数を返す。
        /// </summary>
        internal static int Handle(Form form, string handler, DialogResult answer = DialogResult.OK)
        {
            int closed = 0;
            // A Windows Forms Timer ticks on the UI thread, and the modal loop of a message box
            // keeps pumping messages, so ticks still arrive while the handler is blocked inside
            // MessageBox.Show.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Falls back to the active form, but prefers any open form whose type name
                // contains "MessageBox". A box is closed only when one of them matches.
                Form box = Form.ActiveForm;
                foreach (Form f in Application.OpenForms)
                {
                    if (f.GetType().Name.Contains("MessageBox"))
                    {
                        box = f;
                    }
                }
                if (box != null && box.GetType().Name.Contains("MessageBox"))
                {
                    // The result is set before Close so that the waiting Show call in the handler
                    // returns answer. Each tick closes at most one box.
                    box.DialogResult = answer;
                    box.Close();
                    closed++;
                }
            };
            timer.Start();
            try
            {
                // The handler is found by name among non-public instance methods and is called
                // with the form as sender and empty event args.
                form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(form, new object[] { form, EventArgs.Empty });
            }
            finally
            {
                // Stopped in finally so that a handler which throws does not leave the timer
                // closing boxes for later tests.
                timer.Stop();
                timer.Dispose();
            }
            return closed;
        }
    }
}
