/*
 * Plain data holders for dependency drawing: a parent/child name pair, plus note and table
 * controls, each tagged with a graph layer number.
 */
namespace SQLCompareTool
{   
    public class FoundDepencies
    {
        public string parent;
        public string child;

    }
    public class DrawNotes
    {
        public UserControls.DependencyNote noteObject;
        public int ID;
        public string noteText;
        public int graphlayer;
    }
    public class DrawTable
    {
        public UserControls.DependencyTableInfo tableObject;
        public int graphlayer;
    }
}
