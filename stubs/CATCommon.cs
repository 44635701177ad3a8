// Stand-in for the maker's data library ITCAT.CATCommon, which cannot be had. It carries only the
// members that velleTo calls. Every statement goes to MariaDB through MySqlConnector; the T-SQL
// forms that velleTo sends and MariaDB rejects are rewritten to their MariaDB equal in DbMgr.Rewrite.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using MySqlConnector;

namespace ITCAT.CATCommon
{
    public enum enumDBProviderType
    {
        MySql = 0,
        MySqlProvider = 0,
        SQLServer = 1
    }

    public enum NumberBases
    {
        Binary = 2,
        Decimal = 10,
        Hex = 16
    }

    public class CATException : Exception
    {
        public CATException(string message) : base(message)
        {
        }
    }

    public static class ErrorMgr
    {
        public static void Handle(Exception ex)
        {
            Console.Error.WriteLine(ex);
        }
    }

    public static class CATConvert
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        public static decimal ToDecimal(object value)
        {
            if (value == null || value is DBNull) return 0;
            if (value is string s)
            {
                decimal d;
                return decimal.TryParse(s.Trim(), NumberStyles.Any, Inv, out d) ? d : 0;
            }
            try { return Convert.ToDecimal(value, Inv); } catch { return 0; }
        }

        public static int ToInt(object value)
        {
            if (value is string s)
            {
                int i;
                if (int.TryParse(s.Trim(), NumberStyles.Integer, Inv, out i)) return i;
            }
            try { return (int)ToDecimal(value); } catch { return 0; }
        }

        public static bool ToBool(object value)
        {
            if (value == null || value is DBNull) return false;
            if (value is bool b) return b;
            string s = value.ToString().Trim();
            return s == "Y" || s == "y" || s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase);
        }

        public static DateTime ToDateTime(object value)
        {
            if (value is DateTime dt) return dt;
            DateTime parsed;
            if (value != null && !(value is DBNull) && DateTime.TryParse(value.ToString(), out parsed)) return parsed;
            return DateTime.MinValue;
        }

        public static string ToString(object value)
        {
            if (value == null || value is DBNull) return "";
            return Convert.ToString(value, Inv);
        }
    }

    public static class BaseConverter
    {
        public static string Convert(NumberBases from, NumberBases to, string value)
        {
            long number = System.Convert.ToInt64(value.Trim(), (int)from);
            return System.Convert.ToString(number, (int)to).ToUpperInvariant();
        }
    }

    /// <summary>Settings of one application, kept under the current user's Software key.</summary>
    public static class RegistryMgr
    {
        public static string GetRegistry(string appName, string key)
        {
            using (RegistryKey rk = Registry.CurrentUser.OpenSubKey("Software\\" + appName))
            {
                return rk == null ? "" : Convert.ToString(rk.GetValue(key, ""));
            }
        }

        public static void SetRegistry(string appName, string key, string value)
        {
            using (RegistryKey rk = Registry.CurrentUser.CreateSubKey("Software\\" + appName))
            {
                rk.SetValue(key, value);
            }
        }
    }

    /// <summary>One connection to the database, opened on first use.</summary>
    public class Connection : IDisposable
    {
        private readonly MySqlConnection _conn;

        public Connection()
        {
            _conn = new MySqlConnection(DbMgr.ConnectionString);
        }

        /// <summary>The statement, with its values bound to @p0, @p1 and on.</summary>
        private MySqlCommand Command(string sql, object[] values)
        {
            if (_conn.State != ConnectionState.Open) _conn.Open();
            MySqlCommand cmd = new MySqlCommand(DbMgr.Rewrite(sql), _conn);
            for (int i = 0; i < values.Length; i++)
                cmd.Parameters.AddWithValue("@p" + i, values[i]);
            return cmd;
        }

        public DataTable exeQuery(string sql, params object[] values)
        {
            DataTable dt = new DataTable();
            using (MySqlDataAdapter da = new MySqlDataAdapter(Command(sql, values)))
            {
                da.Fill(dt);
            }
            return dt;
        }

        public int exeNonQuery(string sql, params object[] values)
        {
            using (MySqlCommand cmd = Command(sql, values))
            {
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>Runs an INSERT and gives the id of the row it made.</summary>
        public int exeInsertQuery(string sql)
        {
            using (MySqlCommand cmd = Command(sql, new object[0]))
            {
                cmd.ExecuteNonQuery();
                return (int)cmd.LastInsertedId;
            }
        }

        public void Dispose()
        {
            _conn.Dispose();
        }
    }

    public static class DbMgr
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        public static enumDBProviderType DBProvider;
        public static string ServerName;
        public static string Database;
        public static string UserName;
        public static string Password;
        public static string ConnectionString;

        public static string CreateConnectionString()
        {
            return "Server=" + ServerName + ";Database=" + Database + ";User ID=" + UserName + ";Password=" + Password +
                ";SslMode=None;ConvertZeroDateTime=True";
        }

        public static bool TestConnection()
        {
            try
            {
                using (MySqlConnection conn = new MySqlConnection(ConnectionString))
                {
                    conn.Open();
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static DataTable exeQuery(string sql, params object[] values)
        {
            using (Connection c = new Connection()) return c.exeQuery(sql, values);
        }

        public static int exeNonQuery(string sql, params object[] values)
        {
            using (Connection c = new Connection()) return c.exeNonQuery(sql, values);
        }

        public static int exeInsertQuery(string sql)
        {
            using (Connection c = new Connection()) return c.exeInsertQuery(sql);
        }

        public static string formatDbString(string value)
        {
            if (value == null) return "NULL";
            return "'" + value.Replace("\\", "\\\\").Replace("'", "''") + "'";
        }

        public static string formatDbPatialSearchString(string value)
        {
            return " LIKE " + formatDbString("%" + value + "%");
        }

        public static string formatDbDecimal(decimal value)
        {
            return value.ToString(Inv);
        }

        public static string formatDbDateTime(DateTime value)
        {
            return "'" + value.ToString("yyyy-MM-dd HH:mm:ss", Inv) + "'";
        }

        public static string formatDbDate(DateTime value)
        {
            return "'" + value.ToString("yyyy-MM-dd", Inv) + "'";
        }

        public static string formatDbBool(bool value)
        {
            return value ? "'Y'" : "'N'";
        }

        public static string formatDbGetDate()
        {
            return "NOW()";
        }

        public static int convertInt(object value)
        {
            return CATConvert.ToInt(value);
        }

        public static decimal convertDecimal(object value)
        {
            return CATConvert.ToDecimal(value);
        }

        public static double convertDouble(object value)
        {
            return (double)CATConvert.ToDecimal(value);
        }

        // T-SQL forms that velleTo sends, each with its MariaDB equal.
        static readonly Regex IfExists = new Regex(
            @"^\s*IF\s*\(\s*EXISTS\s*\((.*?)\)\s*\)\s*BEGIN(.*?)\bEND\s+ELSE\s+BEGIN(.*)\bEND\s*$",
            RegexOptions.IgnoreCase | RegexOptions.Singleline);
        static readonly Regex OnPrimary = new Regex(@"\s*\bON\s*\[PRIMARY\]", RegexOptions.IgnoreCase);
        static readonly Regex IndexOptions = new Regex(
            @"\bNONCLUSTERED\s+|\bINCLUDE\s*\([^)]*\)|\bWITH\s*\(\s*PAD_INDEX[^)]*\)", RegexOptions.IgnoreCase);
        static readonly Regex Bracketed = new Regex(@"\[(\w+)\]");
        static readonly Regex Top = new Regex(@"^\s*SELECT\s+TOP\s*\(\s*(\d+)\s*\)(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        static readonly Regex Weekday = new Regex(@"\bDATENAME\s*\(\s*weekday\s*,", RegexOptions.IgnoreCase);
        static readonly Regex DateText = new Regex(@"\bCONVERT\s*\(\s*varchar\s*\(\s*\d+\s*\)\s*,\s*([\w.]+)\s*,\s*20\s*\)", RegexOptions.IgnoreCase);
        static readonly Regex ToDateTime = new Regex(@"\bCONVERT\s*\(\s*datetime\s*,\s*([\w.]+)\s*\)", RegexOptions.IgnoreCase);
        static readonly Regex Pivot = new Regex(
            @"\(\s*(SELECT\s+(.*?)\s+FROM\s.*?)\)\s*(\w+)\s+PIVOT\s*\(\s*(\w+)\s*\(\s*(\w+)\s*\)\s+FOR\s+(\w+)\s+IN\s*\(([^)]*)\)\s*\)\s*(\w+)",
            RegexOptions.IgnoreCase | RegexOptions.Singleline);
        static readonly Regex TimeOfDay = new Regex(@"\bCONVERT\s*\(\s*\[char\]\s*,\s*([\w.]+)\s*,\s*108\s*\)", RegexOptions.IgnoreCase);
        static readonly Regex LoopTable = new Regex(@"(?<!`)\bloop\b(?!`)", RegexOptions.IgnoreCase);
        static readonly Regex SchemaTables = new Regex(@"\bINFORMATION_SCHEMA\.TABLES\s+WHERE\s", RegexOptions.IgnoreCase);
        static readonly Regex Quoted = new Regex(@"('(?:[^'\\]|''|\\.)*')");

        /// <summary>
        /// (source) s PIVOT (AGG(value) FOR name IN (a, b)) p becomes a grouped select over the
        /// source's other columns with one AGG(CASE WHEN name = 'a' THEN value END) per listed name.
        /// </summary>
        private static string PivotAsGroupBy(Match m)
        {
            string value = m.Groups[5].Value, name = m.Groups[6].Value;
            List<string> others = new List<string>();
            int depth = 0, start = 0;
            string list = m.Groups[2].Value + ",";
            for (int i = 0; i < list.Length; i++)
            {
                if (list[i] == '(') depth++;
                else if (list[i] == ')') depth--;
                else if (list[i] == ',' && depth == 0)
                {
                    string column = Regex.Match(list.Substring(start, i - start), @"(\w+)\W*$").Groups[1].Value;
                    if (!column.Equals(value, StringComparison.OrdinalIgnoreCase) && !column.Equals(name, StringComparison.OrdinalIgnoreCase))
                        others.Add(column);
                    start = i + 1;
                }
            }
            StringBuilder select = new StringBuilder("(SELECT " + string.Join(", ", others));
            foreach (string item in m.Groups[7].Value.Split(','))
            {
                string column = item.Trim().Trim('`');
                select.Append(", " + m.Groups[4].Value + "(CASE WHEN " + name + " = '" + column + "' THEN " + value + " END) AS `" + column + "`");
            }
            select.Append(" FROM (" + m.Groups[1].Value + ") " + m.Groups[3].Value + " GROUP BY " + string.Join(", ", others) + ") " + m.Groups[8].Value);
            return select.ToString();
        }

        /// <summary>Rewrites the SQL Server forms in a statement to MariaDB's.</summary>
        public static string Rewrite(string sql)
        {
            string[] parts = Quoted.Split(sql);
            for (int i = 0; i < parts.Length; i += 2)
            {
                string p = OnPrimary.Replace(parts[i], "");
                p = IndexOptions.Replace(p, "");
                p = Weekday.Replace(p, "DAYNAME(");
                p = TimeOfDay.Replace(p, "DATE_FORMAT($1, '%H:%i:%s')");
                p = DateText.Replace(p, "DATE_FORMAT($1, '%Y-%m-%d %H:%i:%s')");
                p = ToDateTime.Replace(p, "CAST($1 AS datetime)");
                p = Bracketed.Replace(p, "`$1`");
                // SQL Server's view holds the current database's tables only.
                p = SchemaTables.Replace(p, "$0TABLE_SCHEMA = DATABASE() AND ");
                parts[i] = LoopTable.Replace(p, "`loop`");
            }
            sql = Top.Replace(string.Concat(parts), "SELECT $2 LIMIT $1");
            sql = Pivot.Replace(sql, PivotAsGroupBy);
            return IfExists.Replace(sql, "BEGIN NOT ATOMIC IF EXISTS($1) THEN $2; ELSE $3; END IF; END");
        }
    }
}
