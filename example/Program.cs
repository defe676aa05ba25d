using System;
using System.IO;
using System.Windows.Forms;
using Manila;

namespace Example
{
    /// <summary>
    /// With a settings file (and the key of its passwords), opens Params on it; with no
    /// argument, opens CalendarBox on today. Prints the result.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length > 0)
            {
                Params settings = new Params(args[0]);
                settings.Pwd = args.Length > 1 ? args[1] : string.Empty;
                settings.ConfigPath = Path.GetDirectoryName(Path.GetFullPath(args[0]));
                Console.WriteLine(settings.ShowDialog());
            }
            else
            {
                CalendarBox calendar = new CalendarBox();
                calendar.Value = DateTime.Today;
                if (calendar.ShowDialog() == DialogResult.OK)
                {
                    Console.WriteLine(calendar.Value.ToLongDateString());
                }
                else
                {
                    Console.WriteLine("Cancelled");
                }
            }
        }
    }
}
