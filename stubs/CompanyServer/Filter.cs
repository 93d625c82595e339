/*
 * Part of the CompanyServer stand-in: the client sends paging filters as SQL fragments
 * ("Field='v' AND (A LIKE '%x%' OR B IN ('1','2')) ORDER BY CallTime DESC"). This evaluates such a
 * fragment against model objects by property name, and pages the result.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using WeldeRio.Utility.Model;

namespace CompanyServer
{
    public class Filter
    {
        static readonly Regex TokenRx = new Regex(@"\s*('(?:[^']|'')*'|>=|<=|<>|!=|[=<>(),]|[\w\.]+)", RegexOptions.Compiled);
        readonly List<string> toks = new List<string>();
        int pos;
        string orderBy;
        bool desc;

        public Filter(string sql)
        {
            sql = sql ?? "";
            // Only the first ORDER BY column is used, and a name that is not a property leaves the
            // order as it is, whereas SQL sorts by every listed column and rejects an unknown one.
            var m = Regex.Match(sql, @"\border\s+by\s+(\w+)(\s+(asc|desc))?", RegexOptions.IgnoreCase);
            if (m.Success) { orderBy = m.Groups[1].Value; desc = m.Groups[3].Value.Equals("desc", StringComparison.OrdinalIgnoreCase); sql = sql.Substring(0, m.Index); }
            foreach (Match t in TokenRx.Matches(sql)) toks.Add(t.Groups[1].Value);
        }

        public List<T> Apply<T>(IEnumerable<T> items)
        {
            var list = items.Where(i => { pos = 0; return toks.Count == 0 || Or(i); }).ToList();
            if (orderBy != null && typeof(T).GetProperty(orderBy) != null)
            {
                var p = typeof(T).GetProperty(orderBy);
                list = (desc ? list.OrderByDescending(i => p.GetValue(i, null)) : list.OrderBy(i => p.GetValue(i, null))).ToList();
            }
            return list;
        }

        /// <summary>Pages a filtered list into the client's PagingResult (PageIndex from 1; 0 counts as 1).</summary>
        public static PagingResult Page<T>(IEnumerable<T> items, int pageIndex, int pageSize)
        {
            var list = items.ToList();
            if (pageSize <= 0) pageSize = 20;
            if (pageIndex <= 0) pageIndex = 1;
            return new PagingResult
            {
                Content = Wire.Enc(list.Skip((pageIndex - 1) * pageSize).Take(pageSize).ToList()),
                TotalCount = list.Count,
                PageTotal = (list.Count + pageSize - 1) / pageSize
            };
        }

        string Peek { get { return pos < toks.Count ? toks[pos] : ""; } }
        string Next() { return pos < toks.Count ? toks[pos++] : ""; }

        bool Or(object o)
        {
            bool v = And(o);
            while (Peek.Equals("OR", StringComparison.OrdinalIgnoreCase)) { Next(); v = And(o) | v; }
            return v;
        }

        bool And(object o)
        {
            bool v = Factor(o);
            while (Peek.Equals("AND", StringComparison.OrdinalIgnoreCase)) { Next(); v = Factor(o) & v; }
            return v;
        }

        bool Factor(object o)
        {
            if (Peek == "(") { Next(); bool v = Or(o); if (Peek == ")") Next(); return v; }
            string field = Next();
            string op = Next().ToUpperInvariant();
            if (op == "NOT") op = "NOT " + Next().ToUpperInvariant();
            var values = new List<string>();
            if (op.EndsWith("IN"))
            {
                if (Peek == "(") Next();
                while (pos < toks.Count && Peek != ")") { string t = Next(); if (t != ",") values.Add(Literal(t)); }
                Next();
            }
            else values.Add(Literal(Next()));
            var prop = o.GetType().GetProperty(field);
            // An unknown field makes its condition true here; SQL would reject the unknown column.
            if (prop == null) return true;
            object raw = prop.GetValue(o, null);
            // A null property reads as an empty string, so Field='' matches it, unlike SQL, where
            // any comparison with NULL is not true.
            string actual = raw is Enum ? raw.ToString() : Convert.ToString(raw, CultureInfo.InvariantCulture) ?? "";
            switch (op)
            {
                case "=": return Eq(raw, actual, values[0]);
                case "<>": case "!=": return !Eq(raw, actual, values[0]);
                case "IN": return values.Any(v => Eq(raw, actual, v));
                case "NOT IN": return !values.Any(v => Eq(raw, actual, v));
                case "LIKE": return Regex.IsMatch(actual, "^" + Regex.Escape(values[0]).Replace("%", ".*").Replace("_", ".") + "$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                default: int c = Cmp(raw, actual, values[0]); return op == ">" ? c > 0 : op == "<" ? c < 0 : op == ">=" ? c >= 0 : op == "<=" ? c <= 0 : true;
            }
        }

        static string Literal(string t)
        {
            return t.StartsWith("'") && t.EndsWith("'") && t.Length >= 2 ? t.Substring(1, t.Length - 2).Replace("''", "'") : t;
        }

        static bool Eq(object raw, string actual, string v)
        {
            if (raw is Enum) return actual.Equals(v, StringComparison.OrdinalIgnoreCase) || Convert.ToInt64(raw).ToString() == v;
            if (raw is bool) return (bool)raw == (v == "1" || v.Equals("true", StringComparison.OrdinalIgnoreCase));
            return actual.Equals(v, StringComparison.OrdinalIgnoreCase);
        }

        static int Cmp(object raw, string actual, string v)
        {
            if (raw is DateTime)
            {
                DateTime d;
                string[] formats = { "yyyy-MM-dd HH-mm-ss", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd", "yyyy/MM/dd HH:mm:ss", "yyyyMMdd" };
                if (DateTime.TryParseExact(v, formats, CultureInfo.InvariantCulture, DateTimeStyles.None, out d)) return ((DateTime)raw).CompareTo(d);
            }
            double a, b;
            if (double.TryParse(actual, NumberStyles.Any, CultureInfo.InvariantCulture, out a) && double.TryParse(v, NumberStyles.Any, CultureInfo.InvariantCulture, out b)) return a.CompareTo(b);
            return string.Compare(actual, v, StringComparison.OrdinalIgnoreCase);
        }
    }
}
