/*
 * Runs the options dialog inside the test process and checks what it shows, saves to the registry
 * and leaves in the static fields of connect. Each test begins in the constructor, which wipes the
 * saved registry key and calls Restart to rebuild connect's static state and show a fresh form. A
 * WinForms timer on the test thread runs during every modal loop, so a click that opens a box
 * returns once AnswerBox has answered it. The told and asked fields record which box appeared, and
 * answer sets the reply for the next box.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace Luckymeter.Tests
{
    // Each test is a new start of the program (with nothing saved unless it saves), its dialog shown
    // as Main shows it. A timer answers every message or file box that opens, so no test waits on one.
    public class OptionsTests : IDisposable
    {
        /// <summary>
        /// Walks four levels up from the test output folder to the stubs folder, which holds the
        /// database files the tests open.
        /// </summary>
        static readonly string stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs"));
        readonly Timer boxes = new Timer { Interval = 50 };
        DialogResult answer = DialogResult.OK;
        string told;
        int asked;
        options form;

        public OptionsTests()
        {
            boxes.Tick += AnswerBox;
            boxes.Start();
            // Passing false means a missing key is not an error, so the first test run also starts
            // from nothing saved.
            Registry.CurrentUser.DeleteSubKeyTree("Software\\LuckMeter", false);
            Restart();
        }
        public void Dispose()
        {
            boxes.Dispose();
            form.Dispose();
        }
        void Restart()
        {
            // Closes the connection before its field is reset below, since after that nothing
            // holds it to close.
            connect.conn.Close();
            // Sets every non-public static field of connect back to its default, and the static
            // initializer then runs again, so the state looks like a fresh process start.
            foreach (FieldInfo f in typeof(connect).GetFields(BindingFlags.Static | BindingFlags.NonPublic))
                f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
            typeof(connect).TypeInitializer.Invoke(null, null);
            connect.getsettings();
            ShowDialogForm();
        }
        void ShowDialogForm()
        {
            form = new options();
            form.Show();
            WaitActive();
        }
        void WaitActive()
        {
            // Pumps messages until the new form is active, which also lets the timer run; this
            // never returns if the form is not activated.
            while (Form.ActiveForm != form)
                Application.DoEvents();
        }
        // Counts the boxes and keeps the caption in told; a file box opens the file named in it, a message box gets
        // the answer set for it, or OK.
        void AnswerBox(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms)
                if (f.Modal) {
                    told = f.Text;
                    asked++;
                    Button open = f.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "Open");
                    if (open != null)
                        open.PerformClick();
                    else
                        f.DialogResult = answer;
                    // Resets the reply, so a non-OK answer applies to a single box only.
                    answer = DialogResult.OK;
                    return;
                }
        }
        void OpenPostgres(string password)
        {
            form.TextBox4.Text = "tracker";
            form.TextBox5.Text = "tracker";
            form.TextBox6.Text = password;
            form.Button5.PerformClick();
        }
        void OpenAccess(string file)
        {
            // The file name is set before the click so that pressing Open in the file box picks up
            // this file.
            form.OpenFileDialog1.FileName = file;
            form.Button1.PerformClick();
        }

        [Fact]
        public void StartWithNothingSavedShowsDefaults()
        {
            Assert.Null(connect.regkey);
            Assert.True(form.RadioButton1.Checked);
            Assert.False(form.CheckBox2.Checked);
            Assert.False(form.TextBox2.Enabled);
            Assert.Equal("", form.TextBox4.Text);
            Assert.Empty(form.ComboBox1.Items);
        }

        [Fact]
        public void SavedPostgresSettingsComeBackAtTheNextStart()
        {
            OpenPostgres("tracker");
            form.ComboBox1.SelectedValue = 3;
            form.CheckBox1.Checked = true;
            form.RadioButton2.Checked = true;
            form.CheckBox2.Checked = true;
            form.TextBox2.Text = "01/02/2025";
            form.Button3.PerformClick();
            Assert.True(form.IsDisposed);
            // The saved password must not be stored as typed, yet it must come back as typed after
            // Restart.
            Assert.NotEqual("tracker", Registry.CurrentUser.OpenSubKey("Software\\LuckMeter").GetValue("PGpsw"));

            // A restart keeps the registry, so only the saved settings can fill the new form.
            Restart();
            Assert.Equal("tracker", form.TextBox6.Text);
            Assert.Equal("tracker", form.TextBox4.Text);
            Assert.Equal("bob (PS)", form.ComboBox1.Text);
            Assert.True(form.CheckBox1.Checked);
            Assert.True(form.RadioButton2.Checked);
            Assert.True(form.CheckBox2.Checked);
            Assert.Equal("01/02/2025", form.TextBox2.Text);
            Assert.Equal("", form.TextBox1.Text);
        }

        [Fact]
        public void SavedAccessDatabaseIsReopenedAtTheNextStart()
        {
            OpenAccess(Path.Combine(stubs, "ptrack.mdb"));
            // Rows come back sorted by player name, and this order decides what a SelectedValue of
            // 1 shows after the restart.
            Assert.Equal(new[] { "alice (FT)", "bob (PS)", "zebra (PS)" }, Array.ConvertAll(connect.players.Select(), r => r["player"]));
            form.ComboBox1.SelectedValue = 1;
            form.Button3.PerformClick();

            Restart();
            Assert.Equal(Path.Combine(stubs, "ptrack.mdb"), form.TextBox1.Text);
            Assert.Equal("zebra (PS)", form.ComboBox1.Text);
        }

        [Fact]
        public void AccessFileThatIsNoDatabaseIsRefused()
        {
            OpenAccess(Path.Combine(stubs, "tracker.sql"));
            Assert.Equal("Ошибка!", told);
            Assert.Equal("", form.TextBox1.Text);
            Assert.Equal("", connect.dbname);
        }

        [Fact]
        public void PostgresWithWrongPasswordKeepsTheList()
        {
            OpenPostgres("tracker");
            DataTable list = connect.players;
            Assert.Null(told);
            OpenPostgres("wrong");
            Assert.Equal("Ошибка!", told);
            // A failed connect must leave the earlier table bound to the combo box and the first
            // connection open.
            Assert.Same(list, form.ComboBox1.DataSource);
            Assert.Equal(ConnectionState.Open, connect.conn.State);
        }

        [Fact]
        public void SaveAndOkWithNoDatabaseAreRefused()
        {
            form.Button3.PerformClick();
            Assert.Equal("Предупреждение!", told);
            // The registry key is checked because a refused save must not create it.
            Assert.Null(Registry.CurrentUser.OpenSubKey("Software\\LuckMeter"));
            told = null;
            form.Button4.PerformClick();
            Assert.Equal("Предупреждение!", told);
            Assert.False(connect.optchanged);
            Assert.False(form.IsDisposed);
        }

        [Fact]
        public void OkAppliesTheSettingsForThisRunOnly()
        {
            OpenPostgres("tracker");
            form.CheckBox3.Checked = true;
            form.Button4.PerformClick();
            Assert.True(form.IsDisposed);
            Assert.True(connect.optchanged);
            Assert.True(connect.notfolded);
            // With the date filter off, the test expects fromdate to be "0"; the values are
            // applied to connect but never written to the registry.
            Assert.Equal("2", connect.playerID);
            Assert.Equal("0", connect.fromdate);
            Assert.Null(Registry.CurrentUser.OpenSubKey("Software\\LuckMeter"));
        }

        [Fact]
        public void CancelIsRefusedUntilTheSettingsAreApplied()
        {
            OpenPostgres("tracker");
            form.Button2.PerformClick();
            Assert.Equal("Предупреждение!", told);
            Assert.False(form.IsDisposed);
            // The refused cancel took focus away to a box, so the test waits until the form is
            // active again before clicking OK.
            WaitActive();
            form.Button4.PerformClick();
            // OK disposed the form, so a new one is shown without Restart; the settings just
            // applied stay in connect, and cancel is then allowed.
            ShowDialogForm();
            form.Button2.PerformClick();
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void DateFilterFillsTodayAndChecksTheDates()
        {
            form.CheckBox2.Checked = true;
            Assert.True(form.TextBox2.Enabled);
            Assert.Equal(DateTime.Today, DateTime.Parse(form.TextBox3.Text));
            form.TextBox2.Focus();
            form.TextBox2.Text = "13/13/2025";
            // Moving focus away from an invalid date runs validation, which warns and puts focus
            // back on TextBox2.
            form.TextBox3.Focus();
            Assert.Equal("Предупреждение!", told);
            Assert.True(form.TextBox2.Focused);
            form.TextBox2.Text = "01/02/2025";
            form.CheckBox2.Checked = false;
            Assert.False(form.TextBox3.Enabled);
        }

        [Fact]
        public void ClosingWithNoDatabaseAsksWhetherToQuit()
        {
            form.Close();
            Assert.Equal("Не выбрана БД!", told);
            Assert.False(form.IsDisposed);
            // The first close, answered OK, kept the form; this Cancel reply lets the second close
            // through, and asked shows that each close raised one box.
            answer = DialogResult.Cancel;
            form.Close();
            Assert.True(form.IsDisposed);
            Assert.Equal(2, asked);
        }
    }
}
