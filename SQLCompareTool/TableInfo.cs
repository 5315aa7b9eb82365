/*
 * Describes one table with a compareTable flag, its name, an initially empty TableColumns list, an
 * identical value and an orphane flag.
 */
using System.Collections.Generic;

namespace SQLCompareTool
{
    public class TableInfo
    {
        public bool compareTable;
        public string tableName;
        public List<TableColumns> tableColumns = new List<TableColumns>();
        public int identical;
        public bool orphane;
    }
}
