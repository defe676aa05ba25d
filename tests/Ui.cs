/*
 * Calls the protected input handlers of Control by reflection, so tests can tap and drag without a
 * real pointer.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Manila.Tests
{
    /// <summary>
    /// Raises the input that Windows Forms raises for a tap or a drag.
    /// </summary>
    static class Ui
    {
        public static void Raise(Control control, string method, EventArgs e)
        {
            // The method is looked up on Control but invoked on the instance, so overrides in
            // derived controls run.
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
        }

        public static void Tap(Control control)
        {
            Raise(control, "OnClick", EventArgs.Empty);
        }

        public static void Mouse(Control control, string method, int y)
        {
            // A single left-button click at x 0 and the given y, with a wheel delta of 0.
            Raise(control, method, new MouseEventArgs(MouseButtons.Left, 1, 0, y, 0));
        }
    }
}
