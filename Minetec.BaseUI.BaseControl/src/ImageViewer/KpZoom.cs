/*
 * Names the two zoom directions, in and out, as enum values.
 */
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;
using Minetec.BaseUI.BaseControl.ImageViewer;

namespace Minetec.BaseUI.BaseControl.ImageViewer
{
	public enum KpZoom
	{
		ZoomIn,
		ZoomOut
	}
}
