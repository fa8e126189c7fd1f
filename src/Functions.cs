/*
 * Shared static helpers for a Windows Forms program. RetrieveDirectoryInfo fills the static path
 * fields with folders under the executable and the user's special folders, each ending in a
 * separator; LoadPicture's save step reads DownloadPath, so that method must run first. The other
 * helpers keep combo boxes in step with one-item-per-line text files, start programs or documents
 * through the shell, download a picture into a Bitmap, and fit pictures onto a fixed-size canvas.
 * The last few wrap GDI and user32 calls to read display scaling and the colour of a screen pixel.
 */
using System;
using System.Text;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.InteropServices;

using System.Net;
using System.Reflection;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Net.Cache;
using System.Linq;

namespace SpeedDialImageWarlock
{
    class Functions
    {
        /// <summary>
        /// Every path field stays empty until RetrieveDirectoryInfo runs; after that each one ends
        /// with a directory separator, so a file name can be appended directly.
        /// </summary>
        public static string ApplicationDrive = string.Empty;
        public static string ApplicationPath = string.Empty;
        public static string BackupPath = string.Empty;
        public static string DataPath = string.Empty;
        public static string DownloadPath = string.Empty;
        public static string LogosPath = string.Empty;
        public static string ImagesPath = string.Empty;
        public static string Desktop = string.Empty;
        public static string ProgramFiles = string.Empty;
        public static string ProgramFilesX86 = string.Empty;
        public static string MyDocuments = string.Empty;
        public static string MyMusic = string.Empty;
        public static string MyPictures = string.Empty;

        [DllImport("uxtheme.dll", ExactSpelling = true, CharSet = CharSet.Unicode)]
        public static extern int SetWindowTheme(
        IntPtr hwnd,
        [MarshalAs(UnmanagedType.LPWStr)] string pszSubAppName,
        [MarshalAs(UnmanagedType.LPWStr)] string pszSubIdList);

        [DllImport("user32.dll")]
        public static extern int SetForegroundWindow(IntPtr hwnd);

        [DllImport("gdi32.dll")]
        private static extern int GetDeviceCaps(IntPtr hdc, int nIndex);

        /// <summary>
        /// Index values passed to GetDeviceCaps. HORZRES and VERTRES give the logical screen size
        /// the process sees, and DESKTOPHORZRES and DESKTOPVERTRES give the physical size, so their
        /// ratio is the display scaling.
        /// </summary>
        public enum DeviceCap
        {
            HORZRES = 8,
            VERTRES = 10,
            DESKTOPVERTRES = 117,
            DESKTOPHORZRES = 118,
        }
        
        [DllImport("user32.dll", SetLastError = true)]
        public static extern IntPtr GetDesktopWindow();

        [DllImport("user32.dll", SetLastError = true)]
        public static extern IntPtr GetWindowDC(IntPtr window);

        [DllImport("user32.dll", SetLastError = true)]
        public static extern int ReleaseDC(IntPtr window, IntPtr dc);

        /// <summary>
        /// Returns a COLORREF, laid out as 0x00BBGGRR with red in the lowest byte, which is why
        /// GetColorAt decodes red first.
        /// </summary>
        [DllImport("gdi32.dll", SetLastError = true)]
        public static extern uint GetPixel(IntPtr dc, int x, int y);
        
        /// <summary>
        /// DoubleBuffered is a protected property of Control, so it is set by reflection with
        /// NonPublic | Instance; this lets any existing control be double-buffered without a
        /// subclass.
        /// </summary>
        public static void SetDoubleBuffered(Control control)
        {
            typeof(Control).InvokeMember("DoubleBuffered", BindingFlags.SetProperty |
                BindingFlags.Instance | BindingFlags.NonPublic, null, control, new Object[] { true });
        }

        /// <summary>
        /// Builds each path, then appends a separator if it is missing. The subfolders under the
        /// executable are only named here, not created. If GetFolderPath returns an empty string,
        /// for example when a special folder is not defined, the field becomes just the separator.
        /// </summary>
        public static void RetrieveDirectoryInfo()
        {
            ApplicationPath = Path.GetDirectoryName(Application.ExecutablePath);
            if (!ApplicationPath.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.OrdinalIgnoreCase)) ApplicationPath = ApplicationPath + Path.DirectorySeparatorChar;

            // GetPathRoot already gives "C:\" for a local drive, but a UNC root such as
            // "\\server\share" has no trailing separator, so the check below still matters.
            ApplicationDrive = Path.GetPathRoot(ApplicationPath);
            if (!ApplicationDrive.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.OrdinalIgnoreCase)) ApplicationDrive = ApplicationDrive + Path.DirectorySeparatorChar;

            BackupPath = Path.Combine(ApplicationPath, "backups");
            if (!BackupPath.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.OrdinalIgnoreCase)) BackupPath = BackupPath + Path.DirectorySeparatorChar;

            DataPath = Path.Combine(ApplicationPath, "data");
            if (!DataPath.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.OrdinalIgnoreCase)) DataPath = DataPath + Path.DirectorySeparatorChar;

            DownloadPath = Path.Combine(ApplicationPath, "downloads");
            if (!DownloadPath.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.OrdinalIgnoreCase)) DownloadPath = DownloadPath + Path.DirectorySeparatorChar;

            LogosPath = Path.Combine(ApplicationPath, "logos");
            if (!LogosPath.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.OrdinalIgnoreCase)) LogosPath = LogosPath + Path.DirectorySeparatorChar;

            ImagesPath = Path.Combine(ApplicationPath, "images");
            if (!ImagesPath.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.OrdinalIgnoreCase)) ImagesPath = ImagesPath + Path.DirectorySeparatorChar;

            Desktop = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            if (!Desktop.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.OrdinalIgnoreCase)) Desktop = Desktop + Path.DirectorySeparatorChar;

            MyDocuments = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            if (!MyDocuments.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.OrdinalIgnoreCase)) MyDocuments = MyDocuments + Path.DirectorySeparatorChar;

            MyMusic = Environment.GetFolderPath(Environment.SpecialFolder.MyMusic);
            if (!MyMusic.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.OrdinalIgnoreCase)) MyMusic = MyMusic + Path.DirectorySeparatorChar;

            MyPictures = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
            if (!MyPictures.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.OrdinalIgnoreCase)) MyPictures = MyPictures + Path.DirectorySeparatorChar;

            ProgramFiles = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
            if (!ProgramFiles.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.OrdinalIgnoreCase)) ProgramFiles = ProgramFiles + Path.DirectorySeparatorChar;

            ProgramFilesX86 = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86);
            if (!ProgramFilesX86.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.OrdinalIgnoreCase)) ProgramFilesX86 = ProgramFilesX86 + Path.DirectorySeparatorChar;

        }

        /// <summary>
        /// Replaces every occurrence of oldValue using the given comparison, which string.Replace
        /// did not offer for case-insensitive matching. Matches do not overlap because the search
        /// resumes after each match: "aaa" with "aa" becomes "-a", and "aXbxc" with "x" under
        /// OrdinalIgnoreCase becomes "a-b-c".
        /// </summary>
        public static string ReplaceString(string str, string oldValue, string newValue, StringComparison compareType)
        {
            StringBuilder sb = new StringBuilder();

            int previousIndex = 0;
            int index = str.IndexOf(oldValue, compareType);
            while (index != -1)
            {
                sb.Append(str.Substring(previousIndex, index - previousIndex));
                sb.Append(newValue);
                index += oldValue.Length;

                previousIndex = index;
                index = str.IndexOf(oldValue, index, compareType);
            }
            sb.Append(str.Substring(previousIndex));
            return sb.ToString();
        }

        /// <summary>
        /// Appends each line of the file as an item without clearing what is already there. A
        /// missing file changes nothing. BeginUpdate and EndUpdate hold off repainting while many
        /// items are added.
        /// </summary>
        public static void LoadComboItems(string FileName, ComboBox ComboControl, bool SortItems)
        {
            if (File.Exists(FileName))
            {
                using (StreamReader InputFile = new StreamReader(FileName))
                {
                    ComboControl.BeginUpdate();
                    while (!InputFile.EndOfStream) ComboControl.Items.Add(InputFile.ReadLine());
                    // Turning Sorted on sorts the current items and keeps later additions in
                    // order; turning it off does not restore the original order.
                    if (SortItems) ComboControl.Sorted = true; else ComboControl.Sorted = false;
                    ComboControl.EndUpdate();
                }
            }
        }

        /// <summary>
        /// Overwrites the file with each item's ToString text, one per line, so LoadComboItems can
        /// read it back.
        /// </summary>
        public static void SaveComboItems(string FileName, ComboBox ComboControl)
        {
            using (StreamWriter OutPutFile = new StreamWriter(FileName))
            {
                foreach (Object TempString in ComboControl.Items) OutPutFile.WriteLine(TempString);
            }
        }

        /// <summary>
        /// UseShellExecute lets AppPath be a document or other file that opens with its associated
        /// program, not only an executable. Any failure shows the message together with the path
        /// and then ends the whole application.
        /// </summary>
        public static void Open(string AppPath, string AppArguments)
        {
            try
            {
                string WorkingDirectory = Path.GetDirectoryName(AppPath);
                if (!WorkingDirectory.EndsWith(Path.DirectorySeparatorChar.ToString())) WorkingDirectory = WorkingDirectory + Path.DirectorySeparatorChar;

                Process Reference = new Process
                {
                    StartInfo =
                    {
                        WorkingDirectory = WorkingDirectory,
                        FileName = AppPath,
                        Arguments = AppArguments,
                        CreateNoWindow = false,
                        UseShellExecute = true
                    }
                };
                Reference.Start();
                // This releases only the Process object; the started program keeps running.
                Reference.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + Environment.NewLine + "... Open -> " + AppPath);
                Application.Exit();
            }
        }

        public static void CreateDirectory(string DirectoryName)
        {
            if (!Directory.Exists(DirectoryName)) Directory.CreateDirectory(DirectoryName);
        }

        /// <summary>
        /// Each invalid character becomes an underscore because the name is split on the invalid
        /// characters and rejoined with "_": "a:b?c" gives "a_b_c", and "a&lt;&gt;b" gives "a__b"
        /// since the empty piece between the two separators is kept.
        /// </summary>
        public static string GetSafeFileName(string FileName)
        {
            char[] invalidFileNameChars = Path.GetInvalidFileNameChars();
            return string.Join("_", FileName.Split(invalidFileNameChars));
        }

        /// <summary>
        /// Downloads url and decodes it as a Bitmap. Any network or decoding error is swallowed and
        /// null is returned. The caller owns and disposes the returned bitmap. With SaveOnLoad, a
        /// save dialog is shown, and the bitmap is returned whether or not the user saves it.
        /// </summary>
        public static Bitmap LoadPicture(string url, HttpRequestCacheLevel cacheLevel = HttpRequestCacheLevel.NoCacheNoStore, bool SaveOnLoad = false)
        {
            HttpWebRequest req;
            HttpWebResponse webresponse;
            Stream stream;
            Bitmap bitmap = null;
            stream = null;
            webresponse = null;
            try
            {
                // This replaces the process-wide default cache policy, so later requests that set
                // no policy of their own are affected too.
                HttpWebRequest.DefaultCachePolicy = new HttpRequestCachePolicy(cacheLevel);
                req = (HttpWebRequest)WebRequest.Create(url);
                req.AllowWriteStreamBuffering = true;
                try
                {
                    // HttpWebRequest treats User-Agent as a restricted header and rejects it
                    // through Headers.Add, so the catch falls back to the UserAgent property.
                    req.Headers.Add("user-agent", @"Mozilla/5.0 (Windows NT 10.0; WOW64; rv:54.0) Gecko/20100101 Firefox/54.0");
                }
                catch
                {
                    try
                    {
                        req.UserAgent = @"Mozilla/5.0 (Windows NT 10.0; WOW64; rv:54.0) Gecko/20100101 Firefox/54.0";
                    }
                    catch { }
                }
                req.CachePolicy = new HttpRequestCachePolicy(cacheLevel);
                webresponse = (HttpWebResponse)req.GetResponse();
                // When there is no response stream, bitmap stays null and null is returned.
                if ((stream = webresponse.GetResponseStream()) != null)
                {
                    // GDI+ may need a bitmap's source stream for the bitmap's lifetime, so the
                    // bitmap reads a copy in memory that stays open with it.
                    var memory = new MemoryStream();
                    stream.CopyTo(memory);
                    bitmap = new Bitmap(memory);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Stream and response are closed once the picture is copied into memory.
                if (stream != null) stream.Close();
                if (webresponse != null) webresponse.Close();
            }
            if (SaveOnLoad && bitmap != null)
            {
                // Needs DownloadPath to have been set by RetrieveDirectoryInfo first.
                CreateDirectory(DownloadPath);
                using (SaveFileDialog Saving = new SaveFileDialog())
                {
                    Saving.Filter = "PNG Images (*.png)|*.png";
                    Saving.Title = "Saving Image - Speed Dial Image Warlock";
                    // Default name is a timestamp from year down to seconds, then seven
                    // fraction-of-second digits, so repeated saves rarely clash.
                    Saving.FileName = string.Format("{0}.png", DateTime.Now.ToString("yyyyMMddHHmmss_fffffff"));
                    Saving.OverwritePrompt = true;
                    Saving.InitialDirectory = DownloadPath;
                    if (Saving.ShowDialog() == DialogResult.OK) bitmap.Save(Saving.FileName, System.Drawing.Imaging.ImageFormat.Png);
                }
            }
            return bitmap;
        }

        /// <summary>
        /// Returns a new canvasWidth × canvasHeight bitmap at 96 dpi with the picture centred on a
        /// transparent background. Image.FromFile keeps the file locked until the image is
        /// disposed, which happens just before returning. For example, 400×200 into 100×100 gives
        /// ratios 0.25 and 0.5, so the picture is drawn 100×50 at (0, 25). A 50×30 picture is drawn
        /// unscaled at (25, 35).
        /// </summary>
        public static Image ResizeImage(string FileName, int canvasWidth, int canvasHeight)
        {
            Image image = Image.FromFile(FileName);
            int srcWidth = image.Width;
            int srcHeight = image.Height;

            double firstRatio = (double)canvasWidth / srcWidth;
            double secondRatio = (double)canvasHeight / srcHeight;

            double ratio = firstRatio < secondRatio ? firstRatio : secondRatio;

            int thisWidth;
            int thisHeight;
            int leftOffset;
            int topOffset;

            Bitmap resizedImage = new Bitmap(canvasWidth, canvasHeight);
            resizedImage.SetResolution(96, 96);
            // Only a picture at least as wide or as tall as the canvas is scaled, by the smaller
            // ratio so it fits inside the canvas with its aspect kept; smaller pictures keep their
            // size and are only centred.
            if (srcWidth >= canvasWidth || srcHeight >= canvasHeight)
            {
                thisWidth = Convert.ToInt32(srcWidth * ratio);
                thisHeight = Convert.ToInt32(srcHeight * ratio);
                leftOffset = Convert.ToInt32((canvasWidth - (srcWidth * ratio)) / 2);
                topOffset = Convert.ToInt32((canvasHeight - (srcHeight * ratio)) / 2);
            }
            else
            {
                thisWidth = srcWidth;
                thisHeight = srcHeight;
                // Integer halves can shift the picture up or left by one pixel.
                leftOffset = (canvasWidth / 2) - (srcWidth / 2);
                topOffset = (canvasHeight / 2) - (srcHeight / 2);
            }
            using (var graphic = Graphics.FromImage(resizedImage))
            {
                graphic.SmoothingMode = SmoothingMode.HighQuality;
                graphic.PixelOffsetMode = PixelOffsetMode.HighQuality;
                graphic.CompositingQuality = CompositingQuality.HighQuality;
                graphic.DrawImage(image, leftOffset, topOffset, thisWidth, thisHeight);
                graphic.Flush();
            }
            image.Dispose();
            return resizedImage;
        }

        /// <summary>
        /// Same fitting as the file overload, but it disposes the image passed in, so the caller
        /// must not use that image after this call.
        /// </summary>
        public static Image ResizeImage(Image image, int canvasWidth, int canvasHeight)
        {
            int srcWidth = image.Width;
            int srcHeight = image.Height;

            double firstRatio = (double)canvasWidth / srcWidth;
            double secondRatio = (double)canvasHeight / srcHeight;

            double ratio = firstRatio < secondRatio ? firstRatio : secondRatio;

            int thisWidth;
            int thisHeight;
            int leftOffset;
            int topOffset;

            Bitmap resizedImage = new Bitmap(canvasWidth, canvasHeight);
            resizedImage.SetResolution(96, 96);
            // For example, width equal to the canvas and height below it gives a ratio of 1 or
            // less, so the picture is never enlarged.
            if (srcWidth >= canvasWidth || srcHeight >= canvasHeight)
            {
                thisWidth = Convert.ToInt32(srcWidth * ratio);
                thisHeight = Convert.ToInt32(srcHeight * ratio);
                leftOffset = Convert.ToInt32((canvasWidth - (srcWidth * ratio)) / 2);
                topOffset = Convert.ToInt32((canvasHeight - (srcHeight * ratio)) / 2);
            }
            else
            {
                thisWidth = srcWidth;
                thisHeight = srcHeight;
                leftOffset = (canvasWidth / 2) - (srcWidth / 2);
                topOffset = (canvasHeight / 2) - (srcHeight / 2);
            }
            using (var graphic = Graphics.FromImage(resizedImage))
            {
                graphic.SmoothingMode = SmoothingMode.HighQuality;
                graphic.PixelOffsetMode = PixelOffsetMode.HighQuality;
                graphic.CompositingQuality = CompositingQuality.HighQuality;
                graphic.DrawImage(image, leftOffset, topOffset, thisWidth, thisHeight);
                graphic.Flush();
            }
            image.Dispose();
            return resizedImage;
        }

        /// <summary>
        /// An empty TargetString leaves the combo untouched. Otherwise it selects the first item
        /// equal to the string (an exact, case-sensitive match for strings) or writes NotFoundText,
        /// or "0" when that is empty, into the edit text.
        /// </summary>
        public static void FindComboIndex(ComboBox TargetCombo, string TargetString = "", string NotFoundText = "")
        {
            if (TargetString.Length > 0)
            {
                int TempIndex = TargetCombo.Items.IndexOf(TargetString);
                if (TempIndex != -1)
                {
                    TargetCombo.SelectedIndex = TempIndex;
                }
                else
                {
                    if (NotFoundText.Length > 0)
                        TargetCombo.Text = NotFoundText;
                    else
                        TargetCombo.Text = "0";
                }
            }
        }

        /// <summary>
        /// Adds the string only when it is not empty and not already an item, using the same exact
        /// match as FindComboIndex.
        /// </summary>
        public static void AddComboItem(ComboBox TargetCombo, string TargetString = "")
        {
            if (TargetString.Length > 0)
            {
                if (TargetCombo.Items.IndexOf(TargetString) == -1) TargetCombo.Items.Add(TargetString);
            }
        }

        /// <summary>
        /// Exact, case-sensitive match against whole elements.
        /// </summary>
        public static bool SearchArray(string[] StringArray, string SearchText)
        {
            if (Array.IndexOf(StringArray, SearchText) > -1) return true;
            return false;
        }

        /// <summary>
        /// Treats the string as a list split on ';' if it contains one, otherwise on '|', otherwise
        /// on spaces, and compares lower-cased. "jpg png" finds "PNG", but entries are not trimmed,
        /// so "jpg; png" splits into "jpg" and " png" and does not find "png".
        /// </summary>
        public static bool SearchArray(string TargetString, string SearchText)
        {
            String[] strlist;
            if (TargetString.Contains(";")) strlist = TargetString.ToLower().Split(';');
            else if (TargetString.Contains("|")) strlist = TargetString.ToLower().Split('|');
            else strlist = TargetString.ToLower().Split(' ');
            if (strlist.Any(ext => ext.Equals(SearchText.ToLower()))) return true;
            return false;
        }
        
        /// <summary>
        /// Divides the physical desktop width by the logical width the process sees. For example,
        /// 1920 physical and 1536 logical give 1.25. A DPI-aware process sees equal values and gets
        /// 1.0. Graphics.FromHwnd(IntPtr.Zero) refers to the whole screen.
        /// </summary>
        public static float GetScalingFactorX()
        {
            // The Graphics and its HDC are released before returning.
            Graphics graphics = Graphics.FromHwnd(IntPtr.Zero);
            IntPtr hdc = graphics.GetHdc();
            int logicalScreenWidth = GetDeviceCaps(hdc, (int)DeviceCap.HORZRES);
            float scalingFactor = (float)GetDeviceCaps(hdc, (int)DeviceCap.DESKTOPHORZRES) / logicalScreenWidth;
            graphics.ReleaseHdc(hdc);
            graphics.Dispose();
            return scalingFactor;
        }

        /// <summary>
        /// Vertical counterpart of GetScalingFactorX, using DESKTOPVERTRES over VERTRES.
        /// </summary>
        public static float GetScalingFactorY()
        {
            Graphics graphics = Graphics.FromHwnd(IntPtr.Zero);
            IntPtr hdc = graphics.GetHdc();
            int logicalScreenHeight = GetDeviceCaps(hdc, (int)DeviceCap.VERTRES);
            float scalingFactor = (float)GetDeviceCaps(hdc, (int)DeviceCap.DESKTOPVERTRES) / logicalScreenHeight;
            graphics.ReleaseHdc(hdc);
            graphics.Dispose();
            return scalingFactor;
        }

        /// <summary>
        /// Reads one pixel at screen coordinates through the desktop window's DC and releases the
        /// DC before decoding. 0x00336699 decodes to red 0x99, green 0x66, blue 0x33, with alpha
        /// forced to 255. A point where GetPixel returns CLR_INVALID (0xFFFFFFFF) decodes as white.
        /// </summary>
        public static Color GetColorAt(int x, int y)
        {
            IntPtr desk = GetDesktopWindow();
            IntPtr dc = GetWindowDC(desk);
            int i = (int)GetPixel(dc, x, y);
            ReleaseDC(desk, dc);
            return Color.FromArgb(255, (i & 255), (i >> 8 & 255), (i >> 16 & 255));
        }
    }
}
