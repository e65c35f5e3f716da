/*
 * Holds the program's shared settings and its single ODBC connection to a tracker database, either
 * an Access file or a local PostgreSQL database. At startup Main loads the settings from the
 * current user's registry key and then runs the options dialog, which reads and changes these
 * static fields. Both connect paths go through open, which swaps in a new connection only after it
 * opens and rebinds the shared command to it.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;
using Microsoft.Win32;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace Luckymeter
{
    // The settings the options dialog edits and the open tracker database it reads players from.
    static class connect
    {
        internal static RegistryKey regkey;
        internal static string playerID, dbname, fromdate, todate, PGname, PGuser, PGpsw, sql;
        internal static bool usealiases, gametype, notfolded, datefilter, postgre, optchanged;
        internal static DataTable players = new DataTable();
        internal static OdbcConnection conn = new OdbcConnection();
        internal static OdbcCommand myCommand = new OdbcCommand("", conn);
        internal static OdbcDataAdapter pladapter = new OdbcDataAdapter();

        [STAThread]
        static void Main()
        {
            // Runs before the form is built, so options_Load finds the saved values and the opened
            // connection.
            getsettings();
            Application.Run(new options());
        }
        // Reads back what options.Button3_Click saved and reopens the saved database, so that
        // options_Load shows the saved settings and player.
        internal static void getsettings()
        {
            regkey = Registry.CurrentUser.OpenSubKey("Software\\LuckMeter", true);
            // With no saved key every field keeps its default: null strings, false flags and the
            // unopened connection.
            if (regkey == null)
                return;
            dbname = (string)regkey.GetValue("DBname");
            // Conversions.ToBoolean turns a missing value into false.
            usealiases = Conversions.ToBoolean(regkey.GetValue("UseAlias"));
            gametype = Conversions.ToBoolean(regkey.GetValue("GameType"));
            notfolded = Conversions.ToBoolean(regkey.GetValue("NotFolded"));
            datefilter = Conversions.ToBoolean(regkey.GetValue("DateFilter"));
            fromdate = (string)regkey.GetValue("FromDate");
            todate = (string)regkey.GetValue("ToDate");
            playerID = (string)regkey.GetValue("PlayerID");
            PGname = (string)regkey.GetValue("PGname");
            PGuser = (string)regkey.GetValue("PGuser");
            // Undoes Button3_Click's encoding: odd characters are filler, and the i-th real one
            // was shifted by -(-1)^i*(4-i).
            string encoded = (string)regkey.GetValue("PGpsw");
            PGpsw = "";
            // Halving with integer division drops a trailing odd character. For i=1 the character
            // at index 1 loses 3, for i=2 it gains 2, for i=3 it loses 1, for i=4 it is unchanged,
            // and for i=5 it gains 1.
            for (int i = 1; i <= encoded.Length / 2; i++)
                PGpsw += Strings.Chr((int)Math.Round(Strings.Asc(encoded[2 * i - 1]) + Math.Pow(-1, i) * (4 - i)));
            postgre = Conversions.ToBoolean(regkey.GetValue("Postgre"));
            // The saved flag picks which driver to try, and a failure is reported only through
            // open's message box.
            if (postgre)
                pgconn();
            else
                dbconn();
        }
        internal static bool dbconn()
        {
            return open("Driver={Microsoft Access Driver (*.mdb)};DBQ=" + dbname, false);
        }
        internal static bool pgconn()
        {
            return open("Driver={PostgreSQL Unicode};Server=localhost;Database=" + PGname + ";Uid=" + PGuser + ";Pwd=" + PGpsw, true);
        }
        // A connection that fails to open leaves the one before it in use.
        static bool open(string connstring, bool pg)
        {
            OdbcConnection newconn = new OdbcConnection(connstring);
            try {
                newconn.Open();
            }
            catch (Exception ex) {
                newconn.Dispose();
                MessageBox.Show("Не удалось открыть базу данных:\n" + ex.Message, "Ошибка!");
                return false;
            }
            conn.Close();
            conn = newconn;
            // The command was created with the first connection object, so reassigning conn alone
            // would leave it bound to the closed one.
            myCommand.Connection = conn;
            // Set only on success, so postgre matches the backend of the connection actually in
            // use.
            postgre = pg;
            return true;
        }
    }
}
