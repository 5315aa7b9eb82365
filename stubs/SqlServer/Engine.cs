// Stand-in for SQL Server: runs batches. Table data and queries go to SQLite (one file per
// database); DDL, the system procedures and the catalog views are worked out here from what the
// stand-in holds, so every answer comes from its own state.
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    public enum SqlType { NVarChar, Int, BigInt, Bit, Float, DateTime }

    public class Column
    {
        public string Name;
        public SqlType Type;
        public bool Long;
        public Column(string name, SqlType type) { Name = name; Type = type; }
    }

    public class ResultSet
    {
        public List<Column> Columns = new List<Column>();
        public List<object[]> Rows = new List<object[]>();

        /// <summary>Columns given as "name type" pairs, type one of nvarchar, int, bigint, bit, float, datetime.</summary>
        public static ResultSet Of(string columns, IEnumerable<object[]> rows)
        {
            ResultSet rs = new ResultSet();
            foreach (string c in columns.Split(','))
            {
                string[] parts = c.Trim().Split(' ');
                rs.Columns.Add(new Column(parts[0], TypeOf(parts[1])));
            }
            rs.Rows.AddRange(rows);
            return rs;
        }

        public static SqlType TypeOf(string decl)
        {
            string t = (decl ?? "").ToLowerInvariant();
            int p = t.IndexOf('(');
            if (p >= 0) t = t.Substring(0, p);
            return t.Trim() switch
            {
                "int" or "smallint" or "tinyint" or "integer" => SqlType.Int,
                "bigint" => SqlType.BigInt,
                "bit" => SqlType.Bit,
                "float" or "real" or "decimal" or "numeric" or "money" => SqlType.Float,
                "datetime" or "datetime2" or "smalldatetime" or "date" => SqlType.DateTime,
                _ => SqlType.NVarChar,
            };
        }
    }

    public class SqlError : Exception
    {
        public int Number;
        public SqlError(int number, string message) : base(message) { Number = number; }
    }

    public class Engine
    {
        public string ServerName = Environment.MachineName;
        readonly object gate = new object();
        readonly string dataDir;
        readonly DateTime started = DateTime.Now;
        readonly Dictionary<string, Database> databases = new Dictionary<string, Database>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, (string Password, DateTime Created)> sqlLogins = new Dictionary<string, (string, DateTime)>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, DateTime> windowsLogins = new Dictionary<string, DateTime>(StringComparer.OrdinalIgnoreCase);
        readonly List<Session> sessions = new List<Session>();
        public const int PacketSize = 4096;

        public Engine(string dataDir)
        {
            this.dataDir = dataDir;
            // Any data directory left from an earlier run is deleted, so every start begins with
            // only master and an empty catalog. SQL Server keeps its databases across restarts.
            if (Directory.Exists(dataDir)) Directory.Delete(dataDir, true);
            Directory.CreateDirectory(dataDir);
            CreateDatabase("master", null, null);
        }

        public bool CheckSqlLogin(string login, string password)
        {
            lock (gate) return sqlLogins.TryGetValue(login, out var l) && l.Password == password;
        }

        public bool OpenLogin(Session session, string login, string database)
        {
            lock (gate)
            {
                if (!databases.TryGetValue(database, out Database db)) return false;
                if (session.AuthScheme == "KERBEROS" && !windowsLogins.ContainsKey(login)) windowsLogins[login] = DateTime.Now;
                session.Login = login;
                session.Database = db.Name;
                session.LoginTime = session.LastRequestStart = session.LastRequestEnd = DateTime.Now;
                sessions.Add(session);
                return true;
            }
        }

        public void ResetSession(Session session)
        {
            lock (gate)
            {
                foreach (string name in session.TempTables)
                    foreach (Database db in databases.Values)
                        new SqliteCommand("DROP TABLE IF EXISTS temp.\"" + name + "\"", db.Connection).ExecuteNonQuery();
                session.TempTables.Clear();
            }
        }

        public void EndSession(Session session)
        {
            ResetSession(session);
            lock (gate) sessions.Remove(session);
        }

        /// <summary>Runs a script of GO-separated batches, as the start-up load does.</summary>
        public void RunScript(string script)
        {
            Session loader = new Session { Spid = 1, Login = "sa" };
            foreach (string batch in Sql.SplitGo(script))
            {
                TokenWriter tw = new TokenWriter();
                string error = Execute(loader, batch, tw);
                if (error != null) throw new InvalidOperationException(error + Environment.NewLine + batch);
            }
        }

        public TokenWriter ExecuteBatch(Session session, string sql)
        {
            TokenWriter tw = new TokenWriter();
            Execute(session, sql, tw);
            return tw;
        }

        string Execute(Session session, string sql, TokenWriter tw)
        {
            // One lock covers the whole batch, so sessions run strictly one at a time, where SQL
            // Server runs batches of different sessions side by side.
            lock (gate)
            {
                session.LastSql = sql;
                session.LastRequestStart = DateTime.Now;
                session.Running = true;
                List<(ResultSet Rows, long? Count)> results = new List<(ResultSet, long?)>();
                string error = null;
                try
                {
                    List<string> statements = Sql.Statements(sql);
                    for (int i = 0; i < statements.Count; i++) results.AddRange(Statement(session, statements[i], i == 0));
                }
                catch (SqlError e) { error = e.Message; tw.Error(e.Number, 16, e.Message, ServerName); }
                catch (SqliteException e)
                {
                    error = e.Message;
                    // A missing table maps to SQL Server's error 208. Any other SQLite failure is
                    // reported as error 102 at severity 15 with SQLite's own message, not the
                    // number SQL Server would raise.
                    string missing = e.Message.Contains("no such table: ") ? e.Message.Substring(e.Message.IndexOf("no such table: ") + 15).Trim('\'', '.') : null;
                    if (missing != null) tw.Error(208, 16, "Invalid object name '" + missing + "'.", ServerName);
                    else tw.Error(102, 15, "Incorrect syntax or unsupported statement: " + e.Message, ServerName);
                }
                catch (Exception e) when (e is FormatException || e is ArgumentException || e is InvalidOperationException || e is IndexOutOfRangeException || e is NullReferenceException)
                {
                    error = e.Message;
                    tw.Error(102, 15, "Incorrect syntax near the statement this stand-in could not read: " + e.Message, ServerName);
                }
                finally
                {
                    session.Running = false;
                    session.LastRequestEnd = DateTime.Now;
                }
                for (int i = 0; i < results.Count; i++)
                {
                    ushort more = (ushort)(i < results.Count - 1 || error != null ? TokenWriter.DoneMore : 0);
                    if (results[i].Rows != null) tw.Result(results[i].Rows);
                    long? count = results[i].Rows?.Rows.Count ?? results[i].Count;
                    tw.Done((ushort)(more | (count != null ? TokenWriter.DoneCount : 0)), count ?? 0, (ushort)(results[i].Rows != null ? 0xC1 : 0));
                }
                if (error != null) tw.Done(TokenWriter.DoneError, 0);
                else if (results.Count == 0) tw.Done(0, 0);
                return error;
            }
        }

        Database Current(Session session) => databases[session.Database];

        static string NameAfter(List<Token> tokens, ref int i)
        {
            string name = tokens[i].Word;
            while (i + 2 < tokens.Count && tokens[i + 1].Text == ".") { i += 2; name = tokens[i].Word; }
            i++;
            return name;
        }

        List<(ResultSet, long?)> Statement(Session session, string stmt, bool first)
        {
            List<Token> t = Sql.Tokens(stmt);
            List<(ResultSet, long?)> none = new List<(ResultSet, long?)>();
            string verb = t[0].Upper, what = t.Count > 1 ? t[1].Upper : "";
            Database db = Current(session);
            if (verb != "SELECT" && verb != "SET" && verb != "EXEC" && verb != "EXECUTE" && !t[0].Word.StartsWith("sp_", StringComparison.OrdinalIgnoreCase))
                File.AppendAllText(db.DataFile + ".log", stmt + Environment.NewLine);
            int i;
            switch (verb)
            {
                // Every SET statement is accepted and ignored, so options such as NOCOUNT or
                // ANSI_NULLS change nothing here, unlike SQL Server.
                case "SET": return none;
                case "USE":
                    if (!databases.TryGetValue(t[1].Word, out Database use)) throw new SqlError(911, "Database '" + t[1].Word + "' does not exist. Make sure that the name is entered correctly.");
                    session.Database = use.Name;
                    return none;
                case "WAITFOR":
                    // The third token is read as a TimeSpan, so WAITFOR DELAY '00:00:02' sleeps
                    // two seconds. The sleep happens inside the engine lock, so every other
                    // session waits too, where SQL Server blocks only the caller.
                    Thread.Sleep(TimeSpan.Parse(Sql.Literal(t[2]), CultureInfo.InvariantCulture));
                    return none;
                case "CREATE" when what == "DATABASE":
                    i = 2;
                    string dbName = NameAfter(t, ref i);
                    List<string> fileNames = new List<string>();
                    for (; i + 2 < t.Count; i++) if (t[i].Upper == "NAME" && t[i + 1].Text == "=") fileNames.Add(t[i + 2].IsString ? Sql.Literal(t[i + 2]) : t[i + 2].Word);
                    if (databases.ContainsKey(dbName)) throw new SqlError(1801, "Database '" + dbName + "' already exists. Choose a different database name.");
                    CreateDatabase(dbName, fileNames.ElementAtOrDefault(0), fileNames.ElementAtOrDefault(1));
                    return none;
                case "CREATE" when what == "LOGIN":
                    string password = Sql.Literal(t.First(x => x.IsString));
                    if (sqlLogins.ContainsKey(t[2].Word)) throw new SqlError(15025, "The server principal '" + t[2].Word + "' already exists.");
                    sqlLogins[t[2].Word] = (password, DateTime.Now);
                    return none;
                case "CREATE" when what == "ASSEMBLY":
                    int set = t.FindIndex(x => x.Upper == "PERMISSION_SET");
                    string permissionSet = set < 0 ? "SAFE" : t[set + 2].Upper;
                    db.Assemblies.Add((t[2].Word, AssemblyName.GetAssemblyName(Sql.Literal(t.First(x => x.IsString))).FullName.ToLowerInvariant(), permissionSet == "EXTERNAL_ACCESS" ? permissionSet : permissionSet + "_ACCESS", DateTime.Now));
                    return none;
                case "CREATE" when what == "TABLE" && !t[2].Word.StartsWith("#"):
                    CreateTable(db, stmt, t);
                    return none;
                case "CREATE" when what == "INDEX" || what == "UNIQUE" || what == "CLUSTERED" || what == "NONCLUSTERED":
                    CreateIndex(db, t);
                    return none;
                case "CREATE" or "ALTER" when what == "VIEW" || what == "PROC" || what == "PROCEDURE":
                    i = 2;
                    string module = NameAfter(t, ref i);
                    DbObject existing = db.Find(module);
                    if (verb == "CREATE" && existing != null) throw new SqlError(2714, "There is already an object named '" + module + "' in the database.");
                    if (verb == "ALTER" && existing == null) throw new SqlError(208, "Invalid object name '" + module + "'.");
                    DbObject o = existing ?? new DbObject { Id = db.NextId(), Name = module, Type = what == "VIEW" ? "V" : "P" };
                    o.Definition = verb == "ALTER" ? "CREATE" + stmt.Substring(t[0].End) : stmt;
                    o.Modified = DateTime.Now;
                    if (existing == null) db.Objects.Add(o);
                    if (o.Type == "V")
                    {
                        int body = t.FindIndex(x => x.Upper == "AS");
                        // The view is also made in SQLite so it can be queried. If the translated
                        // body fails there, the error is dropped and the CREATE still succeeds,
                        // leaving a catalog entry whose reads fail with error 208. SQL Server
                        // either rejects the body at CREATE VIEW or serves the view.
                        try
                        {
                            new SqliteCommand("DROP VIEW IF EXISTS [" + o.Name + "]", db.Connection).ExecuteNonQuery();
                            new SqliteCommand("CREATE VIEW [" + o.Name + "] AS " + Sql.ToSqlite(stmt.Substring(t[body].End), session), db.Connection).ExecuteNonQuery();
                        }
                        catch (SqliteException) { }
                    }
                    return none;
                case "DROP" when what == "VIEW" || what == "PROC" || what == "PROCEDURE" || (what == "TABLE" && !t[2].Word.StartsWith("#")):
                    i = 2;
                    DbObject dropped = db.Find(NameAfter(t, ref i)) ?? throw new SqlError(3701, "Cannot drop the object '" + t[2].Word + "', because it does not exist or you do not have permission.");
                    db.Objects.Remove(dropped);
                    // The drop goes ahead even when a foreign key of another table references this
                    // one, a drop SQL Server refuses.
                    if (dropped.Type != "P") new SqliteCommand("DROP " + (dropped.Type == "U" ? "TABLE" : "VIEW") + " IF EXISTS [" + dropped.Name + "]", db.Connection).ExecuteNonQuery();
                    return none;
                case "EXEC" or "EXECUTE":
                    return Procedure(session, db, t.Skip(1).ToList());
                case "SELECT" or "INSERT" or "UPDATE" or "DELETE" or "DROP" or "CREATE":
                    return Query(session, db, stmt, t);
                default:
                    if (first && t[0].IsWord) return Procedure(session, db, t);
                    throw new SqlError(102, "Incorrect syntax near '" + t[0].Text + "'.");
            }
        }

        List<(ResultSet, long?)> Query(Session session, Database db, string stmt, List<Token> t)
        {
            string sql = Sql.ToSqlite(stmt, session);
            Materialize(db, sql);
            if (t[0].Upper == "CREATE" && t.Count > 2 && t[2].Word.StartsWith("#")) session.TempTables.Add(Sql.TempName(t[2].Word, session));
            using SqliteCommand command = new SqliteCommand(sql, db.Connection);
            if (t[0].Upper != "SELECT")
            {
                int n = command.ExecuteNonQuery();
                return new List<(ResultSet, long?)> { (null, t[0].Upper == "CREATE" || t[0].Upper == "DROP" ? null : n) };
            }
            using SqliteDataReader reader = command.ExecuteReader();
            ResultSet rs = new ResultSet();
            string[] declared = new string[reader.FieldCount];
            for (int c = 0; c < reader.FieldCount; c++)
            {
                try { declared[c] = reader.GetDataTypeName(c); } catch (InvalidOperationException) { }
            }
            while (reader.Read())
            {
                object[] row = new object[reader.FieldCount];
                reader.GetValues(row);
                rs.Rows.Add(row);
            }
            // Result column types come from SQLite's declared type checked against the values
            // read, not from SQL Server's types. An INTEGER column holding 3000000000 becomes
            // bigint, and a declared int column holding any text becomes nvarchar.
            for (int c = 0; c < reader.FieldCount; c++)
            {
                SqlType type = ResultSet.TypeOf(declared[c]);
                IEnumerable<object> values = rs.Rows.Select(r => r[c]).Where(v => v != null && !(v is DBNull));
                if (type == SqlType.DateTime && !values.All(v => DateTime.TryParse(v.ToString(), CultureInfo.InvariantCulture, DateTimeStyles.None, out _))) type = SqlType.NVarChar;
                if ((type == SqlType.Int || type == SqlType.Bit) && !values.All(v => v is long)) type = SqlType.NVarChar;
                if (type == SqlType.NVarChar && values.Any() && declared[c] != null && declared[c].ToUpperInvariant() == "INTEGER" && values.All(v => v is long)) type = SqlType.Int;
                if (type == SqlType.NVarChar && (declared[c] == null || declared[c].ToUpperInvariant() is "INTEGER" or "REAL" or "BLOB") && values.Any())
                {
                    if (values.All(v => v is long)) type = values.All(v => (long)v >= int.MinValue && (long)v <= int.MaxValue) ? SqlType.Int : SqlType.BigInt;
                    else if (values.All(v => v is long || v is double)) type = SqlType.Float;
                }
                if (type == SqlType.Int && values.Any(v => (long)v > int.MaxValue || (long)v < int.MinValue)) type = SqlType.BigInt;
                Column column = new Column(reader.GetName(c), type);
                column.Long = type == SqlType.NVarChar && values.Any(v => Convert.ToString(v, CultureInfo.InvariantCulture).Length > 4000);
                rs.Columns.Add(column);
            }
            return new List<(ResultSet, long?)> { (rs, null) };
        }

        void CreateDatabase(string name, string dataName, string logName)
        {
            // Database ids follow creation order, so master is 1 and the first user database is 2.
            // SQL Server also has tempdb, model and msdb, none of which exist here, and gives its
            // first user database 5.
            Database db = new Database { Name = name, Id = databases.Count + 1, DataFile = Path.Combine(dataDir, name + ".db") };
            db.Connection = new SqliteConnection("Data Source=" + db.DataFile);
            db.Connection.Open();
            db.FileNames = new[] { dataName ?? name, logName ?? name + "_log" };
            new SqliteCommand("ATTACH ':memory:' AS sys; ATTACH ':memory:' AS INFORMATION_SCHEMA;", db.Connection).ExecuteNonQuery();
            foreach (var view in Views(db))
            {
                string columns = string.Join(", ", view.Value.Columns.Split(',').Select(c => c.Trim().EndsWith("nvarchar") ? c + " COLLATE NOCASE" : c));
                new SqliteCommand("CREATE TABLE " + view.Key + " (" + columns + ")", db.Connection).ExecuteNonQuery();
            }
            // The type argument is ignored, so OBJECT_ID(name, 'V') also returns a table's id,
            // where SQL Server returns NULL for an object of another type.
            db.Connection.CreateFunction("OBJECT_ID", (string n) => db.Find(n)?.Id);
            db.Connection.CreateFunction("OBJECT_ID", (string n, string type) => db.Find(n)?.Id);
            db.Connection.CreateFunction("OBJECT_NAME", (long id) => db.Objects.FirstOrDefault(o => o.Id == id)?.Name);
            db.Connection.CreateFunction("DB_NAME", () => db.Name);
            db.Connection.CreateFunction("GETDATE", () => DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture));
            databases[name] = db;
        }

        void CreateTable(Database db, string stmt, List<Token> t)
        {
            int i = 2;
            string name = NameAfter(t, ref i);
            if (db.Find(name) != null) throw new SqlError(2714, "There is already an object named '" + name + "' in the database.");
            DbObject table = new DbObject { Id = db.NextId(), Name = name, Type = "U" };
            foreach (List<Token> part in Parts(t, i))
            {
                string constraintName = null;
                int p = 0;
                if (part[0].Upper == "CONSTRAINT") { constraintName = part[1].Word; p = 2; }
                string head = part[p].Upper;
                if (head == "PRIMARY" || head == "UNIQUE" || head == "FOREIGN")
                {
                    ConstraintDef c = new ConstraintDef { Name = constraintName, Type = head == "PRIMARY" ? "PRIMARY KEY" : head == "UNIQUE" ? "UNIQUE" : "FOREIGN KEY" };
                    int open = part.FindIndex(p, x => x.Text == "(");
                    c.Columns = WordsInParens(part, open, out int close);
                    int refs = part.FindIndex(close, x => x.Upper == "REFERENCES");
                    if (refs > 0) { int r = refs + 1; c.ReferencedTable = NameAfter(part, ref r); c.ReferencedColumns = WordsInParens(part, r, out _); }
                    table.Constraints.Add(c);
                    continue;
                }
                // CHECK constraints and inline INDEX clauses are skipped, so they are neither kept
                // in the catalog nor enforced as in SQL Server.
                if (head == "CHECK" || head == "INDEX") continue;
                ColumnDef col = new ColumnDef { Name = part[0].Word, Type = part[1].Word.ToLowerInvariant() };
                int k = 2;
                if (k < part.Count && part[k].Text == "(")
                {
                    if (part[k + 1].Upper == "MAX") col.Length = -1;
                    else if (col.Type == "decimal" || col.Type == "numeric") { col.Precision = int.Parse(part[k + 1].Text); col.Scale = part[k + 2].Text == "," ? int.Parse(part[k + 3].Text) : 0; }
                    else if (col.HasLength) col.Length = int.Parse(part[k + 1].Text);
                    k = part.FindIndex(k, x => x.Text == ")") + 1;
                }
                else if (col.HasLength) col.Length = 1;
                for (; k < part.Count; k++)
                {
                    string w = part[k].Upper;
                    if (w == "IDENTITY")
                    {
                        col.IdentitySeed = 1; col.IdentityIncrement = 1;
                        if (k + 1 < part.Count && part[k + 1].Text == "(") { col.IdentitySeed = long.Parse(part[k + 2].Text); col.IdentityIncrement = long.Parse(part[k + 4].Text); k += 5; }
                    }
                    else if (w == "NOT" && part[k + 1].Upper == "NULL") { col.Nullable = false; k++; }
                    else if (w == "NULL") col.Nullable = true;
                    else if (w == "CONSTRAINT") constraintName = part[++k].Word;
                    else if (w == "COLLATE") k++;
                    else if (w == "DEFAULT")
                    {
                        int end = k + 1, depth = 0;
                        for (; end < part.Count; end++)
                        {
                            if (part[end].Text == "(") depth++;
                            if (part[end].Text == ")") depth--;
                            if (depth == 0 && end > k + 1 && part[end].IsWord && part[end].Upper is "NOT" or "NULL" or "CONSTRAINT" or "PRIMARY" or "UNIQUE" or "REFERENCES" or "IDENTITY" or "COLLATE" or "CHECK") break;
                        }
                        string expr = stmt.Substring(part[k + 1].Start, part[end - 1].End - part[k + 1].Start).Trim();
                        while (expr.StartsWith("(") && expr.EndsWith(")")) expr = expr.Substring(1, expr.Length - 2).Trim();
                        col.Default = double.TryParse(expr, NumberStyles.Float, CultureInfo.InvariantCulture, out _) ? "((" + expr + "))" : "(" + expr + ")";
                        k = end - 1;
                    }
                    else if (w == "PRIMARY" || w == "UNIQUE")
                    {
                        table.Constraints.Add(new ConstraintDef { Name = constraintName, Type = w == "PRIMARY" ? "PRIMARY KEY" : "UNIQUE", Columns = { col.Name } });
                        if (w == "PRIMARY") col.Nullable = false;
                        constraintName = null;
                    }
                    else if (w == "REFERENCES")
                    {
                        int r = k + 1;
                        ConstraintDef fk = new ConstraintDef { Name = constraintName, Type = "FOREIGN KEY", Columns = { col.Name }, ReferencedTable = NameAfter(part, ref r) };
                        if (r < part.Count && part[r].Text == "(") fk.ReferencedColumns = WordsInParens(part, r, out r);
                        table.Constraints.Add(fk);
                        constraintName = null;
                        k = r - 1;
                    }
                }
                table.Columns.Add(col);
            }
            foreach (ConstraintDef c in table.Constraints)
            {
                if (c.Type == "PRIMARY KEY") foreach (ColumnDef col in table.Columns.Where(x => c.Columns.Contains(x.Name, StringComparer.OrdinalIgnoreCase))) col.Nullable = false;
                // An unnamed constraint gets a name built from table and columns, e.g.
                // PK__Orders__Id for a key on Id of Orders, or UQ__T__A_B for one on A and B of T.
                // SQL Server appends a generated hexadecimal suffix instead.
                c.Name ??= (c.Type == "PRIMARY KEY" ? "PK__" : c.Type == "UNIQUE" ? "UQ__" : "FK__") + name + "__" + string.Join("_", c.Columns);
                if (c.Type == "FOREIGN KEY" && c.ReferencedColumns.Count == 0)
                    c.ReferencedColumns = db.Find(c.ReferencedTable)?.Constraints.FirstOrDefault(x => x.Type == "PRIMARY KEY")?.Columns ?? new List<string>();
            }
            ConstraintDef pk = table.Constraints.FirstOrDefault(c => c.Type == "PRIMARY KEY");
            List<string> columns = new List<string>();
            foreach (ColumnDef col in table.Columns)
            {
                // A single-column identity primary key becomes SQLite's INTEGER PRIMARY KEY, which
                // hands out the largest rowid plus one. IDENTITY(100,10) therefore still numbers
                // rows 1, 2, 3, and an identity column that is not such a key gets NULL unless a
                // value is given.
                bool rowId = pk != null && pk.Columns.Count == 1 && string.Equals(pk.Columns[0], col.Name, StringComparison.OrdinalIgnoreCase) && col.IdentitySeed != null;
                string decl = rowId ? "INTEGER PRIMARY KEY" : col.Type + (col.Length > 0 ? "(" + col.Length + ")" : col.Precision != null ? "(" + col.Precision + "," + col.Scale + ")" : "");
                // Only GETDATE() and defaults stored as a number or a string literal reach SQLite.
                // Any other default, such as (newid()), is kept for the catalog only, so inserts
                // leave that column NULL where SQL Server would fill it.
                string def = col.Default == null ? "" : col.Default.Trim('(', ')').ToLowerInvariant() == "getdate" ? " DEFAULT CURRENT_TIMESTAMP" : col.Default.StartsWith("((") || col.Default.StartsWith("('") ? " DEFAULT " + col.Default : "";
                columns.Add("[" + col.Name + "] " + decl + def);
            }
            // Only types, plain defaults and an identity key reach SQLite. NOT NULL, primary,
            // unique and foreign-key constraints stay in the catalog and are not enforced on
            // insert, unlike SQL Server.
            new SqliteCommand("CREATE TABLE [" + name + "] (" + string.Join(", ", columns) + ")", db.Connection).ExecuteNonQuery();
            db.Objects.Add(table);
        }

        void CreateIndex(Database db, List<Token> t)
        {
            IndexDef index = new IndexDef { Unique = t.Any(x => x.Upper == "UNIQUE"), Clustered = t.Any(x => x.Upper == "CLUSTERED") };
            int at = t.FindIndex(x => x.Upper == "INDEX");
            index.Name = t[at + 1].Word;
            int on = at + 3;
            DbObject table = db.Find(NameAfter(t, ref on)) ?? throw new SqlError(1088, "Cannot find the object because it does not exist or you do not have permissions.");
            for (int i = on + 1; i < t.Count && t[i].Text != ")"; i++)
            {
                if (t[i].IsWord && t[i].Upper != "ASC" && t[i].Upper != "DESC") index.Columns.Add(t[i].Word);
                if (t[i].Upper == "DESC") index.Columns[index.Columns.Count - 1] += " DESC";
            }
            // The index is recorded for the catalog views only and no SQLite index is made, so
            // UNIQUE is not enforced.
            table.Indexes.Add(index);
        }

        static List<List<Token>> Parts(List<Token> t, int from)
        {
            List<List<Token>> parts = new List<List<Token>> { new List<Token>() };
            int open = t.FindIndex(from, x => x.Text == "("), depth = 0;
            for (int i = open + 1; i < t.Count; i++)
            {
                if (t[i].Text == "(") depth++;
                if (t[i].Text == ")" && depth-- == 0) break;
                if (t[i].Text == "," && depth == 0) { parts.Add(new List<Token>()); continue; }
                parts[parts.Count - 1].Add(t[i]);
            }
            return parts.Where(p => p.Count > 0).ToList();
        }

        static List<string> WordsInParens(List<Token> t, int open, out int after)
        {
            List<string> words = new List<string>();
            int i = open + 1;
            for (; i < t.Count && t[i].Text != ")"; i++) if (t[i].IsWord && t[i].Upper != "ASC" && t[i].Upper != "DESC" && t[i].Upper != "CLUSTERED" && t[i].Upper != "NONCLUSTERED") words.Add(t[i].Word);
            after = i + 1;
            return words;
        }

        List<(ResultSet, long?)> Procedure(Session session, Database db, List<Token> t)
        {
            string name = t[0].Word.ToLowerInvariant();
            List<string> args = t.Skip(1).Where(x => x.IsString || x.IsWord).Select(x => x.IsString ? Sql.Literal(x) : x.Word).ToList();
            string arg = args.FirstOrDefault();
            List<(ResultSet, long?)> sets = new List<(ResultSet, long?)>();
            DbObject o = db.Find(arg);
            if ((name == "sp_help" || name == "sp_helptext") && o == null)
                throw new SqlError(15009, "The object '" + arg + "' does not exist in database '" + db.Name + "' or is invalid for this operation.");
            switch (name)
            {
                case "sp_help":
                    sets.Add((ResultSet.Of("Name nvarchar, Owner nvarchar, Type nvarchar, Created_datetime datetime", new[] { new object[] { o.Name, "dbo", o.HelpType, o.Created } }), null));
                    // A table or view gets only these two result sets. SQL Server's sp_help also
                    // returns sets on identity, filegroup, indexes and constraints.
                    if (o.Type == "P") return sets;
                    sets.Add((ResultSet.Of("Column_name nvarchar, Type nvarchar, Computed nvarchar, Length int, Prec nvarchar, Scale nvarchar, Nullable nvarchar, TrimTrailingBlanks nvarchar, FixedLenNullInSource nvarchar, Collation nvarchar",
                        o.Columns.Select(c => new object[] { c.Name, c.Type, "no", c.MaxLength, (c.NumericPrecision?.ToString() ?? "").PadRight(5), (c.NumericScale?.ToString() ?? "").PadRight(5), c.Nullable ? "yes" : "no",
                            c.HasLength ? "no" : "(n/a)", c.HasLength ? (c.Nullable ? "yes" : "no") : "(n/a)", c.Collation }).ToList()), null));
                    return sets;
                case "sp_helptext":
                    if (o.Definition == null) throw new SqlError(15197, "There is no text for object '" + arg + "'.");
                    List<object[]> lines = new List<object[]>();
                    string text = o.Definition;
                    for (int start = 0; start < text.Length;)
                    {
                        int nl = text.IndexOf('\n', start);
                        int end = nl < 0 ? text.Length : nl + 1;
                        lines.Add(new object[] { text.Substring(start, end - start) });
                        start = end;
                    }
                    sets.Add((ResultSet.Of("Text nvarchar", lines), null));
                    return sets;
                case "sp_columns":
                    IEnumerable<object[]> columns = o == null || o.Type == "P" ? Enumerable.Empty<object[]>() : o.Columns.Select((c, n) => new object[] {
                        db.Name, "dbo", o.Name, c.Name, c.OdbcType, c.Type + (c.IdentitySeed != null ? " identity" : ""), c.HasLength ? c.Length : c.NumericPrecision ?? c.MaxLength,
                        c.Type is "decimal" or "numeric" ? c.NumericPrecision + 2 : c.MaxLength, c.NumericScale, c.NumericPrecision != null ? 10 : (int?)null, c.Nullable ? 1 : 0, null, c.Default, n + 1, c.Nullable ? "YES" : "NO" });
                    sets.Add((ResultSet.Of("TABLE_QUALIFIER nvarchar, TABLE_OWNER nvarchar, TABLE_NAME nvarchar, COLUMN_NAME nvarchar, DATA_TYPE int, TYPE_NAME nvarchar, PRECISION int, LENGTH int, SCALE int, RADIX int, NULLABLE int, REMARKS nvarchar, COLUMN_DEF nvarchar, ORDINAL_POSITION int, IS_NULLABLE nvarchar", columns), null));
                    return sets;
                case "sp_who":
                    sets.Add((ResultSet.Of("spid int, ecid int, status nvarchar, loginame nvarchar, hostname nvarchar, blk nvarchar, dbname nvarchar, cmd nvarchar, request_id int",
                        sessions.Select(s => new object[] { s.Spid, 0, s.Running ? "runnable" : "sleeping", s.Login, s.HostName, "0", s.Database, s.Running ? "SELECT" : "AWAITING COMMAND", 0 }).ToList()), null));
                    return sets;
                case "xp_msver":
                    string[][] info = {
                        new[] { "ProductName", "SQL Server stand-in" }, new[] { "ProductVersion", typeof(Engine).Assembly.GetName().Version.ToString() },
                        new[] { "Platform", RuntimeInformation.OSDescription }, new[] { "ProcessorCount", Environment.ProcessorCount.ToString() },
                        new[] { "PhysicalMemory", (MemInfo("MemTotal") / 1024).ToString() + " (MB)" }, new[] { "Runtime", RuntimeInformation.FrameworkDescription },
                        new[] { "MachineName", ServerName }, new[] { "StartTime", started.ToString("s") } };
                    sets.Add((ResultSet.Of("Index int, Name nvarchar, Internal_Value nvarchar, Character_Value nvarchar", info.Select((r, n) => new object[] { n + 1, r[0], null, r[1] }).ToList()), null));
                    return sets;
                // Only the system procedures above are known. A procedure made with CREATE
                // PROCEDURE is stored, but EXEC on it ends here with error 2812, where SQL Server
                // would run it.
                default:
                    throw new SqlError(2812, "Could not find stored procedure '" + t[0].Word + "'.");
            }
        }

        static long MemInfo(string key)
        {
            foreach (string line in File.ReadLines("/proc/meminfo"))
                if (line.StartsWith(key + ":")) return long.Parse(line.Substring(key.Length + 1).Trim().Split(' ')[0]);
            return 0;
        }

        /// <summary>Refills the sys and INFORMATION_SCHEMA tables a statement names from current state.</summary>
        void Materialize(Database db, string sql)
        {
            foreach (var view in Views(db))
            {
                if (sql.IndexOf(view.Key, StringComparison.OrdinalIgnoreCase) < 0) continue;
                new SqliteCommand("DELETE FROM " + view.Key, db.Connection).ExecuteNonQuery();
                int count = view.Value.Columns.Split(',').Length;
                string insert = "INSERT INTO " + view.Key + " VALUES (" + string.Join(", ", Enumerable.Range(0, count).Select(n => "$p" + n)) + ")";
                foreach (object[] row in view.Value.Rows())
                {
                    using SqliteCommand command = new SqliteCommand(insert, db.Connection);
                    for (int n = 0; n < count; n++)
                    {
                        object v = row[n];
                        if (v is DateTime d) v = d.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
                        if (v is bool b) v = b ? 1 : 0;
                        command.Parameters.AddWithValue("$p" + n, v ?? DBNull.Value);
                    }
                    command.ExecuteNonQuery();
                }
            }
        }

        const string ObjectColumns = "object_id int, name nvarchar, principal_id int, schema_id int, parent_object_id int, type nvarchar, type_desc nvarchar, create_date datetime, modify_date datetime, is_ms_shipped bit";

        static object[] ObjectRow(DbObject o, params object[] more) => new object[] { o.Id, o.Name, null, 1, 0, o.Type, o.TypeDesc, o.Created, o.Modified, false }.Concat(more).ToArray();

        Dictionary<string, (string Columns, Func<IEnumerable<object[]>> Rows)> Views(Database db)
        {
            IEnumerable<DbObject> Of(string type) => db.Objects.Where(o => o.Type == type);
            IEnumerable<(DbObject T, ConstraintDef C)> Constraints() => Of("U").SelectMany(o => o.Constraints.Select(c => (o, c)));
            // Primary and unique keys appear as indexes beside those from CREATE INDEX, numbered
            // 1, 2, and so on per table in that order. SQL Server gives a clustered index id 1,
            // nonclustered ones 2 upward, and lists a heap as index 0, which never appears here.
            IEnumerable<(DbObject T, IndexDef I, int Id)> Indexes() => Of("U").SelectMany(o =>
                o.Constraints.Where(c => c.Type != "FOREIGN KEY").Select(c => new IndexDef { Name = c.Name, Unique = true, Clustered = c.Type == "PRIMARY KEY", Columns = c.Columns })
                .Concat(o.Indexes).Select((ix, n) => (o, ix, n + 1)));
            int ColumnId(DbObject o, string name) => o.Columns.FindIndex(c => string.Equals(c.Name, name.Replace(" DESC", ""), StringComparison.OrdinalIgnoreCase)) + 1;
            IEnumerable<string> Logins() => sqlLogins.Keys.Concat(windowsLogins.Keys);
            // Each view keeps only a few of SQL Server's rows and columns. sys.configurations has
            // two settings, and sys.server_principals has no sa row and numbers logins from 256.
            // sys.dm_exec_sql_text is a table keyed by session id rather than a function of a
            // handle.
            return new Dictionary<string, (string, Func<IEnumerable<object[]>>)>
            {
                ["sys.objects"] = (ObjectColumns, () => db.Objects.Select(o => ObjectRow(o))),
                ["sys.tables"] = (ObjectColumns + ", max_column_id_used int", () => Of("U").Select(o => ObjectRow(o, o.Columns.Count))),
                ["sys.views"] = (ObjectColumns, () => Of("V").Select(o => ObjectRow(o))),
                ["sys.procedures"] = (ObjectColumns, () => Of("P").Select(o => ObjectRow(o))),
                ["sys.columns"] = ("object_id int, name nvarchar, column_id int, type_name nvarchar, max_length int, precision int, scale int, collation_name nvarchar, is_nullable bit, is_identity bit",
                    () => db.Objects.SelectMany(o => o.Columns.Select((c, n) => new object[] { o.Id, c.Name, n + 1, c.Type, c.MaxLength, c.NumericPrecision ?? 0, c.NumericScale ?? 0, c.Collation, c.Nullable, c.IdentitySeed != null }))),
                ["sys.identity_columns"] = ("object_id int, name nvarchar, column_id int, seed_value bigint, increment_value bigint",
                    () => Of("U").SelectMany(o => o.Columns.Select((c, n) => (c, n)).Where(x => x.c.IdentitySeed != null).Select(x => new object[] { o.Id, x.c.Name, x.n + 1, x.c.IdentitySeed, x.c.IdentityIncrement }))),
                ["sys.indexes"] = ("object_id int, name nvarchar, index_id int, type int, type_desc nvarchar, is_unique bit, is_primary_key bit",
                    () => Indexes().Select(x => new object[] { x.T.Id, x.I.Name, x.Id, x.I.Clustered ? 1 : 2, x.I.Clustered ? "CLUSTERED" : "NONCLUSTERED", x.I.Unique, x.T.Constraints.Any(c => c.Type == "PRIMARY KEY" && c.Name == x.I.Name) })),
                ["sys.index_columns"] = ("object_id int, index_id int, index_column_id int, column_id int, key_ordinal int, is_descending_key bit",
                    () => Indexes().SelectMany(x => x.I.Columns.Select((c, n) => new object[] { x.T.Id, x.Id, n + 1, ColumnId(x.T, c), n + 1, c.EndsWith(" DESC") }))),
                ["sys.sql_expression_dependencies"] = ("referencing_id int, referencing_minor_id int, referenced_schema_name nvarchar, referenced_entity_name nvarchar, referenced_id int, is_caller_dependent bit",
                    () => db.Objects.SelectMany(o => db.References(o).Select(r => new object[] { o.Id, 0, "dbo", r.Name, r.Id, false })
                        .Concat(db.Unresolved(o).Select(n => new object[] { o.Id, 0, "dbo", n, null, false })))),
                ["sys.sysfiles"] = ("fileid int, groupid int, size int, maxsize int, growth int, status int, perf int, name nvarchar, filename nvarchar",
                    () => new[] { db.DataFile, db.DataFile + ".log" }.Select((f, n) => new object[] { n + 1, n == 0 ? 1 : 0, (int)Math.Ceiling((File.Exists(f) ? new FileInfo(f).Length : 0) / 8192.0), -1, 10, n == 0 ? 2 : 0x42, 0, db.FileNames[n], f })),
                ["sys.databases"] = ("name nvarchar, database_id int, create_date datetime, collation_name nvarchar, state_desc nvarchar, user_access_desc nvarchar",
                    () => databases.Values.Select(d => new object[] { d.Name, d.Id, d.Created, "SQL_Latin1_General_CP1_CI_AS", "ONLINE", "MULTI_USER" })),
                ["sys.server_principals"] = ("name nvarchar, principal_id int, type nvarchar, type_desc nvarchar, create_date datetime, default_database_name nvarchar, is_disabled bit",
                    () => sqlLogins.Select(l => (l.Key, "S", "SQL_LOGIN", l.Value.Created)).Concat(windowsLogins.Select(l => (l.Key, "U", "WINDOWS_LOGIN", l.Value)))
                        .Select((l, n) => new object[] { l.Item1, 256 + n, l.Item2, l.Item3, l.Item4, "master", false })),
                ["sys.database_principals"] = ("name nvarchar, principal_id int, type nvarchar, type_desc nvarchar, default_schema_name nvarchar, create_date datetime",
                    () => new[] { "dbo" }.Concat(Logins()).Select((l, n) => new object[] { l, n + 1, n == 0 ? "S" : "U", n == 0 ? "SQL_USER" : "USER", "dbo", db.Created })),
                ["sys.assemblies"] = ("name nvarchar, principal_id int, assembly_id int, clr_name nvarchar, permission_set_desc nvarchar, create_date datetime",
                    () => db.Assemblies.Select((a, n) => new object[] { a.Name, 1, 65536 + n, a.ClrName, a.PermissionSet, a.Created })),
                ["sys.configurations"] = ("configuration_id int, name nvarchar, value int, minimum int, maximum int, value_in_use int, description nvarchar",
                    () => new[] { new object[] { 505, "network packet size (B)", PacketSize, 512, 32767, PacketSize, "Network packet size" },
                                  new object[] { 103, "user connections", 0, 0, 32767, sessions.Count, "Number of user connections allowed" } }),
                ["sys.dm_exec_sessions"] = ("session_id int, login_time datetime, host_name nvarchar, program_name nvarchar, login_name nvarchar, status nvarchar, database_id int, total_elapsed_time int, last_request_start_time datetime, last_request_end_time datetime",
                    () => sessions.Select(s => new object[] { s.Spid, s.LoginTime, s.HostName, s.ProgramName, s.Login, s.Running ? "running" : "sleeping", databases[s.Database].Id, (int)(DateTime.Now - s.LoginTime).TotalMilliseconds, s.LastRequestStart, s.LastRequestEnd })),
                ["sys.dm_exec_connections"] = ("session_id int, connect_time datetime, net_transport nvarchar, auth_scheme nvarchar, client_net_address nvarchar, client_tcp_port int, local_tcp_port int, most_recent_sql_handle int",
                    () => sessions.Select(s => new object[] { s.Spid, s.LoginTime, "TCP", s.AuthScheme, s.ClientAddress, s.ClientPort, s.LocalPort, s.Spid })),
                ["sys.dm_exec_sql_text"] = ("sql_handle int, text nvarchar", () => sessions.Select(s => new object[] { s.Spid, s.LastSql })),
                ["sys.dm_exec_requests"] = ("session_id int, status nvarchar, command nvarchar, start_time datetime, database_id int, sql_handle int",
                    () => sessions.Where(s => s.Running).Select(s => new object[] { s.Spid, "running", "SELECT", s.LastRequestStart, databases[s.Database].Id, s.Spid })),
                ["sys.sysprocesses"] = ("spid int, blocked int, dbid int, login_time datetime, last_batch datetime, status nvarchar, hostname nvarchar, program_name nvarchar, cmd nvarchar, loginame nvarchar, net_address nvarchar",
                    () => sessions.Select(s => new object[] { s.Spid, 0, databases[s.Database].Id, s.LoginTime, s.LastRequestStart, s.Running ? "runnable" : "sleeping", s.HostName, s.ProgramName, s.Running ? "SELECT" : "AWAITING COMMAND", s.Login, s.ClientAddress })),
                ["sys.dm_os_sys_info"] = ("cpu_count int, physical_memory_kb bigint, committed_kb bigint, sqlserver_start_time datetime, ms_ticks bigint",
                    () => new[] { new object[] { Environment.ProcessorCount, MemInfo("MemTotal"), Process.GetCurrentProcess().WorkingSet64 / 1024, started, Environment.TickCount64 } }),
                ["sys.dm_os_sys_memory"] = ("total_physical_memory_kb bigint, available_physical_memory_kb bigint, total_page_file_kb bigint, available_page_file_kb bigint, system_memory_state_desc nvarchar",
                    () => new[] { new object[] { MemInfo("MemTotal"), MemInfo("MemAvailable"), MemInfo("SwapTotal"), MemInfo("SwapFree"),
                        MemInfo("MemAvailable") * 4 < MemInfo("MemTotal") ? "Available physical memory is low" : "Available physical memory is high" } }),
                ["sys.dm_tran_locks"] = ("resource_type nvarchar, resource_database_id int, request_mode nvarchar, request_type nvarchar, request_status nvarchar, request_session_id int",
                    () => sessions.Select(s => new object[] { "DATABASE", databases[s.Database].Id, "S", "LOCK", "GRANT", s.Spid })),
                ["INFORMATION_SCHEMA.TABLES"] = ("TABLE_CATALOG nvarchar, TABLE_SCHEMA nvarchar, TABLE_NAME nvarchar, TABLE_TYPE nvarchar",
                    () => db.Objects.Where(o => o.Type != "P").Select(o => new object[] { db.Name, "dbo", o.Name, o.Type == "U" ? "BASE TABLE" : "VIEW" })),
                ["INFORMATION_SCHEMA.COLUMNS"] = ("TABLE_CATALOG nvarchar, TABLE_SCHEMA nvarchar, TABLE_NAME nvarchar, COLUMN_NAME nvarchar, ORDINAL_POSITION int, COLUMN_DEFAULT nvarchar, IS_NULLABLE nvarchar, DATA_TYPE nvarchar, CHARACTER_MAXIMUM_LENGTH int, NUMERIC_PRECISION int, NUMERIC_SCALE int, COLLATION_NAME nvarchar",
                    () => db.Objects.SelectMany(o => o.Columns.Select((c, n) => new object[] { db.Name, "dbo", o.Name, c.Name, n + 1, c.Default, c.Nullable ? "YES" : "NO", c.Type, c.HasLength ? c.Length : null, c.NumericPrecision, c.NumericScale, c.Collation }))),
                ["INFORMATION_SCHEMA.TABLE_CONSTRAINTS"] = ("CONSTRAINT_CATALOG nvarchar, CONSTRAINT_SCHEMA nvarchar, CONSTRAINT_NAME nvarchar, TABLE_CATALOG nvarchar, TABLE_SCHEMA nvarchar, TABLE_NAME nvarchar, CONSTRAINT_TYPE nvarchar",
                    () => Constraints().Select(x => new object[] { db.Name, "dbo", x.C.Name, db.Name, "dbo", x.T.Name, x.C.Type })),
                ["INFORMATION_SCHEMA.KEY_COLUMN_USAGE"] = ("CONSTRAINT_NAME nvarchar, TABLE_SCHEMA nvarchar, TABLE_NAME nvarchar, COLUMN_NAME nvarchar, ORDINAL_POSITION int",
                    () => Constraints().SelectMany(x => x.C.Columns.Select((c, n) => new object[] { x.C.Name, "dbo", x.T.Name, x.T.Columns[ColumnId(x.T, c) - 1].Name, n + 1 }))),
                ["INFORMATION_SCHEMA.REFERENTIAL_CONSTRAINTS"] = ("CONSTRAINT_NAME nvarchar, UNIQUE_CONSTRAINT_NAME nvarchar, UPDATE_RULE nvarchar, DELETE_RULE nvarchar",
                    () => Constraints().Where(x => x.C.Type == "FOREIGN KEY").Select(x => new object[] { x.C.Name,
                        db.Find(x.C.ReferencedTable)?.Constraints.FirstOrDefault(c => c.Type != "FOREIGN KEY" && c.Columns.SequenceEqual(x.C.ReferencedColumns, StringComparer.OrdinalIgnoreCase))?.Name, "NO ACTION", "NO ACTION" })),
            };
        }
    }
}
