// Central ERP server stand-in: rewrites the T-SQL the program sends into SQLite's dialect.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    public static class TSql
    {
        const RegexOptions Options = RegexOptions.IgnoreCase;

        /// <summary>Splits a batch into statements at semicolons outside string literals.</summary>
        public static List<string> Split(string batch)
        {
            var result = new List<string>();
            var current = new StringBuilder();
            bool quoted = false;
            foreach (char c in batch)
            {
                if (c == '\'')
                    quoted = !quoted;
                if (c == ';' && !quoted)
                {
                    Add(result, current.ToString());
                    current.Clear();
                }
                else
                    current.Append(c);
            }
            Add(result, current.ToString());
            return result;
        }

        static void Add(List<string> list, string statement)
        {
            if (statement.Trim().Length > 0)
                list.Add(statement.Trim());
        }

        public static string ToSqlite(string sql)
        {
            sql = Regex.Replace(sql, @"\bWITH\s*\(\s*NOLOCK\s*\)", "", Options);
            sql = Regex.Replace(sql, @"\bISNULL\s*\(", "IFNULL(", Options);
            // LEFT is a join keyword in SQLite, so T-SQL's LEFT() goes to a function of its own.
            sql = Regex.Replace(sql, @"\bLEFT\s*\(", "TSQL_LEFT(", Options);
            sql = Regex.Replace(sql, @"\bSCOPE_IDENTITY\s*\(\s*\)", "last_insert_rowid()", Options);
            sql = Regex.Replace(sql, @"\bint\s+IDENTITY\s*(\(\s*\d+\s*,\s*\d+\s*\))?\s+PRIMARY\s+KEY", "INTEGER PRIMARY KEY AUTOINCREMENT", Options);
            // Text comparisons are case-insensitive on the ERP's collation.
            sql = Regex.Replace(sql, @"\bn?varchar\s*\(\s*(\d+|max)\s*\)", "$0 COLLATE NOCASE", Options);
            sql = Top(sql);
            return ConvertDecimal(sql);
        }

        // SELECT TOP n ... becomes SELECT ... LIMIT n at the end of that (sub)query.
        static string Top(string sql)
        {
            Match m;
            while ((m = Regex.Match(sql, @"\bSELECT\s+TOP\s+(\d+)\s+", Options)).Success)
            {
                int end = Close(sql, m.Index + m.Length);
                sql = sql.Substring(0, end) + " LIMIT " + m.Groups[1].Value + sql.Substring(end);
                sql = sql.Substring(0, m.Index) + "SELECT " + sql.Substring(m.Index + m.Length);
            }
            return sql;
        }

        // CONVERT(DECIMAL(p,s), x) becomes ROUND(x, s).
        static string ConvertDecimal(string sql)
        {
            Match m;
            while ((m = Regex.Match(sql, @"\bCONVERT\s*\(\s*DECIMAL\s*\(\s*\d+\s*,\s*(\d+)\s*\)\s*,", Options)).Success)
            {
                int end = Close(sql, m.Index + m.Length);
                sql = sql.Substring(0, end) + ", " + m.Groups[1].Value + sql.Substring(end);
                sql = sql.Substring(0, m.Index) + "ROUND(" + sql.Substring(m.Index + m.Length);
            }
            return sql;
        }

        // Position of the parenthesis that closes the level open at start, or the end of the text.
        static int Close(string sql, int start)
        {
            int depth = 0;
            bool quoted = false;
            for (int i = start; i < sql.Length; i++)
            {
                char c = sql[i];
                if (c == '\'') quoted = !quoted;
                if (quoted) continue;
                if (c == '(') depth++;
                if (c == ')' && depth-- == 0) return i;
            }
            return sql.Length;
        }

        /// <summary>Dates are stored as text that sorts and compares like the dates themselves.</summary>
        public static string DateText(DateTime value)
        {
            return value.ToString(value.Millisecond == 0 ? "yyyy-MM-dd HH:mm:ss" : "yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
        }
    }

    // LOWER with the ERP's Turkish collation: 'İ' lowers to 'i' and 'I' to 'ı'.
    [SqliteFunction(Name = "LOWER", Arguments = 1, FuncType = FunctionType.Scalar)]
    public class LowerFunction : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            return args[0] is string ? ((string)args[0]).ToLower(new CultureInfo("tr-TR")) : args[0];
        }
    }

    [SqliteFunction(Name = "TSQL_LEFT", Arguments = 2, FuncType = FunctionType.Scalar)]
    public class LeftFunction : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            if (args[0] == null || args[0] is DBNull)
                return args[0];
            string text = Convert.ToString(args[0], CultureInfo.InvariantCulture);
            int length = Convert.ToInt32(args[1]);
            return text.Length <= length ? text : text.Substring(0, length);
        }
    }
}
