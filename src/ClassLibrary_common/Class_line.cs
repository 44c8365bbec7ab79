/*
 * Holds a line segment as two points fixed by the constructor and exposed read-only, so changing a
 * segment means creating a new instance.
 */
namespace ClassLibrary_common
{
    using System.Drawing;

    /// <summary>
    /// 标记线段的class
    /// </summary>
    public class Class_line
    {
        private Point start;//线段的起点
        private Point final;//线段的终点

        public Class_line(Point start_in, Point final_in)
        {
            this.start = start_in;
            this.final = final_in;
        }

        public Point START
        {
            get { return this.start; }
        }
        public Point FINAL
        {
            get { return this.final; }
        }
    }
}
