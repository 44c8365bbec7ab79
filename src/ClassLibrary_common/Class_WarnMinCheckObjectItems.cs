/*
 * Builds the fixed set of warning minimum-target sizes (30, 40, 50, 70 and 150), pairing each
 * diameter with the distances at the same index of three Class_parameter arrays. The objects go
 * into a public list in ascending diameter order. Their diameters are also copied once into an
 * array that GetAllWarnMinCheckObjectDiameter hands out.
 */
using System.Collections.Generic;
using ClassLibrary_parameter;

namespace ClassLibrary_common
{
    public class Class_WarnMinCheckObjectItems
    {
        //最小目标的各大小的配置
        Class_parameter my_parameter = new Class_parameter();

        Class_MinCheckObject warn_min_check_object_30;
        Class_MinCheckObject warn_min_check_object_40;
        Class_MinCheckObject warn_min_check_object_50;
        Class_MinCheckObject warn_min_check_object_70;
        Class_MinCheckObject warn_min_check_object_150;

        //最小目标集合列表
        public List<Class_MinCheckObject> WarnMinCheckObject_List;
        private int[] AllWarnMinCheckObjectDiameter;

        public Class_WarnMinCheckObjectItems()
        {
            // my_parameter is created by its field initializer before this body runs. Each of the
            // three parameter arrays needs at least five entries, since indices 0 to 4 are read
            // and a shorter array throws IndexOutOfRangeException.
            this.warn_min_check_object_30 = new Class_MinCheckObject(30, my_parameter.Warn_Min_Check_Distance_M[0], my_parameter.Warn_Min_Check_Distance_MM[0],my_parameter.Warn_Min_Check_Distance_MM_Min[0]);
                
            this.warn_min_check_object_40 = new Class_MinCheckObject(40, my_parameter.Warn_Min_Check_Distance_M[1], my_parameter.Warn_Min_Check_Distance_MM[1], my_parameter.Warn_Min_Check_Distance_MM_Min[1]);

            this.warn_min_check_object_50 = new Class_MinCheckObject(50, my_parameter.Warn_Min_Check_Distance_M[2], my_parameter.Warn_Min_Check_Distance_MM[2], my_parameter.Warn_Min_Check_Distance_MM_Min[2]);
            
            this.warn_min_check_object_70 = new Class_MinCheckObject(70, my_parameter.Warn_Min_Check_Distance_M[3], my_parameter.Warn_Min_Check_Distance_MM[3], my_parameter.Warn_Min_Check_Distance_MM_Min[3]);

            this.warn_min_check_object_150 = new Class_MinCheckObject(150,my_parameter.Warn_Min_Check_Distance_M[4], my_parameter.Warn_Min_Check_Distance_MM[4], my_parameter.Warn_Min_Check_Distance_MM_Min[4]);

            this.WarnMinCheckObject_List = new List<Class_MinCheckObject>();

            // Adding in this order keeps list index i equal to the parameter index used for that
            // object; for example, list index 3 is the 70 target built from element 3.
            this.WarnMinCheckObject_List.Add(warn_min_check_object_30);
            this.WarnMinCheckObject_List.Add(warn_min_check_object_40);
            this.WarnMinCheckObject_List.Add(warn_min_check_object_50);
            this.WarnMinCheckObject_List.Add(warn_min_check_object_70);
            this.WarnMinCheckObject_List.Add(warn_min_check_object_150);

            // The diameter array is filled once here, giving {30, 40, 50, 70, 150}; objects later
            // added to or removed from the public list do not change it.
            AllWarnMinCheckObjectDiameter = new int[WarnMinCheckObject_List.Count];
            for (int i = 0; i < WarnMinCheckObject_List.Count; i++)
            {
                AllWarnMinCheckObjectDiameter[i] = WarnMinCheckObject_List[i].DIAMETER;
            }
        }

        public int[] GetAllWarnMinCheckObjectDiameter()
        {
            // Returns the stored array itself, not a copy, so a caller writing into it changes
            // what every later call returns.
            return this.AllWarnMinCheckObjectDiameter;
        }
    }
}
