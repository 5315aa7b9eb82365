/*
 * One report entry with empty-default description, item text and an integer match value.
 */
namespace SQLCompareTool
{
    public class ReportItems
    {
        public string _description = "";
        public string _item;
        public int _itemMatch;
    }
}
