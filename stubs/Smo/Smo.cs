// Stand-in for SQL Server Management Objects (SMO). The served SMO package cannot connect under
// Mono, so this small replacement holds only the members DAL and CompareTableResults call. It reads
// the catalog of the server through System.Data.SqlClient and writes CREATE TABLE and CREATE INDEX
// scripts from it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using Microsoft.SqlServer.Management.Common;

namespace Microsoft.SqlServer.Management.Common
{
    public class ServerConnection
    {
        public bool LoginSecure { get; set; } = true;
        public string Login { get; set; }
        public string Password { get; set; }
    }
}

namespace Microsoft.SqlServer.Management.Sdk.Sfc
{
    /// <summary>Reads result sets for the object model; the caller's SQL carries no values.</summary>
    public static class CatalogReader
    {
        public static DataTable Read(string connectionString, string sql)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlDataAdapter adapter = new SqlDataAdapter(sql, conn))
            {
                DataTable table = new DataTable();
                adapter.Fill(table);
                return table;
            }
        }
    }
}

namespace Microsoft.SqlServer.Management.Smo.Agent
{
    /// <summary>SQL Server Agent is not part of this stand-in; the namespace only has to exist.</summary>
    public class JobServer { }
}

namespace Microsoft.SqlServer.Management.Smo
{
    using Microsoft.SqlServer.Management.Sdk.Sfc;

    public class Server
    {
        public string Name { get; }
        public ServerConnection ConnectionContext { get; } = new ServerConnection();
        public DatabaseCollection Databases { get; }

        public Server(string name)
        {
            Name = name;
            Databases = new DatabaseCollection(this);
        }

        internal string ConnectionString(string database)
        {
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder { DataSource = Name, InitialCatalog = database };
            builder.IntegratedSecurity = ConnectionContext.LoginSecure;
            if (!ConnectionContext.LoginSecure)
            {
                builder.UserID = ConnectionContext.Login ?? "";
                builder.Password = ConnectionContext.Password ?? "";
            }
            return builder.ConnectionString;
        }
    }

    public class DatabaseCollection
    {
        readonly Server server;
        internal DatabaseCollection(Server server) { this.server = server; }

        /// <summary>Null when the server holds no database of that name.</summary>
        public Database this[string name]
        {
            get
            {
                // Each lookup reads sys.databases again and returns a new Database with its own
                // table cache, so two lookups of one name give two objects. SMO fills its
                // collection once and hands back the same object.
                DataTable names = CatalogReader.Read(server.ConnectionString("master"), "SELECT name FROM sys.databases");
                foreach (DataRow row in names.Rows)
                {
                    if (string.Equals(row["name"].ToString(), name, StringComparison.OrdinalIgnoreCase))
                        return new Database(server, row["name"].ToString());
                }
                return null;
            }
        }
    }

    public class Database
    {
        readonly Server server;
        TableCollection tables;
        public string Name { get; }
        internal Database(Server server, string name) { this.server = server; Name = name; }

        public TableCollection Tables
        {
            get { return tables ?? (tables = TableCollection.Load(server.ConnectionString(Name))); }
        }
    }

    public class TableCollection : IEnumerable<Table>
    {
        readonly List<Table> tables = new List<Table>();

        internal static TableCollection Load(string connectionString)
        {
            TableCollection result = new TableCollection();
            Dictionary<string, Table> byName = new Dictionary<string, Table>(StringComparer.OrdinalIgnoreCase);
            foreach (DataRow row in CatalogReader.Read(connectionString, "SELECT TABLE_SCHEMA, TABLE_NAME, TABLE_TYPE FROM INFORMATION_SCHEMA.TABLES ORDER BY TABLE_NAME").Rows)
            {
                if (row["TABLE_TYPE"].ToString() != "BASE TABLE") continue;
                Table table = new Table(row["TABLE_SCHEMA"].ToString(), row["TABLE_NAME"].ToString());
                byName[table.Name] = table;
                result.tables.Add(table);
            }
            // Columns, keys and indexes are matched to a table by table name alone, with the
            // schema dropped. byName keeps only the last table of each name, so same-named tables
            // in two schemas share one entry here, while SMO keeps them apart by schema and name.
            Func<DataRow, Table> owner = row => byName.TryGetValue(row[0].ToString(), out Table t) ? t : null;

            foreach (DataRow row in CatalogReader.Read(connectionString, "SELECT TABLE_NAME, COLUMN_NAME, COLUMN_DEFAULT, IS_NULLABLE, DATA_TYPE, CHARACTER_MAXIMUM_LENGTH, NUMERIC_PRECISION, NUMERIC_SCALE, COLLATION_NAME FROM INFORMATION_SCHEMA.COLUMNS ORDER BY TABLE_NAME, ORDINAL_POSITION").Rows)
            {
                owner(row)?.Columns.Add(new Column
                {
                    Name = row["COLUMN_NAME"].ToString(),
                    DataType = row["DATA_TYPE"].ToString(),
                    MaxLength = row["CHARACTER_MAXIMUM_LENGTH"] as int?,
                    Precision = row["NUMERIC_PRECISION"] == DBNull.Value ? (int?)null : Convert.ToInt32(row["NUMERIC_PRECISION"]),
                    Scale = row["NUMERIC_SCALE"] == DBNull.Value ? (int?)null : Convert.ToInt32(row["NUMERIC_SCALE"]),
                    Nullable = row["IS_NULLABLE"].ToString() == "YES",
                    Default = row["COLUMN_DEFAULT"] as string,
                    Collation = row["COLLATION_NAME"] as string,
                });
            }
            foreach (DataRow row in CatalogReader.Read(connectionString, "SELECT t.name AS table_name, c.name, c.seed_value, c.increment_value FROM sys.identity_columns c INNER JOIN sys.tables t ON t.object_id = c.object_id").Rows)
            {
                Column column = owner(row)?.Columns.FirstOrDefault(c => string.Equals(c.Name, row["name"].ToString(), StringComparison.OrdinalIgnoreCase));
                if (column != null) column.Identity = "IDENTITY(" + row["seed_value"] + "," + row["increment_value"] + ")";
            }
            Dictionary<string, Constraint> constraints = new Dictionary<string, Constraint>(StringComparer.OrdinalIgnoreCase);
            foreach (DataRow row in CatalogReader.Read(connectionString, "SELECT tc.TABLE_NAME, tc.CONSTRAINT_NAME, tc.CONSTRAINT_TYPE, k.COLUMN_NAME FROM INFORMATION_SCHEMA.TABLE_CONSTRAINTS tc INNER JOIN INFORMATION_SCHEMA.KEY_COLUMN_USAGE k ON k.CONSTRAINT_NAME = tc.CONSTRAINT_NAME ORDER BY tc.CONSTRAINT_NAME, k.ORDINAL_POSITION").Rows)
            {
                Table table = owner(row);
                if (table == null) continue;
                string name = row["CONSTRAINT_NAME"].ToString();
                if (!constraints.TryGetValue(name, out Constraint constraint))
                {
                    constraint = new Constraint { Name = name, Type = row["CONSTRAINT_TYPE"].ToString() };
                    constraints[name] = constraint;
                    table.Constraints.Add(constraint);
                }
                constraint.Columns.Add(row["COLUMN_NAME"].ToString());
            }
            foreach (DataRow row in CatalogReader.Read(connectionString, "SELECT r.CONSTRAINT_NAME, u.TABLE_SCHEMA, u.TABLE_NAME, u.COLUMN_NAME FROM INFORMATION_SCHEMA.REFERENTIAL_CONSTRAINTS r INNER JOIN INFORMATION_SCHEMA.KEY_COLUMN_USAGE u ON u.CONSTRAINT_NAME = r.UNIQUE_CONSTRAINT_NAME ORDER BY u.ORDINAL_POSITION").Rows)
            {
                if (!constraints.TryGetValue(row["CONSTRAINT_NAME"].ToString(), out Constraint constraint)) continue;
                constraint.ReferencedTable = "[" + row["TABLE_SCHEMA"] + "].[" + row["TABLE_NAME"] + "]";
                constraint.ReferencedColumns.Add(row["COLUMN_NAME"].ToString());
            }
            Dictionary<string, Index> indexes = new Dictionary<string, Index>();
            foreach (DataRow row in CatalogReader.Read(connectionString, "SELECT t.name AS table_name, i.name, i.is_unique, i.type_desc, i.is_primary_key, c.name AS column_name, ic.is_descending_key FROM sys.indexes i INNER JOIN sys.tables t ON t.object_id = i.object_id INNER JOIN sys.index_columns ic ON ic.object_id = i.object_id AND ic.index_id = i.index_id INNER JOIN sys.columns c ON c.object_id = ic.object_id AND c.column_id = ic.column_id ORDER BY i.name, ic.key_ordinal").Rows)
            {
                Table table = owner(row);
                if (table == null) continue;
                string key = table.Name + "." + row["name"];
                if (!indexes.TryGetValue(key, out Index index))
                {
                    index = new Index(table, row["name"].ToString(), Convert.ToBoolean(row["is_unique"]), row["type_desc"].ToString(), Convert.ToBoolean(row["is_primary_key"]));
                    indexes[key] = index;
                    table.Indexes.Add(index);
                }
                index.Columns.Add("[" + row["column_name"] + "]" + (Convert.ToBoolean(row["is_descending_key"]) ? " DESC" : " ASC"));
            }
            return result;
        }

        public IEnumerator<Table> GetEnumerator() { return tables.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    internal class Column
    {
        public string Name, DataType, Default, Collation, Identity;
        public int? MaxLength, Precision, Scale;
        public bool Nullable;
    }

    internal class Constraint
    {
        public string Name, Type, ReferencedTable;
        public List<string> Columns = new List<string>();
        public List<string> ReferencedColumns = new List<string>();
    }

    public class Table
    {
        internal readonly List<Column> Columns = new List<Column>();
        internal readonly List<Constraint> Constraints = new List<Constraint>();
        public string Schema { get; }
        public string Name { get; }
        public IndexCollection Indexes { get; } = new IndexCollection();

        internal Table(string schema, string name) { Schema = schema; Name = name; }

        public override string ToString() { return "[" + Schema + "].[" + Name + "]"; }

        public StringCollection Script(ScriptingOptions options)
        {
            StringCollection script = new StringCollection();
            string exists = "EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'" + ToString().Replace("'", "''") + "') AND type in (N'U'))";
            if (options.ScriptDrops)
            {
                script.Add((options.IncludeIfNotExists ? "IF " + exists + Environment.NewLine : "") + "DROP TABLE " + this);
                return script;
            }
            script.Add("SET ANSI_NULLS ON");
            script.Add("SET QUOTED_IDENTIFIER ON");
            StringBuilder create = new StringBuilder();
            if (options.IncludeIfNotExists) create.AppendLine("IF NOT " + exists).AppendLine("BEGIN");
            create.AppendLine("CREATE TABLE " + this + "(");
            List<string> lines = Columns.Select(c => "\t" + ColumnDefinition(c, options)).ToList();
            // Every primary key is written as CLUSTERED and every unique key as NONCLUSTERED,
            // whatever index backs them, with no WITH options and no ON filegroup clause. SMO
            // scripts the key's actual index type and its storage clauses.
            foreach (Constraint pk in Constraints.Where(c => c.Type == "PRIMARY KEY" && options.DriPrimaryKey))
                lines.Add(" CONSTRAINT [" + pk.Name + "] PRIMARY KEY CLUSTERED " + Environment.NewLine + "(" + Environment.NewLine + string.Join("," + Environment.NewLine, pk.Columns.Select(c => "\t[" + c + "] ASC")) + Environment.NewLine + ")");
            foreach (Constraint unique in Constraints.Where(c => c.Type == "UNIQUE" && options.DriUniqueKeys))
                lines.Add(" CONSTRAINT [" + unique.Name + "] UNIQUE NONCLUSTERED (" + string.Join(", ", unique.Columns.Select(c => "[" + c + "] ASC")) + ")");
            create.AppendLine(string.Join("," + Environment.NewLine, lines)).Append(")");
            if (options.IncludeIfNotExists) create.AppendLine().Append("END");
            script.Add(create.ToString());
            if (options.DriDefaults)
            {
                foreach (Column column in Columns.Where(c => c.Default != null))
                    script.Add("ALTER TABLE " + this + " ADD  DEFAULT " + column.Default + " FOR [" + column.Name + "]");
            }
            if (options.DriForeignKeys)
            {
                foreach (Constraint fk in Constraints.Where(c => c.Type == "FOREIGN KEY" && c.ReferencedTable != null))
                {
                    script.Add("ALTER TABLE " + this + "  WITH " + (options.DriWithNoCheck ? "NOCHECK" : "CHECK") + " ADD  CONSTRAINT [" + fk.Name + "] FOREIGN KEY(" + string.Join(", ", fk.Columns.Select(c => "[" + c + "]")) + ")" + Environment.NewLine
                        + "REFERENCES " + fk.ReferencedTable + " (" + string.Join(", ", fk.ReferencedColumns.Select(c => "[" + c + "]")) + ")");
                    script.Add("ALTER TABLE " + this + " CHECK CONSTRAINT [" + fk.Name + "]");
                }
            }
            // A primary key written into CREATE TABLE above is not added again as its index.
            foreach (Index index in Indexes.Where(i => !(i.PrimaryKey && options.DriPrimaryKey)))
            {
                bool clustered = index.TypeDescription == "CLUSTERED";
                if (options.Indexes || (clustered ? options.ClusteredIndexes : options.NonClusteredIndexes))
                    foreach (string line in index.Script(options)) script.Add(line);
            }
            return script;
        }

        string ColumnDefinition(Column column, ScriptingOptions options)
        {
            string type = "[" + column.DataType + "]";
            if (column.MaxLength != null) type += "(" + (column.MaxLength == -1 ? "max" : column.MaxLength.ToString()) + ")";
            else if (column.DataType == "decimal" || column.DataType == "numeric") type += "(" + column.Precision + ", " + column.Scale + ")";
            string text = "[" + column.Name + "] " + type;
            if (column.Identity != null && !options.NoIdentities) text += " " + column.Identity;
            if (column.Collation != null && !options.NoCollation) text += " COLLATE " + column.Collation;
            return text + (column.Nullable ? " NULL" : " NOT NULL");
        }
    }

    public class IndexCollection : IEnumerable<Index>
    {
        readonly List<Index> indexes = new List<Index>();
        internal void Add(Index index) { indexes.Add(index); }
        public IEnumerator<Index> GetEnumerator() { return indexes.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class Index
    {
        readonly Table table;
        readonly bool unique;
        internal readonly bool PrimaryKey;
        internal readonly List<string> Columns = new List<string>();
        internal string TypeDescription { get; }
        public string Name { get; }

        internal Index(Table table, string name, bool unique, string typeDescription, bool primaryKey)
        {
            this.table = table;
            Name = name;
            this.unique = unique;
            TypeDescription = typeDescription;
            PrimaryKey = primaryKey;
        }

        public StringCollection Script(ScriptingOptions options)
        {
            string exists = "EXISTS (SELECT * FROM sys.indexes WHERE object_id = OBJECT_ID(N'" + table.ToString().Replace("'", "''") + "') AND name = N'" + Name.Replace("'", "''") + "')";
            // A primary key's index is the key itself, added and dropped as a constraint of its table.
            string create = PrimaryKey ? "ALTER TABLE " + table + " ADD CONSTRAINT [" + Name + "] PRIMARY KEY " + TypeDescription : "CREATE " + (unique ? "UNIQUE " : "") + TypeDescription + " INDEX [" + Name + "] ON " + table;
            string drop = PrimaryKey ? "ALTER TABLE " + table + " DROP CONSTRAINT [" + Name + "]" : "DROP INDEX [" + Name + "] ON " + table;
            string text = options.ScriptDrops
                ? (options.IncludeIfNotExists ? "IF " + exists + Environment.NewLine : "") + drop
                : (options.IncludeIfNotExists ? "IF NOT " + exists + Environment.NewLine : "") + create + Environment.NewLine + "(" + Environment.NewLine + "\t" + string.Join("," + Environment.NewLine + "\t", Columns) + Environment.NewLine + ")";
            return new StringCollection { text };
        }
    }

    /// <summary>
    /// Only the constructor and Server are here. SMO's Scripter also carries Options and Script
    /// methods, while this code writes scripts only through Table.Script and Index.Script.
    /// </summary>
    public class Scripter
    {
        public Server Server { get; }
        public Scripter(Server server) { Server = server; }
    }

    /// <summary>
    /// The options DataAccess sets. Those the stand-in's catalog can express change the script;
    /// the others are accepted and script nothing extra.
    /// </summary>
    public class ScriptingOptions
    {
        public bool ScriptDrops { get; set; }
        public bool IncludeIfNotExists { get; set; }
        public bool ClusteredIndexes { get; set; }
        public bool DriChecks { get; set; }
        public bool DriClustered { get; set; }
        public bool DriDefaults { get; set; }
        public bool DriForeignKeys { get; set; }
        public bool Indexes { get; set; }
        public bool DriIndexes { get; set; }
        public bool DriNonClustered { get; set; }
        public bool DriPrimaryKey { get; set; }
        public bool DriUniqueKeys { get; set; }
        public bool DriWithNoCheck { get; set; }
        public bool ExtendedProperties { get; set; }
        public bool FullTextCatalogs { get; set; }
        public bool FullTextIndexes { get; set; }
        public bool FullTextStopLists { get; set; }
        public bool NoAssemblies { get; set; }
        public bool NoCollation { get; set; }
        public bool NoIdentities { get; set; }
        public bool NoFileStream { get; set; }
        public bool NoFileGroup { get; set; }
        public bool NoFileStreamColumn { get; set; }
        public bool NoIndexPartitioningSchemes { get; set; }
        public bool NoTablePartitioningSchemes { get; set; }
        public bool Triggers { get; set; }
        public bool NonClusteredIndexes { get; set; }
        public bool XmlIndexes { get; set; }
    }
}
