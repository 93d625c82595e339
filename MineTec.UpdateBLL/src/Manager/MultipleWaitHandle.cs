using System.Threading;
namespace MineTec.UpdateBLL.Manager
{
	/// <summary>
	/// 多线程等待
	/// </summary>
	public class MultipleWaitHandle
	{
		private int threadsCount;
		private ManualResetEvent waitHandle;

		/// <summary>
		/// 设置线程数
		/// </summary>
		/// <param name="threadsCount"></param>
		public MultipleWaitHandle(int threadsCount)
		{
			this.threadsCount = threadsCount;
			waitHandle = new ManualResetEvent(false);
		}

		/// <summary>
		/// 线程生成信号
		/// </summary>
		public void SetOne()
		{
			if (Interlocked.Decrement(ref threadsCount) == 0)
			{
				waitHandle.Set();
			}
		}

		/// <summary>
		/// 阻塞线程，直到收到生成信号
		/// </summary>
		public void WaitAll()
		{
			waitHandle.WaitOne();
		}
	}
}
