/*
 * Declares two enums: the current drawing action mode and how coordinates are displayed.
 */
namespace ClassLibrary_DRAWING
{  
   //1.绘图动作方式.
    public enum draw_method_TYPE
    { 
        /// <summary>
        /// As the first member, no is the value zero, so an unassigned draw_method_TYPE field reads
        /// as no.
        /// </summary>
        no,
        arrow, 
        shift,
        add_edit_point,//增加修改节点.
        edit_graph,
        ruler,        //出光深度测量尺;产品打标时测量产品高度尺;
    };
    public enum CoordinateType
    {
        right_angle,//直角坐标.
        polar,//极坐标.
        not_display,//不显示坐标.
    };
}
