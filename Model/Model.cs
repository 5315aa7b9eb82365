/*
 * Plain data holders with public fields and empty constructors, so every field starts at its type
 * default: column metadata, a set of boolean option flags, and elapsed-time records keyed by
 * client network address, gathered into a list wrapper. No member has behavior; callers fill and
 * read the fields directly.
 */
using System.Collections.Generic;

namespace Model
{
    public class Model
    {
        public Model()
        { }

        /// <summary>
        /// Nested inside Model, so outside code names it Model.Model.DatabaseColumns; ColumnLength
        /// stays 0 until set.
        /// </summary>
        public class DatabaseColumns
        {
            public string TableName;
            public string ColumnName;
            public string ColumnType;
            public int ColumnLength;

            public DatabaseColumns()
            { }
        }

        /// <summary>
        /// Every flag starts false because the constructor assigns nothing, so a caller sets only
        /// the options it wants on.
        /// </summary>
        public class OptionsSelected
        {
            public bool chkClusteredIndexes;
            public bool chkDriChecks;
            public bool chkDriClustered;
            public bool chkDriDefaults;
            public bool chkDriForeignKeys;
            public bool chkIndexes;
            public bool chkDriIndexes;
            public bool chkDriNonClustered;
            public bool chkDriPrimaryKeys;
            public bool chkDriUniqueKeys;
            public bool chkDriWithNoCheck;
            public bool chkExtendedProperties;
            public bool chkFullTextCatalogs;
            public bool chkFullTextIndexes;
            public bool chkFullTextStopLists;
            public bool chkAssemblies;
            public bool chkCollation;
            public bool chkIdentities;
            public bool chkFileStream;
            public bool chkFileGroup;
            public bool chkFileStreamColumn;
            public bool chkIndexPartitionSchemes;
            public bool chkTablePartitionSchemes;
            public bool chkTriggers;
            public bool chkNonClusteredIndexes;
            public bool chkXMLIndexes;
            public bool chkScriptDrops;
            public bool chkScriptIfExists;
            public OptionsSelected()
            { }
        }
    }

    public class UsageGraph
    {
        public string client_net_address;
        public int total_elapsed_minutes;
        public int total_elapsed_seconds;
        public UsageGraph()
        { }
    }

    public class GraphCollection
    {
        /// <summary>
        /// The constructor does not create this list, so it stays null until a caller assigns one.
        /// </summary>
        public List<UsageGraph> _UsageGraph;
        public GraphCollection()
        { }
    }
}
