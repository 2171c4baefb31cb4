using Microsoft.Win32.TaskScheduler;
using System;
using System.Threading.Tasks;

namespace CALVEZA.Common.TaskScheduler
{
    /// <summary>
    /// This class allows schedule task management.
    /// </summary>
    public static class TaskScheduleHelper
    {
        /// <summary>
        /// Defines a scheduled task.
        /// </summary>
        /// <param name="name">The name or path of the task.</param>
        /// <param name="path">The path to the program to be executed.</param>
        /// <param name="arguments">The arguments to be used with program executable.</param>
        /// <param name="username">When passed will use this login, if not tries to user login ¡¡Windows!! PATH To Program Works Best With %SystemRoot%, not using it may cause issues!!</param>
        /// <param name="password">the password for the login.</param>
        public static void ScheduleTask(string name, string path, string arguments, IRecurrence recurrence, string username = null, string password = null)
        {
            // Major version 6 is Vista; on older systems the method returns without registering
            // anything and without an error.
            if (System.Environment.OSVersion.Version.Major >= 6) // checks if os is vista or higher
            {
                using (TaskService ts = new TaskService())
                using (TaskDefinition td = ts.NewTask())
                {
                    // With no recurrence, the task gets no trigger.
                    if (recurrence != null)
                    {
                        td.Triggers.Add(recurrence.CreateTrigger());
                    }
                    // Null leaves the working directory unset.
                    td.Actions.Add(new ExecAction(path, arguments, null));

                    // A null or empty username registers the task without an account; any other
                    // value registers it for that account with CreateOrUpdate, so an existing task
                    // of the same name is replaced.
                    if (string.IsNullOrEmpty(username))
                    {
                        ts.RootFolder.RegisterTaskDefinition(name, td);
                    }
                    else
                    {
                        // user specific task
                        ts.RootFolder.RegisterTaskDefinition(name, td, TaskCreation.CreateOrUpdate, username, password, TaskLogonType.InteractiveTokenOrPassword);
                    }
                }
            }
        }
    }
}
