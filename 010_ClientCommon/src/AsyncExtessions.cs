/*
 * Runs a request (a server call or other work) for a view model: the request is logged, a failure
 * is logged and handed to the caller's error action instead of being thrown, and the caller gets
 * the result, or the type's default when the request failed.
 */
using Client.Common.Base;
using Client.Common.ViewModel;
using Lib.Log;
using System;
using System.Threading.Tasks;

namespace Client.Common
{
    public static class AsyncExtessions
    {
        /// <summary>
        /// onError runs when the request fails; isShowMessage also shows the failure to the user;
        /// usingPointLoad shows the owner's waiting mark while the request runs.
        /// </summary>
        public static async Task<T> ExecuteRequestAsync<T>(this object owner, Task<T> task, string name = null, Action onError = null, bool isShowMessage = false, bool isLog = true, bool usingPointLoad = false)
        {
            return await Run(owner, task, name, ex => onError?.Invoke(), isShowMessage, isLog, usingPointLoad && owner is ViewModelBase vm ? busy => vm.IsShowWaiting = busy : (Action<bool>)null);
        }

        public static Task ExecuteRequestAsync(this object owner, Task task, string name = null, Action onError = null, bool isShowMessage = false, bool isLog = true, bool usingPointLoad = false)
        {
            return ExecuteRequestAsync(owner, AsResult(task), name, onError, isShowMessage, isLog, usingPointLoad);
        }

        /// <summary>As ExecuteRequestAsync, with the failure handed to callback and busy told when the request starts and ends.</summary>
        public static Task<T> ExecuteRequestHandleAsync<T>(this object owner, Task<T> task, string name = null, Action<Exception> callback = null, bool isShowMessage = false, bool isLog = true, Action<bool> busy = null)
        {
            return Run(owner, task, name, callback, isShowMessage, isLog, busy);
        }

        public static Task ExecuteRequestHandleAsync(this object owner, Task task, string name = null, Action<Exception> callback = null, bool isShowMessage = false, bool isLog = true, Action<bool> busy = null)
        {
            return Run(owner, AsResult(task), name, callback, isShowMessage, isLog, busy);
        }

        /// <summary>Runs the request, then success on its success or error on its failure.</summary>
        public static Task<T> ExecuteRequestTask<T>(this object owner, Task<T> task, string name = null, Action success = null, Action<Exception> error = null, Action<bool> busy = null, bool isShowMessage = false)
        {
            return Run(owner, task, name, error, isShowMessage, true, busy, result => { success?.Invoke(); return Task.CompletedTask; });
        }

        public static Task ExecuteRequestTask(this object owner, Task task, string name = null, Action success = null, Action<Exception> error = null, Action<bool> busy = null, bool isShowMessage = false)
        {
            return ExecuteRequestTask(owner, AsResult(task), name, success, error, busy, isShowMessage);
        }

        /// <summary>Runs the request, then hands its result to success, or its failure to error.</summary>
        public static Task<T> ExecuteRequestIMTask<T>(this object owner, Task<T> task, string name, Func<T, Task> success, Action<Exception> error = null, Action<bool> busy = null)
        {
            return Run(owner, task, name, error, false, true, busy, success);
        }

        public static Task<T> ExecuteRequestIMTask<T>(this object owner, Task<T> task, string name, Action<T> success, Action<Exception> error = null, Action<bool> busy = null)
        {
            return ExecuteRequestIMTask(owner, task, name, result => { success?.Invoke(result); return Task.CompletedTask; }, error, busy);
        }

        static async Task<T> Run<T>(object owner, Task<T> task, string name, Action<Exception> onError, bool isShowMessage, bool isLog, Action<bool> busy, Func<T, Task> success = null)
        {
            var label = $"{owner?.GetType().Name} -> {name}";
            busy?.Invoke(true);
            T result;
            try
            {
                if (isLog)
                    Log.Info("Request " + label);
                result = await task;
            }
            catch (Exception ex)
            {
                Log.Error("Request failed " + label, ex);
                if (isShowMessage)
                    MessageBase.Tips(ex.ExceptionMessage());
                onError?.Invoke(ex);
                return default(T);
            }
            finally
            {
                busy?.Invoke(false);
            }
            if (success != null)
                await success(result);
            return result;
        }

        static async Task<bool> AsResult(Task task)
        {
            await task;
            return true;
        }
    }
}
