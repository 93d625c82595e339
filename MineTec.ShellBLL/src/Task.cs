/*
 * Runs delegates on pool threads through delegate BeginInvoke. It can optionally cover a container
 * control with a LoadingAnimationControl while the work runs. DoAsyncTask adds the overlay on the
 * container's thread, then starts the delegate with the container as its async state. The matching
 * callback calls EndInvoke, records any exception, and hides the overlay in a finally block. The
 * class also offers a Windows-only working-set trim and a helper that posts work to a control's
 * thread.
 */
using System;
using System.Management;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using WeldeRio.Utility;

namespace MineTec.ShellBLL
{
    public class Task
    {
        private static void ShowLoadingAnimation(Control container, string text)
        {
            // A container with no window yet (a module page whose Load runs before its panels have theirs, under
            // Mono) gets no animation, as HideLoadingAnimation skips it; the task still runs.
            if (container != null && container.IsHandleCreated)
            {
                // Invoke blocks the caller until the overlay is added. When called from the
                // container's own thread, the overlay is added directly.
                container.Invoke(new MethodInvoker(() =>
                {
                    var control = new LoadingAnimationControl(text);
                    container.Controls.Add(control);
                    // Fill docking plus BringToFront makes the overlay cover the container's other
                    // children.
                    control.Dock = DockStyle.Fill;
                    control.BringToFront();
                }));
            }
        }

        /// <summary>
        /// Removes the first LoadingAnimationControl found among the container's children. If two
        /// tasks share a container, each completion removes one overlay. InvalidOperationException,
        /// which Invoke throws when the handle is gone by the time it is called, is ignored.
        /// </summary>
        public static void HideLoadingAnimation(Control container)
        {
            try
            {
                if (container != null && container.IsHandleCreated)
                {
                    container.Invoke(new MethodInvoker(() =>
                    {
                        LoadingAnimationControl control = null;
                        foreach (Control c in container.Controls)
                        {
                            if (c is LoadingAnimationControl)
                            {
                                control = (c as LoadingAnimationControl);
                                break;
                            }
                        }

                        if (null != control)
                        {
                            // Kill disposes the image and both labels before the overlay leaves
                            // the container.
                            control.Kill();
                            container.Controls.Remove(control);
                        }
                    }));
                }
            }
            catch (InvalidOperationException) { }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
        }

        /// <summary>
        /// With a null container, no overlay is shown. The async state is then null, so the
        /// callback has nothing to hide.
        /// </summary>
        public static void DoAsyncTask(TaskInvoker d, Control container = null, string text = "   加载中，请稍候...")
        {
            try
            {
                ShowLoadingAnimation(container, text);

                // The container travels as the async state so that callback knows which overlay to
                // remove.
                d.BeginInvoke(callback, container);
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
                // If starting the delegate throws, no callback will run, so the overlay is removed
                // here.
                HideLoadingAnimation(container);
            }
        }

        private static void callback(IAsyncResult result)
        {
            // Delegate BeginInvoke returns an AsyncResult, whose AsyncDelegate is the delegate
            // that was started. The cast recovers it so EndInvoke can be called.
            TaskInvoker invoker = (TaskInvoker)((System.Runtime.Remoting.Messaging.AsyncResult)result).AsyncDelegate;
            try
            {
                // An exception thrown inside the delegate is rethrown here, which lets it be
                // recorded instead of lost.
                invoker.EndInvoke(result);
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            finally
            {
                // This runs on the pool thread, so HideLoadingAnimation marshals the removal onto
                // the container's thread.
                if (result.AsyncState is Control)
                {
                    HideLoadingAnimation(result.AsyncState as Control);
                }
            }
        }

        /// <summary>
        /// Works the same way as the other overload, but passes obj to the delegate as its
        /// argument.
        /// </summary>
        public static void DoAsyncTask(TaskInvokerParam d, object obj, Control container = null, string text = "   加载中，请稍候...")
        {
            try
            {
                ShowLoadingAnimation(container, text);
                d.BeginInvoke(obj, callbackParam, container);
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
                HideLoadingAnimation(container);
            }
        }

        private static void callbackParam(IAsyncResult result)
        {
            TaskInvokerParam invoker = (TaskInvokerParam)((System.Runtime.Remoting.Messaging.AsyncResult)result).AsyncDelegate;
            try
            {
                invoker.EndInvoke(result);
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
            finally
            {
                if (result.AsyncState is Control)
                {
                    HideLoadingAnimation(result.AsyncState as Control);
                }
            }
        }

        /// <summary>
        /// Starts the action on a pool thread with no overlay. callbackAction receives the
        /// completion and does nothing with it.
        /// </summary>
        private static void DoActionTask(System.Action action)
        {
            try
            {
                action.BeginInvoke(callbackAction, null);
            }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
        }
        private static void callbackAction(IAsyncResult result)
        {
        }

        /// <summary>
        /// 释放内存接口
        /// </summary>
        public static void ReleaseMemory()
        {
            // kernel32 exists only on Windows; under Mono on other systems the call has no entry point.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT) return;
            // Passing -1 for both sizes asks Windows to trim the process working set as far as it
            // can.
            SetProcessWorkingSetSize(GetCurrentProcess(), -1, -1);
        }

        /// <summary>
        /// 释放内存api
        /// </summary>
        /// <param name="pProcess"></param>
        /// <param name="dwMinimumWorkingSetSize"></param>
        /// <param name="dwMaximumWorkingSetSize"></param>
        /// <returns></returns>
        [DllImport("KERNEL32.DLL", EntryPoint = "SetProcessWorkingSetSize", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        internal static extern bool SetProcessWorkingSetSize(IntPtr pProcess, int dwMinimumWorkingSetSize, int dwMaximumWorkingSetSize);
        /// <summary>
        /// 释放内存api
        /// </summary>
        [DllImport("KERNEL32.DLL", EntryPoint = "GetCurrentProcess", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        internal static extern IntPtr GetCurrentProcess();

        /// <summary>
        /// 将方法在控件线程上执行
        /// </summary>
        public static void RunOnControlThread(Control c, MethodInvoker d)
        {
            // A disposed control cannot take the call, so the method returns without doing
            // anything.
            if (c.IsDisposed)
            {
                return;
            }
            try
            {
                // BeginInvoke posts d to the control's thread and returns without waiting. An
                // InvalidOperationException, raised for example when the control has no handle, is
                // ignored.
                c.BeginInvoke(d);
            }
            catch (InvalidOperationException) { }
            catch (Exception ex)
            {
                MyException.Record(ex);
            }
        }
    }
}
