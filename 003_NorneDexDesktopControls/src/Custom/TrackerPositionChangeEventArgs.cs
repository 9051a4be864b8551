/*
 * Carries the indicator's time of day to TrackerPositionChange handlers.
 */
using System;

namespace NorneDex.Desktop.Controls.Custom
{
	public class TrackerPositionChangeEventArgs : EventArgs
	{
		public TimeSpan Time { get; set; }
	}
}
