/*
 * Carries one drawn shape between parts of the program as a graph_type, a graph_operate and a list
 * of points. A new instance starts as a point type with the add operation and an empty list. copy
 * overwrites all three from another instance.
 */
using System.Collections.Generic;
using System.Drawing;

namespace ClassLibrary_common                   
{
    /// <summary>
    /// 用于各个文件交换数据中间类
    /// </summary>
    public class Class_graph
    {
        private graph_type type;                //输入类型，点、直线、多点模式划、矩形
        /// <summary>
        /// The list is public and created once in the constructor; copy clears and refills this
        /// same list instead of replacing it.
        /// </summary>
        public List<Point> point_group;          
        private graph_operate operate;		    //具体操作

        public Class_graph()
        {
            this.type = graph_type.point;
            this.operate = graph_operate.add;
            this.point_group = new List<Point>();
        }

        public graph_type TYPE
        {
            get { return this.type; }
            set { this.type = value; }
        }

        /// <summary>
        /// 复制点集合
        /// </summary>
        /// <param name="graph"></param>
        public void copy(Class_graph graph)
        {
            // A null graph throws NullReferenceException here, before anything in this object is
            // changed.
            this.type = graph.type;
            this.operate = graph.operate;

            // Clearing first means only the source's points remain afterwards, in the source's
            // order.
            this.point_group.Clear();
            for (int i = 0; i < graph.point_group.Count; i++)
            {
                this.point_group.Add(new Point(graph.point_group[i].X, graph.point_group[i].Y));
            }
        }

        public graph_operate OPERATE
        {
            get { return this.operate; }
            set { this.operate = value; }
        }
    }
}
