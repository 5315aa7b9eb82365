/*
 * Holds one table column's metadata, all as strings, plus an integer identical value, an orphane
 * flag and DontMatch text that starts empty.
 */
namespace SQLCompareTool
{
    public class TableColumns
    {
        public string tableName;
        public string columnName;
        public string type;
        public string computed;
        public string length;
        public string prec;
        public string scale;
        public string nullable;
        public string trimtrail;
        public string fixedleng;
        public string collat;
        public int identical;
        public bool orphane;
        public string DontMatch = "";
    }


}
