// Stand-in for the Windows Task Scheduler service, which the TaskScheduler package only wraps through
// COM. Only what TaskScheduleHelper and a caller's IRecurrence use. Registering a task writes it to a
// text file named after it in the folder named by TASKSCHEDULER_STANDIN_DIR, else <temp>/Tasks: one
// line per action, one per trigger, and the user and logon type when given.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Microsoft.Win32.TaskScheduler
{
    public enum TaskCreation
    {
        Create = 2,
        Update = 4,
        CreateOrUpdate = 6
    }

    public enum TaskLogonType
    {
        None = 0,
        Password = 1,
        S4U = 2,
        InteractiveToken = 3,
        Group = 4,
        ServiceAccount = 5,
        InteractiveTokenOrPassword = 6
    }

    public abstract class Trigger
    {
        public DateTime StartBoundary { get; set; } = DateTime.Now;
    }

    public class DailyTrigger : Trigger
    {
        public DailyTrigger(short daysInterval = 1)
        {
            DaysInterval = daysInterval;
        }

        public short DaysInterval { get; set; }

        public override string ToString() => $"Daily every {DaysInterval} day(s) from {StartBoundary:s}";
    }

    public class ExecAction
    {
        public ExecAction(string path, string arguments = null, string workingDirectory = null)
        {
            Path = path;
            Arguments = arguments;
            WorkingDirectory = workingDirectory;
        }

        public string Path { get; set; }
        public string Arguments { get; set; }
        public string WorkingDirectory { get; set; }

        public override string ToString() => string.IsNullOrEmpty(Arguments) ? Path : $"{Path} {Arguments}";
    }

    public class TaskDefinition : IDisposable
    {
        public List<Trigger> Triggers { get; } = new List<Trigger>();
        public List<ExecAction> Actions { get; } = new List<ExecAction>();

        public void Dispose() { }
    }

    public class TaskFolder
    {
        private readonly string _directory;

        internal TaskFolder(string directory)
        {
            _directory = directory;
        }

        public void RegisterTaskDefinition(string path, TaskDefinition definition)
        {
            RegisterTaskDefinition(path, definition, TaskCreation.CreateOrUpdate, null);
        }

        /// <summary>
        /// Writes the task's file; registering again replaces it. The password is not kept.
        /// </summary>
        public void RegisterTaskDefinition(string path, TaskDefinition definition, TaskCreation createType, string userId, string password = null, TaskLogonType logonType = TaskLogonType.S4U)
        {
            var lines = definition.Actions.Select(action => "Action: " + action)
                .Concat(definition.Triggers.Select(trigger => "Trigger: " + trigger)).ToList();
            if (!string.IsNullOrEmpty(userId))
            {
                lines.Add("User: " + userId);
                lines.Add("LogonType: " + logonType);
            }
            Directory.CreateDirectory(_directory);
            File.WriteAllLines(System.IO.Path.Combine(_directory, path.TrimStart('\\', '/') + ".txt"), lines);
        }
    }

    public class TaskService : IDisposable
    {
        public TaskFolder RootFolder { get; } = new TaskFolder(Environment.GetEnvironmentVariable("TASKSCHEDULER_STANDIN_DIR") ?? Path.Combine(Path.GetTempPath(), "Tasks"));

        public TaskDefinition NewTask() => new TaskDefinition();

        public void Dispose() { }
    }
}
