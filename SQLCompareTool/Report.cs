/*
 * Holds two database names plus a growing list of report entries.
 */
using System.Collections.Generic;

namespace SQLCompareTool
{
    public class Report
    {
        public string _database1Name;
        public string _database2Name;
        public List<ReportItems> _items = new List<ReportItems>();
    }
}
