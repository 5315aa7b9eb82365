/*
 * Pairs two table names and their column strings with an integer identical value and
 * storedProcsMatch text that starts empty.
 */
namespace SQLCompareTool
{
    public class TableComparisons
    {
        public string tableA;
        public string tableB;
        public string tableA_columns;
        public string tableB_columns;
        public int identical;
        public string storedProcsMatch = "";
    }
}
