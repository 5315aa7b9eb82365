/*
 * Carries a dependency-box control with its name, type, query text, coordinates, size, level,
 * parent name and graph layer. The empty constructor leaves every field at its default.
 */
namespace SQLCompareTool
{
    public class DrawDependencyDetail
    {
        public UserControls.DependencyBox dependencyObject;
        public string objectName;
        public string dependencyType;
        public string dependencyQuery;
        public int pointA;
        public int pointB;
        public int lineX;
        public int lineY;
        public int width;
        public int height;
        public int ChildID;

        public int level;
        public string parentName;
        public bool MainParent;
        public int graphlayer;

        public DrawDependencyDetail()
        {


        }
    }
}
