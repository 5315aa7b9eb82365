// Stand-in for SQL Server: the catalog of each database. Table data lives in SQLite; what SQLite
// does not keep (SQL Server types, identity, constraints, definitions, dates) is kept here and
// shown through the sys and INFORMATION_SCHEMA views.
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    public class ColumnDef
    {
        public string Name, Type, Default;
        public int? Length, Precision, Scale;
        public bool Nullable = true;
        public long? IdentitySeed, IdentityIncrement;

        static readonly string[] CharTypes = { "char", "varchar", "nchar", "nvarchar", "binary", "varbinary", "text", "ntext" };
        public bool IsChar => Array.IndexOf(CharTypes, Type) >= 0 && !Type.StartsWith("bin") && !Type.StartsWith("varbin");
        public bool HasLength => Array.IndexOf(CharTypes, Type) >= 0;
        public bool IsUnicode => Type.StartsWith("n");

        /// <summary>Bytes the column takes, as sys.columns.max_length and sp_help's Length give it.</summary>
        public int MaxLength => HasLength
            ? (Length == -1 ? -1 : (Length ?? 1) * (IsUnicode ? 2 : 1))
            : Type switch { "tinyint" => 1, "smallint" => 2, "int" => 4, "bigint" => 8, "bit" => 1, "real" => 4, "float" => 8, "date" => 3, "money" => 8, "uniqueidentifier" => 16, "decimal" or "numeric" => (Precision ?? 18) <= 9 ? 5 : (Precision ?? 18) <= 19 ? 9 : 13, _ => 8 };

        public int? NumericPrecision => Type switch { "tinyint" => 3, "smallint" => 5, "int" => 10, "bigint" => 19, "float" => 53, "real" => 24, "money" => 19, "decimal" or "numeric" => Precision ?? 18, _ => null };
        public int? NumericScale => Type switch { "tinyint" or "smallint" or "int" or "bigint" or "money" => Type == "money" ? 4 : 0, "decimal" or "numeric" => Scale ?? 0, _ => null };
        public string Collation => IsChar ? "SQL_Latin1_General_CP1_CI_AS" : null;

        /// <summary>The ODBC type code that sp_columns reports.</summary>
        public int OdbcType => Type switch { "int" => 4, "bigint" => -5, "smallint" => 5, "tinyint" => -6, "bit" => -7, "varchar" => 12, "nvarchar" => -9, "char" => 1, "nchar" => -8, "text" => -1, "ntext" => -10, "datetime" or "smalldatetime" or "datetime2" => 11, "date" => 9, "decimal" => 3, "numeric" => 2, "float" => 6, "real" => 7, "money" => 3, _ => 12 };
    }

    public class ConstraintDef
    {
        public string Name, Type;
        public List<string> Columns = new List<string>();
        public string ReferencedTable;
        public List<string> ReferencedColumns = new List<string>();
    }

    public class IndexDef
    {
        public string Name;
        public bool Unique, Clustered;
        public List<string> Columns = new List<string>();
    }

    public class DbObject
    {
        public int Id;
        public string Name, Type, Definition;
        public DateTime Created = DateTime.Now, Modified = DateTime.Now;
        public List<ColumnDef> Columns = new List<ColumnDef>();
        public List<ConstraintDef> Constraints = new List<ConstraintDef>();
        public List<IndexDef> Indexes = new List<IndexDef>();

        public string TypeDesc => Type switch { "U" => "USER_TABLE", "V" => "VIEW", _ => "SQL_STORED_PROCEDURE" };
        public string HelpType => Type switch { "U" => "user table", "V" => "view", _ => "stored procedure" };
    }

    public class Database
    {
        public string Name, DataFile;
        public string[] FileNames;
        public int Id;
        public DateTime Created = DateTime.Now;
        public SqliteConnection Connection;
        public List<DbObject> Objects = new List<DbObject>();
        public List<(string Name, string ClrName, string PermissionSet, DateTime Created)> Assemblies = new List<(string, string, string, DateTime)>();
        int nextId = 1000;

        public int NextId() => nextId += 16;

        /// <summary>Finds an object by name in any casing, with or without brackets and a schema.</summary>
        public DbObject Find(string name)
        {
            if (name == null) return null;
            string plain = name.Replace("[", "").Replace("]", "").Trim();
            int dot = plain.LastIndexOf('.');
            if (dot >= 0) plain = plain.Substring(dot + 1);
            return Objects.FirstOrDefault(o => string.Equals(o.Name, plain, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>Objects a view's or procedure's definition names, found in its words.</summary>
        public IEnumerable<DbObject> References(DbObject o)
        {
            if (o.Definition == null) return Enumerable.Empty<DbObject>();
            HashSet<string> words = new HashSet<string>(Sql.Tokens(o.Definition).Where(t => t.IsWord).Select(t => t.Word), StringComparer.OrdinalIgnoreCase);
            return Objects.Where(x => x != o && words.Contains(x.Name));
        }

        /// <summary>
        /// dbo-qualified names in a view's or procedure's definition that name no object. SQL Server
        /// keeps such a reference, with no referenced_id, until the object is made.
        /// </summary>
        public IEnumerable<string> Unresolved(DbObject o)
        {
            List<Token> t = o.Definition == null ? new List<Token>() : Sql.Tokens(o.Definition);
            return Enumerable.Range(2, Math.Max(0, t.Count - 2))
                .Where(i => t[i].IsWord && t[i - 1].Text == "." && t[i - 2].Upper == "DBO" && Find(t[i].Word) == null)
                .Select(i => t[i].Word).Distinct(StringComparer.OrdinalIgnoreCase);
        }
    }
}
