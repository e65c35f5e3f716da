/*
 * Lets the user edit connection and filter settings kept in static fields of connect. On Load
 * those fields are copied into the controls. The OK and Write buttons copy them back through
 * setparams, and Write also saves them under HKCU\Software\LuckMeter. The Access browse button and
 * the PostgreSQL open button each connect through connect, refill connect.players with the player
 * list and bind it to the combo box. setparams refuses while connect.conn is not open, and the
 * Closing handler keeps the dialog up until it is open or the user chooses to quit.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Data;
using System.Data.Odbc;

namespace Luckymeter
{
    public partial class options : Form
    {

        internal Label Label1;
        internal TextBox TextBox1;
        internal Button Button1;
        internal GroupBox GroupBox1;
        internal RadioButton RadioButton1;
        internal RadioButton RadioButton2;
        internal Label Label2;
        internal ComboBox ComboBox1;
        internal CheckBox CheckBox1;
        internal CheckBox CheckBox2;
        internal Label Label3;
        internal Label Label4;
        internal TextBox TextBox2;
        internal TextBox TextBox3;
        internal Button Button2;
        internal Button Button3;
        internal Button Button4;
        internal OpenFileDialog OpenFileDialog1;
        internal CheckBox CheckBox3;
        internal Label Label5;
        internal TextBox TextBox4;
        internal Label Label6;
        internal Label Label7;
        internal Button Button5;
        internal TextBox TextBox5;
        internal TextBox TextBox6;
        public options()
        {
            // Handlers are attached before InitializeComponent; Load only fires when the form is
            // shown, so every control exists by then.
            Load += options_Load;
            Closing += options_Closing;
            InitializeComponent();
        }
        private void options_Load(object sender, EventArgs e)
        {
            // Saved settings are copied only when a registry key is held and a player ID exists;
            // otherwise the controls keep their designer defaults.
            if (connect.regkey != null && connect.playerID != null) {
                CheckBox1.Checked = connect.usealiases;
                // gametype true selects RadioButton1 and false selects RadioButton2; both are set
                // so the pair always matches the stored value.
                RadioButton1.Checked = connect.gametype;
                RadioButton2.Checked = !connect.gametype;
                CheckBox2.Checked = connect.datefilter;
                CheckBox3.Checked = connect.notfolded;
                TextBox2.Text = connect.fromdate;
                TextBox3.Text = connect.todate;
                // Only the active source's fields are filled: the three PostgreSQL boxes or the
                // Access path, never both.
                if (connect.postgre) {
                    TextBox4.Text = connect.PGname;
                    TextBox5.Text = connect.PGuser;
                    TextBox6.Text = connect.PGpsw;
                }
                else {
                    TextBox1.Text = connect.dbname;
                }
                // A table that was never filled has no columns, while a filled one has player_id
                // and player, so fewer than two means the list must be queried; a filled table is
                // reused.
                if (connect.players.Columns.Count < 2) {
                    if (connect.postgre) {
                        // PostgreSQL joins text with ||, so each row becomes player_id plus
                        // "screen_name (site_abbrev)" in the player column.
                        connect.sql = "SELECT player_id, screen_name||' ('||poker_sites.site_abbrev||')' AS player FROM players, poker_sites WHERE main_site_id=poker_sites.site_id ORDER BY screen_name;";
                    }
                    else {
                        // Access joins text with +, producing the same two columns as the
                        // PostgreSQL query.
                        connect.sql = "SELECT player_id, screen_name+' ('+poker_sites.site_abbrev+')' AS player FROM players, poker_sites WHERE main_site_id=poker_sites.site_id ORDER BY screen_name;";
                    }
                    connect.myCommand.CommandText = connect.sql;
                    connect.pladapter.SelectCommand = connect.myCommand;
                    connect.pladapter.Fill(connect.players);
                }
                // The combined name is shown, while the numeric player_id is what SelectedValue
                // returns to setparams.
                ComboBox1.DataSource = connect.players;
                ComboBox1.DisplayMember = "player";
                ComboBox1.ValueMember = "player_id";
                // This must come after DataSource and ValueMember are set, or the saved player ID
                // cannot be matched to a row; the ID is saved as text, so it takes the column's type.
                ComboBox1.SelectedValue = Convert.ChangeType(connect.playerID, connect.players.Columns["player_id"].DataType);
            }
            // Called directly because assigning the same Checked value raises no CheckedChanged,
            // and the date boxes must still get the matching enabled state.
            CheckBox2_CheckedChanged(CheckBox2, e);
        }
        private void Button2_Click(object sender, EventArgs e)
        {
            // Cancel is refused until setparams has stored a player at least once.
            if (connect.playerID == null) {
                MessageBox.Show("Не могу выйти из 'Установок' пока они не будут запомнены", "Предупреждение!");
            }
            else {
                // Closing still runs options_Closing, which can cancel if no database is open.
                ActiveForm.Close();
            }
        }
        private void Button1_Click(object sender, EventArgs e)
        {
            if (OpenFileDialog1.ShowDialog() == DialogResult.OK) {
                TextBox1.Text = OpenFileDialog1.FileName;
                connect.dbname = TextBox1.Text;
                // On a failed connection both the box and dbname are cleared, so no bad path is
                // kept.
                if (!connect.dbconn()) {
                    TextBox1.Text = "";
                    connect.dbname = "";
                }
                else {
                    // DataAdapter.Fill appends rows, so a new table keeps players from an earlier
                    // database out of the list.
                    connect.players = new DataTable();
                    connect.sql = "SELECT player_id, screen_name+' ('+poker_sites.site_abbrev+')' AS player FROM players, poker_sites WHERE main_site_id=poker_sites.site_id ORDER BY screen_name;";

                    connect.myCommand.CommandText = connect.sql;
                    connect.pladapter.SelectCommand = connect.myCommand;
                    connect.pladapter.Fill(connect.players);

                    ComboBox1.DataSource = connect.players;
                    ComboBox1.DisplayMember = "player";
                    ComboBox1.ValueMember = "player_id";
                }
            }
        }
        private void Button3_Click(object sender, EventArgs e)
        {
            // Stays empty when there is no password, so an empty PGpsw value is written.
            string encoded = "";

            // Nothing reaches the registry unless setparams accepts, that is, unless the
            // connection is open.
            if (setparams()) {
                if (connect.regkey == null) {
                    // CreateSubKey's result is closed; the key is opened again with write access
                    // so SetValue can work.
                    Registry.CurrentUser.CreateSubKey("Software\\LuckMeter").Close();

                    connect.regkey = Registry.CurrentUser.OpenSubKey("Software\\LuckMeter", true);
                }
                // Boolean values go through SetValue as objects and are stored as their string
                // form.
                connect.regkey.SetValue("DBname", connect.dbname);
                connect.regkey.SetValue("UseAlias", connect.usealiases);
                connect.regkey.SetValue("GameType", connect.gametype);
                connect.regkey.SetValue("NotFolded", connect.notfolded);
                connect.regkey.SetValue("DateFilter", connect.datefilter);
                connect.regkey.SetValue("FromDate", connect.fromdate);
                connect.regkey.SetValue("ToDate", connect.todate);
                connect.regkey.SetValue("PlayerID", connect.playerID);
                connect.regkey.SetValue("PGname", connect.PGname);
                connect.regkey.SetValue("PGuser", connect.PGuser);
                if (connect.PGpsw != null) {
                    // Each password character becomes two characters: a random filler from
                    // Chr(48..202), then the real code shifted by -(-1)^i*(4-i), where i is its
                    // 1-based position. So i=1 adds 3, i=2 subtracts 2, i=3 adds 1, i=4 leaves it,
                    // i=5 subtracts 1.
                    for (int i = 1; i <= connect.PGpsw.Length; i++) {
                        // Worked example for "ab": 'a' is 97 and at i=1 becomes 100, 'd'; 'b' is
                        // 98 and at i=2 becomes 96, '`'. The result is filler, 'd', filler, '`',
                        // twice the input length.
                        encoded += Strings.Chr((int)Conversion.Int(155 * VBMath.Rnd() + 48)).ToString()
                                + Strings.Chr((int)Math.Round(Strings.Asc(connect.PGpsw.Substring(i-1, 1))-Math.Pow(-1, i)*(4-i)));
                    }
                }
                connect.regkey.SetValue("PGpsw", encoded);
                connect.regkey.SetValue("Postgre", connect.postgre);
                // Marks the settings as changed, both here and on OK.
                connect.optchanged = true;
                ActiveForm.Close();
            }
        }
        private void Button4_Click(object sender, EventArgs e)
        {

            // OK applies the settings in memory only; unlike Write it does not touch the registry.
            if (setparams()) {
                connect.optchanged = true;
                ActiveForm.Close();
            }
        }
        private bool setparams()
        {

            // The open connection is the only check; the player, dates and other fields are copied
            // as they are.
            if (connect.conn.State == ConnectionState.Open) {
                connect.PGname = TextBox4.Text;
                connect.PGuser = TextBox5.Text;
                connect.PGpsw = TextBox6.Text;
                connect.dbname = TextBox1.Text;
                connect.usealiases = CheckBox1.Checked;
                connect.gametype = RadioButton1.Checked;
                connect.notfolded = CheckBox3.Checked;
                connect.datefilter = CheckBox2.Checked;
                connect.playerID = Conversions.ToString(ComboBox1.SelectedValue);
                // With the filter off both dates become "0", which CheckBox2_CheckedChanged later
                // treats like an empty box and replaces with today.
                if (connect.datefilter) {
                    connect.fromdate = TextBox2.Text;
                    connect.todate = TextBox3.Text;
                }
                else {
                    connect.fromdate = "0";
                    connect.todate = "0";
                }
                return true;
            }
            else {
                MessageBox.Show("Выберите реальную базу данных для продолжения!", "Предупреждение!", MessageBoxButtons.OK);
                return false;
            }
        }
        private void TextBox2_LostFocus(object sender, EventArgs e)
        {

            // Information.IsDate uses the current culture's date format; refocusing keeps the user
            // in the box until the text parses.
            if (!Information.IsDate(TextBox2.Text)) {
                MessageBox.Show("Введите дату в разрешенном формате (обычно формат даты ДД/ММ/ГГГГ, но можете проверить " +
                                "текущий формат через Панель управления/Язык и региональные стандарты.)", "Предупреждение!");
                TextBox2.Focus();
            }
        }
        private void TextBox3_LostFocus(object sender, EventArgs e)
        {

            if (!Information.IsDate(TextBox3.Text)) {
                MessageBox.Show("Введите дату в разрешенном формате (обычно формат даты ДД/ММ/ГГГГ, но можете проверить " +
                                "текущий формат через Панель управления/Язык и региональные стандарты.)", "Предупреждение!");
                TextBox3.Focus();
            }
        }
        /// <summary>
        /// Turning the filter on fills any empty or "0" date box with today's date, so a valid date
        /// is there before LostFocus checks it.
        /// </summary>
        private void CheckBox2_CheckedChanged(object sender, EventArgs e)
        {
            if (CheckBox2.Checked) {
                TextBox2.Enabled = true;
                TextBox3.Enabled = true;
                if ("" == TextBox2.Text || "0" == TextBox2.Text)
                    TextBox2.Text = Conversions.ToString(DateAndTime.Today);
                if ("" == TextBox3.Text || "0" == TextBox3.Text)
                    TextBox3.Text = Conversions.ToString(DateAndTime.Today);
            }
            else {
                TextBox2.Enabled = false;
                TextBox3.Enabled = false;
            }
        }

        private void options_Closing(object sender, CancelEventArgs e)
        {
            // A cancelled close returns to the dialog; any other answer quits the whole program.
            if (connect.conn.State != ConnectionState.Open) {
                if (MessageBox.Show(
"Программа не сможет работать, пока не выбрана база Poker Tracker. Нажмите ОК, чтобы вернуться и выбрать базу. Нажмите Отмена, чтобы выйти из программы",
"Не выбрана БД!", MessageBoxButtons.OKCancel) == DialogResult.OK) {
                    e.Cancel = true;
                }
                else {
                    // Application.Exit raises Closing again, which must not ask a second time.
                    Closing -= options_Closing;
                    Application.Exit();
                }
            }
        }
        private void Button5_Click(object sender, EventArgs e)
        {
            // The three PostgreSQL values are stored before pgconn is called; if it fails they
            // stay set and the combo box keeps its old list.
            connect.PGname = TextBox4.Text; connect.PGuser = TextBox5.Text; connect.PGpsw = TextBox6.Text;
            if (connect.pgconn()) {
                // A new table is used because Fill would otherwise append these players to rows
                // from the previous source.
                connect.players = new DataTable();
                connect.sql = "SELECT player_id, screen_name||' ('||poker_sites.site_abbrev||')' AS player FROM players, poker_sites WHERE main_site_id=poker_sites.site_id ORDER BY screen_name;";
                connect.myCommand.CommandText = connect.sql;
                connect.pladapter.SelectCommand = connect.myCommand;
                connect.pladapter.Fill(connect.players);

                ComboBox1.DataSource = connect.players;
                ComboBox1.DisplayMember = "player";
                ComboBox1.ValueMember = "player_id";
            }
        }
    }
}
