// Stand-in for the site's SQL Server: rewrites the app's T-SQL for SQLite, and types each result
// column as SQL Server would, from the columns declared in site.sql.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStub
{
    public enum SqlType { Int, BigInt, Float, NVarChar, DateTime }

    public sealed class SqlTranslator
    {
        public const string DateFormat = "yyyy-MM-dd HH:mm:ss.fff";
        readonly Dictionary<string, SqlType> columns = new Dictionary<string, SqlType>(StringComparer.OrdinalIgnoreCase);
        readonly Regex dateLiteral;

        public SqlTranslator(SqliteConnection db)
        {
            var tables = new List<string>();
            using (var cmd = db.CreateCommand())
            {
                cmd.CommandText = "SELECT name FROM sqlite_master WHERE type='table'";
                using var reader = cmd.ExecuteReader();
                while (reader.Read()) tables.Add(reader.GetString(0));
            }
            foreach (var table in tables)
            {
                using var cmd = db.CreateCommand();
                cmd.CommandText = "PRAGMA table_info(\"" + table + "\")";
                using var reader = cmd.ExecuteReader();
                while (reader.Read()) columns[reader.GetString(1)] = FromDeclared(reader.GetString(2));
            }
            var dateColumns = columns.Where(c => c.Value == SqlType.DateTime).Select(c => Regex.Escape(c.Key));
            dateLiteral = new Regex(@"\b(" + string.Join("|", dateColumns) + @")(\s*(?:<=|>=|<>|!=|=|<|>)\s*)'([^']*)'", RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// Any declared type not starting with bigint, int, date, float or real, bit and decimal
        /// among them, is reported as nvarchar, whereas SQL Server reports the column's own type.
        /// </summary>
        static SqlType FromDeclared(string declared)
        {
            string d = declared.ToLowerInvariant();
            if (d.StartsWith("bigint")) return SqlType.BigInt;
            if (d.StartsWith("int")) return SqlType.Int;
            if (d.StartsWith("date")) return SqlType.DateTime;
            if (d.StartsWith("float") || d.StartsWith("real")) return SqlType.Float;
            return SqlType.NVarChar;
        }

        /// <summary>The T-SQL forms the app uses, as SQLite takes them.</summary>
        public string Rewrite(string tsql)
        {
            string sql = Regex.Replace(tsql, @"\bdbo\.", "", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\bISNULL\s*\(", "IFNULL(", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\bCONVERT\s*\(\s*DateTime2?\s*,\s*([^,()]+?)\s*,\s*\d+\s*\)", "$1", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\bCAST\s*\(\s*([^()]+?)\s+AS\s+DATE\s*\)", "date($1)", RegexOptions.IgnoreCase);
            sql = dateLiteral.Replace(sql, m => m.Groups[1].Value + m.Groups[2].Value + "'" + IsoDate(m.Groups[3].Value) + "'");
            var top = Regex.Match(sql, @"^\s*SELECT\s+TOP\s+(\d+)\s+", RegexOptions.IgnoreCase);
            if (top.Success)
            {
                sql = "SELECT " + sql.Substring(top.Length).TrimEnd().TrimEnd(';') + " LIMIT " + top.Groups[1].Value;
            }
            return sql;
        }

        static string IsoDate(string literal)
        {
            if (DateTime.TryParse(literal, CultureInfo.CurrentCulture, DateTimeStyles.None, out var dt)
                || DateTime.TryParse(literal, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
            {
                return dt.ToString(DateFormat, CultureInfo.InvariantCulture);
            }
            return literal;
        }

        /// <summary>
        /// The type of a result column from its SQLite name (a column, or the expression's text):
        /// COUNT is int, a function such as ISNULL or MAX takes its first column's type, else the value's.
        /// </summary>
        public SqlType TypeOf(string name, object firstValue)
        {
            if (Regex.IsMatch(name, @"^\s*COUNT\s*\(", RegexOptions.IgnoreCase)) return SqlType.Int;
            // The type comes from the first identifier in the name that matches a declared column
            // of any table, and a column name shared by two tables keeps the type read last; SQL
            // Server instead types each expression from its own operands and functions.
            foreach (Match id in Regex.Matches(name, @"[A-Za-z_][A-Za-z0-9_]*"))
            {
                if (columns.TryGetValue(id.Value, out var type)) return type;
            }
            return firstValue switch
            {
                long l when l >= int.MinValue && l <= int.MaxValue => SqlType.Int,
                long => SqlType.BigInt,
                double => SqlType.Float,
                _ => SqlType.NVarChar,
            };
        }

        /// <summary>A parameter's value as it is stored: datetimes as sortable text.</summary>
        public static object ToSqlite(object value)
        {
            return value switch
            {
                null => DBNull.Value,
                DateTime dt => dt.ToString(DateFormat, CultureInfo.InvariantCulture),
                bool b => b ? 1 : 0,
                _ => value,
            };
        }
    }
}
