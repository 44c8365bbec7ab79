/*
 * Keeps an undo/redo history of bank-group snapshots. The previous list always ends with the
 * current state, and the next list holds undone states. Saving pushes a new snapshot, drops the
 * oldest past 20 and clears redo. Undo and redo move the top entry between the lists and raise an
 * event carrying the state to restore. After each change a second event reports both list counts.
 * init should run first so the history has a baseline entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ClassLibrary_common;

namespace ClassLibrary_GUI
{
    class Class_OperateRecord
    {
        /// <summary>
        /// Wraps a fresh class_record_data built from the given record's BankGroup, so handlers
        /// never hold the instance stored in the history lists.
        /// </summary>
        public class previous_next_operate_EventArgs : EventArgs
        {
            class_record_data record_data;
            public previous_next_operate_EventArgs(class_record_data record_data_in)
            {
                record_data = new class_record_data(record_data_in.BankGroup);
            }

            public class_record_data Record_Data
            {
                get
                {
                    return record_data;
                }
                
            }
        }
        public event EventHandler<previous_next_operate_EventArgs> event_previous_next_operate;
        void On_event_previous_next_operate(previous_next_operate_EventArgs e)
        {
            var temp = event_previous_next_operate;
            if (temp != null)
            {
                temp(this, e);
            }
        }

        /// <summary>
        /// Carries both list sizes, e.g. (1, 0) right after init.
        /// </summary>
        public class Change_previous_next_status_EventArgs : EventArgs
        {
            private int previous_operate_count;
            private int next_operate_count;
            public Change_previous_next_status_EventArgs(int previous_operate_count_in, int next_operate_count_in)
            {
                 previous_operate_count = previous_operate_count_in;
                 next_operate_count = next_operate_count_in;
            }
            public int Previous_Operate_Count
            {
                get
                {
                    return previous_operate_count; 
                }

            }
            public int Next_Operate_Count
            {
                get
                {
                    return next_operate_count;
                }

            }
        }
        public event EventHandler<Change_previous_next_status_EventArgs> Change_previous_next_status;
        void OnChange_previous_next_status(Change_previous_next_status_EventArgs e)
        {
            var temp = Change_previous_next_status;
            if (temp != null)
            {
                temp(this, e);
            }
        }

        /// <summary>
        /// The last element is the current state; undo never removes the only remaining entry.
        /// </summary>
        List<class_record_data> previous_region_list;
        /// <summary>
        /// Stack of undone states whose last element is restored first by operate_next.
        /// </summary>
        List<class_record_data> next_region_list;
        public Class_OperateRecord()
        {
            previous_region_list = new List<class_record_data>();
            next_region_list = new List<class_record_data>();
         
        }
        /// <summary>
        /// Clears both stacks and records the given banks as the single baseline entry, so counts
        /// become (1, 0) and the status event fires twice.
        /// </summary>
        public void init(List<Class_BANK> BankGroup_in)
        {
            previous_region_list.Clear();
            next_region_list.Clear();
            save_record_data_operate(BankGroup_in);
            OnChange_previous_next_status(new Change_previous_next_status_EventArgs(previous_region_list.Count, next_region_list.Count));
        }
        /// <summary>
        /// Any new save invalidates redo history. With 20 entries already stored, index 0 is
        /// removed first, so the count stays at 20.
        /// </summary>
        public void save_record_data_operate(List<Class_BANK> BankGroup_in)
        {
            if (previous_region_list.Count >= 20)
            {
                previous_region_list.RemoveAt(0);
            }
            previous_region_list.Add(new class_record_data(BankGroup_in));
            next_region_list.Clear();
            OnChange_previous_next_status(new Change_previous_next_status_EventArgs(previous_region_list.Count, next_region_list.Count));  
        }
        /// <summary>
        /// The popped current state goes onto redo, and the new last entry is announced. Example:
        /// counts (3, 0) become (2, 1), and the event carries a copy of entry 1.
        /// </summary>
        public void operate_return()
        {
            if (previous_region_list.Count <= 1)
            {
                return;
            }
            next_region_list.Add(previous_region_list[previous_region_list.Count - 1]);
            previous_region_list.RemoveAt(previous_region_list.Count - 1);
            On_event_previous_next_operate(new previous_next_operate_EventArgs(previous_region_list[previous_region_list.Count - 1]));

            OnChange_previous_next_status(new Change_previous_next_status_EventArgs(previous_region_list.Count, next_region_list.Count));    
            
        }
        /// <summary>
        /// The event fires before the lists change, so handlers see the restored entry still on the
        /// redo stack.
        /// </summary>
        public void operate_next()
        {
            if (next_region_list.Count == 0)
            {
                return;
            }
            On_event_previous_next_operate(new previous_next_operate_EventArgs(next_region_list[next_region_list.Count - 1]));
            previous_region_list.Add(next_region_list[next_region_list.Count - 1]);
            next_region_list.RemoveAt(next_region_list.Count - 1);
            OnChange_previous_next_status(new Change_previous_next_status_EventArgs(previous_region_list.Count, next_region_list.Count));    
        }
 
    }
    /// <summary>
    /// Holds its own Class_BANK objects rebuilt from another group, so later edits to the source
    /// list do not alter the snapshot. An empty input yields an empty group.
    /// </summary>
    class class_record_data
    {
        public List<Class_BANK> BankGroup;
        public class_record_data(List<Class_BANK> BankGroup_in)
        {
            BankGroup = new List<Class_BANK>();
            // Each bank keeps its index. The second constructor argument is 2 when the group has
            // more than four banks and 1 otherwise.
            for (int i = 0; i < BankGroup_in.Count; i++)
            {
               if(BankGroup_in.Count>4)
               {
                   BankGroup.Add(new Class_BANK(i,2));
               }
                else
               {
                    BankGroup.Add(new Class_BANK(i, 1));
               }
            }
            for (int i = 0; i < BankGroup_in.Count; i++)
            {
                if (BankGroup_in[i].USE_FLAG == false)
                {
                    BankGroup[i].USE_FLAG = false;
                }
                else
                {
                    BankGroup[i].USE_FLAG = true;
                }
            }
            // Region data is copied only after every bank has been created and flagged.
            for (int i = 0; i < BankGroup_in.Count; i++)
            {
                BankGroup[i].copy_all_region_data(BankGroup_in[i]);
            }
        }
    }
}
