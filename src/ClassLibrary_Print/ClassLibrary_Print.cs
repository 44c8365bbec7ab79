/*
 * Declares region type and region status enums; members take default values counting up from zero.
 */
using System.Windows.Forms;
using ClassLibrary_DRAWING;
namespace ClassLibrary_Print
{
    public enum region_type
    {
        protect,
        warn1,
        warn2,
    }
    public enum region_status
    { 
        region_null,
        normal,
        error
    }
}
