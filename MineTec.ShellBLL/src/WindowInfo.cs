/*
 * Groups a native window handle with its window title and class name.
 */
using System;

namespace MineTec.ShellBLL
{
	public struct WindowInfo
	{
		public IntPtr hWnd;

		public string szWindowName;

		public string szClassName;
	}
}
