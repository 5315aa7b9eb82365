// Stand-in for SQL Server: T-SQL text handling. Splits scripts on GO and batches into statements,
// and rewrites the T-SQL forms the program sends into what SQLite runs.
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerStandIn
{
    public class Token
    {
        public string Text;
        public int Start, End;
        public bool IsWord, IsString;
        public string Word => IsWord ? Text.Trim('[', ']', '"') : Text;
        public string Upper => Word.ToUpperInvariant();
    }

    public static class Sql
    {
        public static IEnumerable<string> SplitGo(string script)
        {
            return Regex.Split(script, @"^\s*GO\s*;?\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase).Where(b => b.Trim().Length > 0);
        }

        /// <summary>Words, literals and punctuation; comments and white space are passed over.</summary>
        public static List<Token> Tokens(string sql)
        {
            List<Token> tokens = new List<Token>();
            int i = 0;
            while (i < sql.Length)
            {
                char c = sql[i];
                int start = i;
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '-' && i + 1 < sql.Length && sql[i + 1] == '-') { while (i < sql.Length && sql[i] != '\n') i++; continue; }
                if (c == '/' && i + 1 < sql.Length && sql[i + 1] == '*') { int e = sql.IndexOf("*/", i + 2); i = e < 0 ? sql.Length : e + 2; continue; }
                Token t = new Token { Start = start };
                if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < sql.Length && sql[i + 1] == '\''))
                {
                    if (c != '\'') i++;
                    i++;
                    while (i < sql.Length) { if (sql[i] == '\'') { if (i + 1 < sql.Length && sql[i + 1] == '\'') i += 2; else break; } else i++; }
                    i++;
                    t.IsString = true;
                }
                else if (c == '[') { int e = sql.IndexOf(']', i); i = e < 0 ? sql.Length : e + 1; t.IsWord = true; }
                else if (c == '"') { int e = sql.IndexOf('"', i + 1); i = e < 0 ? sql.Length : e + 1; t.IsWord = true; }
                else if (char.IsLetterOrDigit(c) || c == '_' || c == '#' || c == '@')
                {
                    while (i < sql.Length && (char.IsLetterOrDigit(sql[i]) || sql[i] == '_' || sql[i] == '#' || sql[i] == '@' || sql[i] == '$')) i++;
                    t.IsWord = true;
                }
                else i++;
                t.End = Math.Min(i, sql.Length);
                t.Text = sql.Substring(start, t.End - start);
                tokens.Add(t);
            }
            return tokens;
        }

        public static string Literal(Token t)
        {
            string s = t.Text;
            if (s.StartsWith("N") || s.StartsWith("n")) s = s.Substring(1);
            return s.Substring(1, s.Length - 2).Replace("''", "'");
        }

        static readonly HashSet<string> Starters = new HashSet<string> { "CREATE", "INSERT", "UPDATE", "DELETE", "DROP", "EXEC", "EXECUTE", "ALTER", "USE", "DECLARE", "SELECT", "SET", "TRUNCATE" };

        /// <summary>
        /// Splits a batch where a new statement starts. CREATE VIEW and CREATE PROCEDURE take the rest
        /// of the batch, as T-SQL requires them to stand alone.
        /// </summary>
        public static List<string> Statements(string batch)
        {
            List<Token> tokens = Tokens(batch);
            List<string> result = new List<string>();
            int depth = 0, start = -1;
            string kind = null;
            bool insertHasSelect = false;
            for (int i = 0; i < tokens.Count; i++)
            {
                Token t = tokens[i];
                if (t.Text == "(") depth++;
                if (t.Text == ")") depth--;
                if (t.Text == ";" && depth == 0) { if (start >= 0) result.Add(batch.Substring(start, t.Start - start)); start = -1; kind = null; continue; }
                bool begins = false;
                if (t.IsWord && depth == 0 && Starters.Contains(t.Upper) && !t.Text.StartsWith("["))
                {
                    string prev = i > 0 ? tokens[i - 1].Upper : "";
                    begins = start < 0;
                    if (!begins && kind != null)
                    {
                        if (t.Upper == "SELECT") begins = !(kind == "INSERT" && !insertHasSelect) && prev != "UNION" && prev != "ALL" && prev != "EXCEPT" && prev != "INTERSECT" && prev != "(";
                        else if (t.Upper == "SET") begins = kind != "UPDATE" && kind != "ALTER";
                        else if (t.Upper == "EXEC" || t.Upper == "EXECUTE") begins = kind != "INSERT";
                        else begins = true;
                        if (t.Upper == "SELECT" && kind == "INSERT" && !insertHasSelect) insertHasSelect = true;
                    }
                }
                if (!begins) { if (start < 0) start = t.Start; continue; }
                if (start >= 0) result.Add(batch.Substring(start, t.Start - start));
                start = t.Start;
                kind = t.Upper;
                insertHasSelect = false;
                if (kind == "CREATE" || kind == "ALTER")
                {
                    string next = i + 1 < tokens.Count ? tokens[i + 1].Upper : "";
                    if (next == "OR") next = i + 3 < tokens.Count ? tokens[i + 3].Upper : "";
                    if (next == "VIEW" || next == "PROC" || next == "PROCEDURE" || next == "FUNCTION" || next == "TRIGGER") { result.Add(batch.Substring(start)); return result; }
                }
            }
            if (start >= 0) result.Add(batch.Substring(start));
            return result.Where(s => s.Trim().Length > 0).ToList();
        }

        /// <summary>Rewrites the T-SQL forms of a statement into SQLite's, leaving literals alone.</summary>
        public static string ToSqlite(string sql, Session session)
        {
            // The second argument, the referenced class, is ignored, and only
            // referencing_entity_name and is_caller_dependent come back, of the several columns
            // SQL Server's function returns.
            sql = Regex.Replace(sql, @"sys\.dm_sql_referencing_entities\s*\(\s*N?'((?:[^']|'')*)'\s*,\s*N?'[^']*'\s*\)",
                "(SELECT o.name AS referencing_entity_name, d.is_caller_dependent FROM sys.sql_expression_dependencies d INNER JOIN sys.objects o ON o.object_id = d.referencing_id WHERE d.referenced_id = OBJECT_ID('$1'))", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"CROSS\s+APPLY\s+sys\.dm_exec_sql_text\s*\(([^)]*)\)\s*(?:AS\s+)?(\w+)", "INNER JOIN sys.dm_exec_sql_text $2 ON $2.sql_handle = $1", RegexOptions.IgnoreCase);
            StringBuilder sb = new StringBuilder();
            int last = 0;
            List<Token> tokens = Tokens(sql);
            for (int i = 0; i < tokens.Count; i++)
            {
                Token t = tokens[i];
                string text = t.Text;
                // Literals only lose their N prefix. A temp table name gains the session's spid,
                // so #t of session 52 becomes "#t_52" in the main store, where SQL Server keeps it
                // in tempdb. A dbo. prefix is dropped, so every schema-qualified name here
                // resolves by name alone.
                if (t.IsString) text = text.StartsWith("'") ? text : text.Substring(1);
                else if (t.IsWord && t.Word.StartsWith("#")) text = "\"" + TempName(t.Word, session) + "\"";
                else if (t.IsWord && t.Upper == "DBO" && i + 1 < tokens.Count && tokens[i + 1].Text == ".") { sb.Append(sql, last, t.Start - last); last = tokens[i + 1].End; i++; continue; }
                else if (t.IsWord && t.Upper == "ISNULL") text = "ifnull";
                else if (t.Text == "(" && i + 2 < tokens.Count && tokens[i + 1].Upper == "MAX" && tokens[i + 2].Text == ")" && i > 0 && tokens[i - 1].Upper.Contains("CHAR"))
                {
                    sb.Append(sql, last, t.Start - last); last = tokens[i + 2].End; i += 2; continue;
                }
                else if (t.Text == "+" && ((i > 0 && tokens[i - 1].IsString) || (i + 1 < tokens.Count && tokens[i + 1].IsString))) text = "||";
                else if (t.IsWord && t.Upper == "TABLE" && i > 0 && tokens[i - 1].Upper == "CREATE" && i + 1 < tokens.Count && tokens[i + 1].Word.StartsWith("#")) text = "TEMP TABLE";
                sb.Append(sql, last, t.Start - last).Append(text);
                last = t.End;
            }
            sb.Append(sql, last, sql.Length - last);
            sql = sb.ToString();
            // UPDATE t SET .. FROM a JOIN b ON .. INNER JOIN t alias ON cond: SQLite names the target once.
            Match m = Regex.Match(sql, @"^\s*UPDATE\s+(\S+)\s+SET\s+(.*?)\s+FROM\s+(.*)\s+INNER\s+JOIN\s+(\S+)\s+(\w+)\s+ON\s+(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (m.Success && m.Groups[1].Value == m.Groups[4].Value)
            {
                string target = m.Groups[1].Value;
                string cond = Regex.Replace(m.Groups[6].Value, @"\b" + m.Groups[5].Value + @"\.", target + ".", RegexOptions.IgnoreCase);
                sql = "UPDATE " + target + " SET " + m.Groups[2].Value + " FROM " + m.Groups[3].Value + " WHERE " + cond;
            }
            return sql;
        }

        public static string TempName(string name, Session session) => name + "_" + session.Spid;
    }
}
