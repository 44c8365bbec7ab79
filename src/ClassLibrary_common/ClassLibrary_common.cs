/*
 * Declares shared enums for graph kind, drawing-range mode, graph operation, laser type, region
 * type and region status.
 */
using System.Security.Cryptography;


namespace ClassLibrary_common
{
    //1.图元类型.
    public enum graph_type
    {
        point,
        line,
        rectangle,
        polygon,
        free_line,
        circular,
        sector
    };

    //设置绘图范围模式.
    public enum reset_mode_type
    {
        /// <summary>
        /// Starting at 1 makes manul_auto 2 and manul_manul 3, and leaves 0 unnamed, so a default
        /// reset_mode_type matches no member.
        /// </summary>
        auto_auto = 1,
        manul_auto,
        manul_manul,
    };
  

    //2.图元操作类别.
    public enum graph_operate
    {
        add,
        delete
    };

    //3.激光器类型.
    public enum laserscan_type
    {
         LS1B,
         LS4B,
         LS8B,
         LS16B
    };

    /// <summary>
    /// This shares its name with ClassLibrary_Print.region_type, so a file using both namespaces
    /// must qualify it.
    /// </summary>
    public enum region_type
    { 
        protect,
        warn1,
        warn2
    };

    public enum region_status
    {
        region_null,
        normal,
        error
    };
}
