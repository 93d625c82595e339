/*
 * WindowsAPIType values match Win32 class names and WindowsAPIKeys values match property names,
 * keeping their casing as written.
 */
namespace MineTec.ShellBLL.Model
{
	public enum WindowsAPIType
	{
		Win32_PhysicalMemory,
		Win32_Processor,
		win32_DiskDrive,
		Win32_ComputerSystemProduct,
		Win32_DesktopMonitor,
		Win32_VideoController,
		Win32_OperatingSystem
	}
	public enum WindowsAPIKeys
	{
		Name,
		VideoProcessor,
		AdapterRAM,
		ScreenWidth,
		ScreenHeight,
		Version,
		Size,
		Capacity,
		NumberOfCores
	}
}
