/*
 * Selects tasks in round-robin order from ListTask. Schedules advances a shared index and makes
 * one task current, CheckTask lets callers test whether their name is current, and SetTask names
 * the priority-2-or-higher task that may run. Init and GotoMain choose a starting task, and
 * ListTask must be filled before any of these methods are called.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BMS_TOOL
{
    public class ThreadTask
    {
        private static int Index = 0;

        private static string setTask = "";

        private static string nowTask = "";

        public static List<TaskType> ListTask = new List<TaskType>();
        public class TaskType
        {
            public string Name;

            public int Priority;
        }

        /// <summary>
        /// Picks the first entry with priority 0 and leaves nowTask unchanged if there is none.
        /// </summary>
        public static void Init()
        {
            for (int i = 0; i < ListTask.Count; i++)
            {
                if (ListTask[i].Priority == 0)
                {
                    nowTask = ListTask[i].Name;
                    return;
                }
            }
        }

        public static void SetTask(string task)
        {
            setTask = task;
        }

        public static bool CheckTask(string task)
        {
            return task == nowTask;
        }

        public static void GotoMain()
        {
            nowTask = ListTask[0].Name;
        }

        /// <summary>
        /// An entry with priority below 2 becomes current when it is reached. An entry with a
        /// higher priority becomes current only if it matches the name given to SetTask; otherwise
        /// the method recurses to the next entry.
        /// </summary>
        public static void Schedules()
        {
            if (++Index >= ListTask.Count)
            {
                Index = 0;
            }
            if (ListTask[Index].Priority < 2)
            {
                nowTask = ListTask[Index].Name;
                return;
            }
            else
            {
                if (setTask == ListTask[Index].Name)
                {
                    nowTask = ListTask[Index].Name;
                    return;
                }
                Schedules();
            }
        }
    }
}
