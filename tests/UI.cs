/*
 * Gives the tests a user's view of the program: show the window, find controls by name, type and
 * press keys, and pump messages. It also answers modal dialogs from timers and measures what the
 * preview bitmap shows. Support pieces make temporary pictures and serve one over local HTTP.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading.Tasks;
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
            // The pump lets the window load and draw its first tile before any test looks at it.
            Pump(100);
            return main;
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            // The search goes into nested controls, and Single throws if the name is missing or
            // repeated.
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static void Pump(int milliseconds)
        {
            // The do-while pumps at least once, even for 0 ms.
            var clock = Stopwatch.StartNew();
            do
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            while (clock.ElapsedMilliseconds < milliseconds);
        }

        public static Bitmap Preview(MAIN main)
        {
            return (Bitmap)Find<PictureBox>(main, "SpeedDialImage").Image;
        }

        public static Color Pixel(MAIN main, int x, int y)
        {
            return Preview(main).GetPixel(x, y);
        }

        /// <summary>The bounds of everything in the preview that is not the background colour.</summary>
        public static Rectangle Ink(MAIN main, Color background)
        {
            // A tolerance of 60 per channel keeps the faint edges of drawn shapes from counting as
            // ink.
            return Bounds(Preview(main), color => !Near(background, color, 60));
        }

        /// <summary>The bounds of the pixels that count, or an empty rectangle.</summary>
        public static Rectangle Bounds(Bitmap image, Func<Color, bool> counts)
        {
            // A right value of -1 means no pixel counted yet.
            int left = int.MaxValue, top = int.MaxValue, right = -1, bottom = -1;
            for (int y = 0; y < image.Height; y++)
                for (int x = 0; x < image.Width; x++)
                    if (counts(image.GetPixel(x, y)))
                    {
                        left = Math.Min(left, x); top = Math.Min(top, y);
                        right = Math.Max(right, x); bottom = Math.Max(bottom, y);
                    }
            // The right and bottom edges are exclusive, hence +1: a single counted pixel at (3, 4)
            // gives the rectangle 3, 4, 1, 1.
            return right < 0 ? Rectangle.Empty : Rectangle.FromLTRB(left, top, right + 1, bottom + 1);
        }

        public static Point Centre(Rectangle rectangle)
        {
            // Integer division rounds down: left 10 and width 5 give x = 12.
            return new Point(rectangle.Left + rectangle.Width / 2, rectangle.Top + rectangle.Height / 2);
        }

        public static void Type(MAIN main, string name, string text)
        {
            // Setting Text raises the box's text-change handling, as typing would, but sends no
            // keystrokes.
            Find<ComboBox>(main, name).Text = text;
        }

        /// <summary>Focuses the control and sends it a key down, as the keyboard does.</summary>
        public static void Key(Control control, Keys key)
        {
            control.Focus();
            const int WM_KEYDOWN = 0x0100;
            // The key code goes in wParam.
            Message message = Message.Create(control.Handle, WM_KEYDOWN, (IntPtr)key, IntPtr.Zero);
            // The message is not queued. It only passes through the control's pre-processing, so
            // keys handled there act at once.
            control.PreProcessMessage(ref message);
        }

        /// <summary>Answers the next modal window (a dialog or ScreenGrab) while the click that opens it runs.</summary>
        public static void Answer(Action<Form> answer)
        {
            // Call this before the click that opens the dialog. The timer ticks on this thread
            // inside the dialog's own message loop, checking every 300 ms for the last visible
            // modal form.
            var timer = new Timer { Interval = 300 };
            timer.Tick += (sender, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                if (dialog == null) return;
                // Stopping before answering keeps a later tick from answering the same dialog
                // twice.
                timer.Stop();
                timer.Dispose();
                answer(dialog);
            };
            timer.Start();
        }

        /// <summary>Types a file name into a file dialog's name box and presses its Open or Save button.</summary>
        public static void AnswerFileDialog(string fileName, Action<Form> look = null)
        {
            Answer(dialog =>
            {
                if (look != null) look(dialog);
                // The name box is taken to be the focused control when the dialog opens.
                dialog.ActiveControl.Text = fileName;
                dialog.Controls.OfType<Button>().Single(b => b.Text == "Open" || b.Text == "Save").PerformClick();
            });
        }

        /// <summary>The folder that a file dialog shows.</summary>
        public static string Folder(Form dialog)
        {
            // The folder box is found by its type name.
            return dialog.Controls.Cast<Control>().Single(c => c.GetType().Name == "DirComboBox").Text;
        }

        public static void Raise(Control control, string onEvent, EventArgs args)
        {
            // Reflection calls the protected On method, so the event is raised as the control
            // itself would raise it.
            typeof(Control).GetMethod(onEvent, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { args });
        }

        public static bool Near(Color expected, Color actual, int tolerance = 2)
        {
            // Only red, green and blue are compared; alpha is ignored.
            return Math.Abs(expected.R - actual.R) <= tolerance && Math.Abs(expected.G - actual.G) <= tolerance && Math.Abs(expected.B - actual.B) <= tolerance;
        }

        /// <summary>A picture of one colour, written as PNG to a new temporary file.</summary>
        public static string PictureFile(int width, int height, Color color)
        {
            // A GUID name keeps pictures from different tests apart.
            string fileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".png");
            using (var picture = new Bitmap(width, height))
            {
                using (Graphics g = Graphics.FromImage(picture)) g.Clear(color);
                picture.Save(fileName, ImageFormat.Png);
            }
            return fileName;
        }

        /// <summary>Serves the file's bytes once from 127.0.0.1 on a free port; returns the address.</summary>
        public static string Serve(string fileName, int status = 200)
        {
            // Port 0 makes the system pick a free port. The probe is stopped so HttpListener can
            // take that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            // The task answers exactly one request for any path under the prefix, with the given
            // status and the file's bytes, then stops listening.
            Task.Run(() =>
            {
                HttpListenerContext context = listener.GetContext();
                byte[] body = File.ReadAllBytes(fileName);
                context.Response.StatusCode = status;
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
                listener.Stop();
            });
            return "http://127.0.0.1:" + port + "/logo.png";
        }
    }
}
