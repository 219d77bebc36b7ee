/*
 * Races a task against a delay of the given milliseconds; if the delay wins, it returns default(T)
 * and leaves the task running.
 */
using System;
using System.Threading.Tasks;

namespace LanneTra.BLL.Requests
{
    public static class TaskExtensions
    {
        public static async Task<T> WithTimeout<T>(this Task<T> task, int duration)
        {
            if (task == await Task.WhenAny(task, Task.Delay(duration)).ConfigureAwait(false))
                return task.Result;
            return default(T);
        }
    }
}
