/*
 * Builds the fixed set of five minimum-detection objects, with diameters 30, 40, 50, 70 and 150.
 * Each object is paired with the distance entries at the same index of a freshly created
 * Class_parameter. The constructor creates the objects, appends them in ascending diameter order,
 * then copies each DIAMETER into a cached int array, so list position i and array position i
 * describe the same object.
 */
namespace ClassLibrary_common
{
    using System.Collections.Generic;

    /// <summary>
    /// 存放系统所有安全检测对象的class
    /// </summary>
    public class Class_SafeMinCheckObjectItems
    {
        /// <summary>
        /// Created in the constructor; its Safe_Min_Check_Distance_M, _MM and _MM_Min arrays must
        /// each hold at least five entries, since indices 0 to 4 are read.
        /// </summary>
        ClassLibrary_parameter.Class_parameter my_parameter;

#region 设置安全检测对象
        private Class_MinCheckObject safe_min_check_object_30;//30mm安全检测对象
        private Class_MinCheckObject safe_min_check_object_40;//40mm安全检测对象
        private Class_MinCheckObject safe_min_check_object_50;//50mm安全检测对象
        private Class_MinCheckObject safe_min_check_object_70;//70mm安全检测对象
        private Class_MinCheckObject safe_min_check_object_150;//150mm安全检测对象
        
        public List<Class_MinCheckObject> SafeMinCheckObject_List;//存放所有安全检测对象
#endregion

        private int[] AllSafeMinCheckObjectDiameter;//存放所有安全检测对象的直径

        //构造函数
        public Class_SafeMinCheckObjectItems()
        {
            my_parameter = new ClassLibrary_parameter.Class_parameter();

#region 初始化安全检测对象（在此处设置系统所有的安全检测对象）
            // Index 0 of every distance array goes with diameter 30, index 1 with 40, and so on up
            // to index 4 with 150; a sixth object needs a sixth entry in each array.
            safe_min_check_object_30 = new Class_MinCheckObject(30, my_parameter.Safe_Min_Check_Distance_M[0], my_parameter.Safe_Min_Check_Distance_MM[0], my_parameter.Safe_Min_Check_Distance_MM_Min[0]);
            safe_min_check_object_40 = new Class_MinCheckObject(40, my_parameter.Safe_Min_Check_Distance_M[1], my_parameter.Safe_Min_Check_Distance_MM[1], my_parameter.Safe_Min_Check_Distance_MM_Min[1]);
            safe_min_check_object_50 = new Class_MinCheckObject(50, my_parameter.Safe_Min_Check_Distance_M[2], my_parameter.Safe_Min_Check_Distance_MM[2], my_parameter.Safe_Min_Check_Distance_MM_Min[2]);
            safe_min_check_object_70 = new Class_MinCheckObject(70, my_parameter.Safe_Min_Check_Distance_M[3], my_parameter.Safe_Min_Check_Distance_MM[3], my_parameter.Safe_Min_Check_Distance_MM_Min[3]);
            safe_min_check_object_150 = new Class_MinCheckObject(150, my_parameter.Safe_Min_Check_Distance_M[4], my_parameter.Safe_Min_Check_Distance_MM[4], my_parameter.Safe_Min_Check_Distance_MM_Min[4]);
#endregion

            SafeMinCheckObject_List = new List<Class_MinCheckObject>();//实例化SafeMinCheckObject_List

            //将所有设置好的安全检测对象添加到SafeMinCheckObject_List中
            SafeMinCheckObject_List.Add(safe_min_check_object_30);
            SafeMinCheckObject_List.Add(safe_min_check_object_40);
            SafeMinCheckObject_List.Add(safe_min_check_object_50);
            SafeMinCheckObject_List.Add(safe_min_check_object_70);
            SafeMinCheckObject_List.Add(safe_min_check_object_150);

#region 将直径添加到内部的int[]里，以便调用
            // Sized from the list count rather than a literal five, so the diameter array follows
            // whatever the list holds at this point.
            AllSafeMinCheckObjectDiameter = new int[SafeMinCheckObject_List.Count];

            for (int i = 0; i < SafeMinCheckObject_List.Count; i++)
            {
                AllSafeMinCheckObjectDiameter[i] = SafeMinCheckObject_List[i].DIAMETER;
            }
#endregion

        }

        /// <summary>
        /// 获得SafeMinCheckObject_List里每个安全检测对象的直径，
        /// 并将其作为int[]返回，供用户调用
        /// </summary>
        /// <returns>整形数组</returns>
        public int[] GetAllSafeMinCheckObjectDiameter()
        {
            // Returns the cached array itself, so a caller writing into it changes what later
            // callers receive; DIAMETER changes made on list items after construction do not show
            // up here.
            return this.AllSafeMinCheckObjectDiameter;
        }
    }
}
