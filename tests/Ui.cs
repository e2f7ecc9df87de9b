using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TheLogicSimulator.Tests
{
	/// <summary>
	/// Finds the forms' controls by name and raises their mouse events as a click or drag would.
	/// </summary>
	static class Ui
	{
		public static T Find<T>(Control Parent, string Name) where T : Control
		{
			return (T)Parent.Controls.Find(Name, true)[0];
		}

		public static void Mouse(Control C, string Event, int X, int Y)
		{
			typeof(Control).GetMethod("On" + Event, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(C, new object[] { new MouseEventArgs(MouseButtons.Left, 1, X, Y, 0) });
		}

		public static void Click(Control Parent, string Name)
		{
			Find<Button>(Parent, Name).PerformClick();
		}
	}
}
