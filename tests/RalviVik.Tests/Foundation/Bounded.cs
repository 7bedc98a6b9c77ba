namespace RalviVik.Tests
{
    using System;
    using System.Diagnostics;
    using System.Threading.Tasks;
    using Xunit;

    /// <summary>Waits with an end: a step or program that does not finish in time fails its test instead of holding the run.</summary>
    public static class Bounded
    {
        public static readonly TimeSpan Limit = TimeSpan.FromMinutes(2);

        public static void Finish(this Task task, string what)
        {
            if (!task.Wait(Limit))
                Assert.Fail(what + " did not finish within " + Limit);
        }

        public static T Finish<T>(this Task<T> task, string what)
        {
            ((Task)task).Finish(what);
            return task.Result;
        }

        /// <summary>Waits for the program to end; one that runs on is killed.</summary>
        public static void Exit(this Process process, string what)
        {
            if (!process.WaitForExit((int)Limit.TotalMilliseconds))
            {
                process.Kill();
                Assert.Fail(what + " did not end within " + Limit);
            }
        }

        /// <summary>Reads the program's output up to the first line holding the text (null when it ends first); one that stays silent is killed.</summary>
        public static string WaitForLine(this Process process, string text)
        {
            var read = Task.Run(() =>
            {
                string line;
                while ((line = process.StandardOutput.ReadLine()) != null && !line.Contains(text))
                {
                }
                return line;
            });
            if (!read.Wait(Limit))
            {
                process.Kill();
                Assert.Fail(process.StartInfo.Arguments + " printed no \"" + text + "\" within " + Limit);
            }
            return read.Result;
        }
    }
}
