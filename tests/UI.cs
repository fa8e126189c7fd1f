using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SpeedDialImageWarlock.Tests
{
    /// <summary>Drives the program's window as a user would: find, click, type, wait, look.</summary>
    static class UI
    {
        public static MAIN Show()
        {
            var main = new MAIN();
            main.Show();
            Pump(100);
            return main;
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static void Pump(int milliseconds)
        {
            var clock = Stopwatch.StartNew();
            do
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            while (clock.ElapsedMilliseconds < milliseconds);
        }

        public static Color Pixel(MAIN main, int x, int y)
        {
            return ((Bitmap)Find<PictureBox>(main, "SpeedDialImage").Image).GetPixel(x, y);
        }

        public static void Type(MAIN main, string name, string text)
        {
            Find<ComboBox>(main, name).Text = text;
        }

        /// <summary>Answers the next modal window (a dialog or ScreenGrab) while the click that opens it runs.</summary>
        public static void Answer(Action<Form> answer)
        {
            var timer = new Timer { Interval = 300 };
            timer.Tick += (sender, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                if (dialog == null) return;
                timer.Stop();
                timer.Dispose();
                answer(dialog);
            };
            timer.Start();
        }

        /// <summary>Types a file name into a file dialog's focused box and presses Enter.</summary>
        public static void AnswerFileDialog(string fileName)
        {
            Answer(dialog => SendKeys.Send(fileName + "{ENTER}"));
        }

        public static void Raise(Control control, string onEvent, EventArgs args)
        {
            typeof(Control).GetMethod(onEvent, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { args });
        }

        public static bool Near(Color expected, Color actual, int tolerance = 2)
        {
            return Math.Abs(expected.R - actual.R) <= tolerance && Math.Abs(expected.G - actual.G) <= tolerance && Math.Abs(expected.B - actual.B) <= tolerance;
        }
    }
}
