/*
 * Gathers the program's shared static helpers: file persistence, drawing aids, Office and printer
 * checks, and PDF export. Saved data follows one path: an XML writer fills a memory stream,
 * Compress gzips it, and SaveToFile writes the ASCII signature and then the compressed bytes.
 * Loading reverses this through LoadFromFile, DeCompress and an XmlReader, and returns null when
 * the file is absent or its signature does not match. The Office flags stay false until
 * CheckOfficeInstallations runs. HtmlToPDF writes the HTML to a temporary file, runs the converter
 * executable with switches taken from the report page settings, and copies its output to the
 * requested path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;

using System.Windows.Forms;
using System.IO;
using System.IO.Compression;
using System.Net.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Globalization;

using Excel = Microsoft.Office.Interop.Excel;
using Word = Microsoft.Office.Interop.Word;
using System.Management;
using System.Windows.Forms.VisualStyles;

namespace PelraVex
{
    public class UpdateInfo
    {
        public string Version { get; set; }
        public string Filename { get; set; }
        public string Description { get; set; }
    }

    public static class utils
    {
        public const string APPLICATION_NAME = "PelraVex";
        public const string HELP_FILENAME = "PelraVex.chm";           // yardım dosyası adı
        public const string DATABASE_FILENAME = "database.dat";             // veritabanı dosyası adı
        public const string LICENSE_FILENAME = "license.lic";               // lisans dosyası adı
        public const string CSS_FILENAME = "Default.css";                   // css dosyası adı
        public const string FILENAME_EXT = ".ott";                          // ott dosya uzantı
        /// <summary>
        /// Written as ASCII bytes at the start of every file SaveToFile produces, and compared by
        /// LoadFromFile before any data is read; its length sets how many header bytes are skipped.
        /// </summary>
        public const string FILE_SIGN = "PelraVex!";                  // dosya başlık
        public const string LICENSE_SIGN = "LIC";                           // lisans dosya başlık
        /// <summary>
        /// Combined with the current version into the XML comment at the top of every saved
        /// database or tablo document.
        /// </summary>
        public const string XML_SIGN = "PelraVex";                  // xml açıklama
        public const string DOCUMENT_FOLDER = "PelraVex";             // belgeler dizini
        public const string URL_PREFIX = "http://";
        public const string URL_SITE = "http://app.example";                // ana site adresi
        public const string URL_LICENSE = "http://app.example/License.aspx"; // temel lisans servisi
        public const string URL_FEEDBACK = "http://app.example/IssueTracker.aspx"; // geri bildirim adresi
        public const string URL_HELP = "http://app.example/HelpDoc.aspx"; // yardım dokümanı adresi

        public const string PDF_CONVERTER_FILENAME = "wkhtmltopdf.exe";
        public const string EXAMPLE_1_FILENAME = "Örnek Haftalık Ders Programı.ott"; // örnek dosya 1
        public const string EXAMPLE_2_FILENAME = "Örnek Sınav Takvimi.ott";  // örnek dosya 2

        /// <summary>
        /// Set only by CheckOfficeInstallations and exposed through ExcelInstalled and
        /// WordInstalled, so both read false until that call.
        /// </summary>
        static bool excelInstalled = false;
        static bool wordInstalled = false;

        /// <summary>
        /// Called only through ToShortPathName, which supplies the output buffer and its capacity.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public static extern int GetShortPathName([MarshalAs(UnmanagedType.LPTStr)] string path,
            [MarshalAs(UnmanagedType.LPTStr)] StringBuilder shortPath, int shortPathLength);

        /// <summary>
        /// Returns the folder holding the executable, not the executable file itself; the help
        /// file, styles and converter are looked up relative to it.
        /// </summary>
        public static string ExecutablePath { get { return System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath); } }
        /// <summary>
        /// The per-user application data folder joined with the application name; the database file
        /// is read and written here, and nothing here creates the folder.
        /// </summary>
        public static string AppDataDirectory { get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), APPLICATION_NAME); } }
        public static string DocumentDirectory { get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), DOCUMENT_FOLDER); } }
        public static bool ExcelInstalled { get { return excelInstalled; } }
        public static bool WordInstalled { get { return wordInstalled; } }

        #region Ana Fonkiyonlar

        public static string UpdateCheckUrl()
        {
            return "http://app.example/api/Updates?act=check";
        }

        /// <summary>
        /// The version and the local machine code are read on every call, so the request reflects
        /// the running build and this machine.
        /// </summary>
        public static string UpdateDownloadUrl()
        {
            string ver = versiyon.Current;
            string code = lisans.LocalMachineCode();
            return "http://app.example/api/Updates?act=download&ver=" + ver + "&code=" + code;
        }

        /// <summary>
        /// Returns null when the leading bytes differ from FILE_SIGN, so callers treat a foreign
        /// file the same as a missing one; callers check File.Exists first because opening a
        /// missing file throws here.
        /// </summary>
        public static MemoryStream LoadFromFile(string filename)
        {
            FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read);

            byte[] header = new byte[FILE_SIGN.Length];
            byte[] data = new byte[fs.Length];
            fs.Seek(0, SeekOrigin.Begin);
            fs.Read(header, 0, FILE_SIGN.Length);
            if (!Encoding.ASCII.GetString(header).Equals(FILE_SIGN))
            {
                fs.Close();
                return null;
            }

            // Reading continues from the position just after the signature, so the header bytes
            // are not part of the returned data.
            fs.Read(data, 0, data.Length);
            fs.Close();

            return new MemoryStream(data, 0, data.Length);
        }
        /// <summary>
        /// Copies stream from its current position to its end, so the caller must rewind it first;
        /// Compress already returns its result at position zero. FileMode.Create replaces any
        /// existing file.
        /// </summary>
        public static void SaveToFile(string filename, Stream stream)
        {
            // dosyayı aç
            FileStream fs = new FileStream(filename, FileMode.Create, FileAccess.Write);
            byte[] header = Encoding.ASCII.GetBytes(FILE_SIGN);
            fs.Seek(0, SeekOrigin.Begin);
            fs.Write(header, 0, header.Length);

            // veriyi stream olarak dosyaya yaz
            int i;
            byte[] buffer = new byte[8192];
            while ((i = stream.Read(buffer, 0, buffer.Length)) > 0)
                fs.Write(buffer, 0, i);

            fs.Close();
        }
        /// <summary>
        /// Both streams must support seeking because each is rewound; output is written from its
        /// start and is not truncated, so older content beyond the copied length remains.
        /// </summary>
        public static void CopyStream(Stream input, Stream output)
        {
            byte[] buffer = new byte[8192];

            input.Seek(0, SeekOrigin.Begin);
            output.Seek(0, SeekOrigin.Begin);
            int len = 0;
            while ((len = input.Read(buffer, 0, buffer.Length)) > 0)
                output.Write(buffer, 0, len);
        }
        /// <summary>
        /// ToArray copies the whole buffer regardless of the current position, so the input does
        /// not need rewinding.
        /// </summary>
        public static MemoryStream Compress(MemoryStream memory)
        {
            // memory stream dizini byte olarak al
            byte[] data = memory.ToArray();

            // yeni memory stream oluştur
            MemoryStream outputMemory = new MemoryStream();

            // gzip stream oluştur, memory stream içerisinde
            GZipStream gzip = new GZipStream((Stream)outputMemory, CompressionMode.Compress, true);
            gzip.Write(data, 0, data.Length);
            // Closing writes the final compressed block and the gzip footer; because the stream
            // was opened with leaveOpen true, outputMemory stays open for the caller.
            gzip.Close();

            // Rewinds so that SaveToFile, which reads from the current position, sees every
            // compressed byte.
            outputMemory.Seek(0, SeekOrigin.Begin);
            return outputMemory;
        }
        public static MemoryStream DeCompress(MemoryStream memory)
        {
            // Decoding must start at the gzip header, wherever the caller left the position.
            memory.Seek(0, SeekOrigin.Begin);

            // memory stream'i compression stram içerisinde aç
            GZipStream gzip = new GZipStream(memory, CompressionMode.Decompress);

            // çıktı memory
            MemoryStream outputMemory = new MemoryStream();

            // gzip stream'ini output memory'e kopyala
            int i;
            byte[] buffer = new byte[8192];
            while ((i = gzip.Read(buffer, 0, buffer.Length)) > 0)
                outputMemory.Write(buffer, 0, i);
            // The GZipStream was created without leaveOpen, so this also closes the input memory
            // stream, which cannot be reused afterwards.
            gzip.Close();

            // Rewound so the XmlReader created by the load methods reads from the start.
            outputMemory.Seek(0, SeekOrigin.Begin);
            return outputMemory;
        }

        /// <summary>
        /// Returns null when the database file is missing or lacks the signature; otherwise the
        /// decompressed XML is loaded and its root tablo element is handed to tablo_t.ReadXml.
        /// </summary>
        public static tablo_t LoadDatabase()
        {
            // yerel veritabanini yükle
            string filename = Path.Combine(AppDataDirectory, DATABASE_FILENAME);

            if (!File.Exists(filename))
                return null;

            MemoryStream stream = LoadFromFile(filename);
            if (stream == null)
                return null;

            XmlDocument doc = new XmlDocument();
            XmlReader rdr = XmlReader.Create(DeCompress(stream));

            doc.Load(rdr);
            rdr.Close();

            // SelectSingleNode yields null when the root element is not named tablo, and that null
            // is passed on to tablo_t.ReadXml unchanged.
            return tablo_t.ReadXml(doc.SelectSingleNode("/tablo"));
        }

        /// <summary>
        /// The XML is built fully in memory and compressed before SaveToFile opens the target, so
        /// the file is opened only after serialization has finished.
        /// </summary>
        public static void SaveDatabase(tablo_t tablo)
        {
            string filename = Path.Combine(AppDataDirectory, DATABASE_FILENAME);

            MemoryStream stream = new MemoryStream();
            XmlWriter writer = XmlWriter.Create(stream);

            writer.WriteStartDocument();
            writer.WriteComment(String.Format("{0} {1}", XML_SIGN, versiyon.Current));
            tablo.WriteXml(writer);
            writer.WriteEndDocument();
            // Closing flushes the writer's buffered output into stream; Compress reads the full
            // buffer with ToArray, so no rewind is needed before it.
            writer.Close();

            // SaveToFile creates the file anew, replacing any earlier database.
            SaveToFile(filename, Compress(stream));
            stream.Close();
        }
        #endregion

        #region TABLO DOSYASI
        /// <summary>
        /// Same format and the same null cases as LoadDatabase, but for a path chosen by the
        /// caller.
        /// </summary>
        public static tablo_t LoadTablo(string filename)
        {
            if (!File.Exists(filename))
                return null;

            MemoryStream stream = LoadFromFile(filename);
            if (stream == null)
                return null;

            XmlDocument doc = new XmlDocument();
            XmlReader rdr = XmlReader.Create(DeCompress(stream));

            doc.Load(rdr);
            rdr.Close();

            return tablo_t.ReadXml(doc.SelectSingleNode("/tablo"));
        }
        /// <summary>
        /// Mirrors SaveDatabase for a caller-chosen path and produces a file that LoadTablo reads
        /// back.
        /// </summary>
        public static void SaveTablo(tablo_t tablo, string filename)
        {
            MemoryStream stream = new MemoryStream();
            XmlWriter writer = XmlWriter.Create(stream);
            writer.WriteStartDocument();
            writer.WriteComment(String.Format("{0} {1}", XML_SIGN, versiyon.Current));
            tablo.WriteXml(writer);
            writer.WriteEndDocument();
            writer.Close();
            SaveToFile(filename, Compress(stream));
            stream.Close();
        }
        #endregion

        #region SİSTEM AYARLARI
        /// <summary>
        /// An empty or null filename selects Default.css in the Styles folder beside the
        /// executable; a missing file gives an empty string rather than an exception.
        /// </summary>
        public static string LoadCSSFile(string filename = "")
        {
            string data = string.Empty;
            string _filename = string.Empty;
            if (string.IsNullOrEmpty(filename))
                _filename = Path.Combine(ExecutablePath, "Styles", CSS_FILENAME);
            else
                _filename = filename;
            if (File.Exists(_filename))
            {
                StreamReader rdr = new StreamReader(_filename);
                data = rdr.ReadToEnd();
                rdr.Close();
            }
            return data;
        }

        static string ToShortPathName(string longName)
        {
            // The buffer is sized well above any normal path. If the call fails, the result is an
            // empty string; where kernel32 is not available (Mono on Linux) the long name is used.
            StringBuilder result = new StringBuilder(65000);
            try { utils.GetShortPathName(longName, result, result.Capacity); }
            catch (TypeLoadException) { return longName; }
            return result.ToString();
        }

        public static void RemoveAssociation(string extension)
        {
            // The single-argument DeleteSubKeyTree throws ArgumentException when the key does not
            // exist, so callers must handle an extension that was never registered.
            Microsoft.Win32.Registry.ClassesRoot.DeleteSubKeyTree(extension);
        }

        public static string GetLocalHelpFile()
        {
            // Only builds the path beside the executable; whether the file exists is not checked
            // here.
            return Path.Combine(ExecutablePath, HELP_FILENAME);
        }
        #endregion

        #region TABLO ÇİZİM ARAÇLARI

        // bir kısaltmanın roma rakamı olup olmadığını kontrol eder
        public static bool IsRoman(string str)
        {
            string[] romans = { "I", "II", "III", "IV", "V", "VI", "VII", "VIII" };
            if (String.IsNullOrEmpty(str))
                return false;
            // Upper-casing with en-US makes "iv" match "IV"; under a Turkish culture "i" would
            // become a dotted capital İ and never match.
            foreach (string item in romans) 
                if (item.Equals(str.ToUpper(CultureInfo.GetCultureInfo("en-US"))))
                    return true;
            return false;
        }

        /// <summary>
        /// Maps value on a 0..max scale to a grey running from white to black. Example: value 5 and
        /// max 10 give 255 - (int)127.5 = 128, so "#808080"; value 0 gives "#FFFFFF" and value 10
        /// gives "#000000". A max of 0 returns white before the division. Outside 0..max the
        /// component leaves 0..255 and Color.FromArgb throws.
        /// </summary>
        public static string HeatMapColor(int value, int max)
        {
            if (max == 0)
                return "#FFFFFF";

            int x = 255 - (int)(255.0f * (float)value / (float)max);
            Color c = Color.FromArgb(x, x, x);
            // Two hex digits each for red, green and blue form a CSS-style colour string.
            return "#" + c.R.ToString("X2") + c.G.ToString("X2") + c.B.ToString("X2");
        }

        /// <summary>
        /// Paints value black pixels at random positions on a white square and returns the PNG as a
        /// Base64 string; larger values give a denser pattern.
        /// </summary>
        public static string HeatMapBackgroundImage(int value, int max)
        {
            int i, j, k;
            // The side is twice the integer part of 1 + sqrt(max), which leaves (length/2)²
            // candidate positions, always more than max. Example: max 10 gives (int)4.16 = 4, a
            // side of 8 and a 4×4 grid of 16 positions.
            int length = 2 * (int)(1.0 + Math.Sqrt((double)max));
            Bitmap image = new Bitmap(length, length);
            List<Point> points = new List<Point>();
            // Candidates sit only on even coordinates, so two painted pixels never touch, not even
            // diagonally.
            for (j = 0; j < length / 2; j++)
                for (k = 0; k < length / 2; k++)
                    points.Add(new Point(2 * j, 2 * k));

            Random rnd = new Random();

            using (Graphics g = Graphics.FromImage(image))
            {
                g.Clear(Color.White);

                for (i = 0; i < value; i++)
                {
                    // Stops early when value exceeds the number of candidate positions.
                    if (points.Count == 0)
                        break;

                    int idx = rnd.Next(0, points.Count - 1);

                    Point pt = new Point(points[idx].X, points[idx].Y);
                    // Removing the chosen point keeps any position from being drawn twice, so each
                    // pass adds a distinct black pixel.
                    points.RemoveAt(idx);

                    Rectangle rc = new Rectangle(pt.X, pt.Y, 1, 1);

                    g.FillRectangle(Brushes.Black, rc);
                }
            }

            string result = string.Empty;

            using (MemoryStream stream = new MemoryStream())
            {
                image.Save(stream, ImageFormat.Png);
                // Only the encoded text leaves the method; the Bitmap itself is not returned.
                result = Convert.ToBase64String(stream.ToArray());
            }

            return result;
        }
        #endregion

        #region EXCEL ARAÇLARI
        private static char[] chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ".ToCharArray();
        /// <summary>
        /// Converts a 1-based column number to letters by recursing on the quotient. Example: 28
        /// becomes 27, first = 1, giving ExcelColumnName(1) + chars[1] = "AB"; 26 gives "Z" and 27
        /// gives "AA". An index of 0 or less makes index % 26 negative and the array lookup throws.
        /// </summary>
        public static string ExcelColumnName(int index)
        {
            index--;
            int first = index / 26;
            if (first > 0)
                return ExcelColumnName(first) + chars[index % 26];
            else
                return chars[index % 26] + "";
        }
        #endregion

        #region GENEL ARAÇLAR
        /// <summary>
        /// Must run before ExcelInstalled or WordInstalled are read; each check starts an Office
        /// application through COM, and nothing here catches an exception from either.
        /// </summary>
        public static void CheckOfficeInstallations()
        {
            excelInstalled = IsExcelInstalled();
            wordInstalled = IsWordInstalled();
        }        
        /// <summary>
        /// Creating the application object is the presence test, and a failure to create it reaches
        /// the caller as an exception. Version is parsed with the invariant culture, so "16.0"
        /// reads as 16 and passes, while "14.0" fails.
        /// </summary>
        public static bool IsExcelInstalled()
        {
            bool installed = false;

            // excel referansını alalım
            Excel.Application excel = new Excel.Application();

            // excel govdelisini gizle
            excel.Visible = false;

            float script;
            // OFFICE 2013 sürümü yada üstüyse
            if (float.TryParse(excel.Version, NumberStyles.Any, CultureInfo.InvariantCulture, out script))
                if (script >= 15)
                    installed = true;
            return installed;
        }
        /// <summary>
        /// The same test as IsExcelInstalled, applied to Word.
        /// </summary>
        public static bool IsWordInstalled()
        {
            bool installed = false;

            // word referansını al
            Word.Application word = new Word.Application();

            // word govdelisini gizle
            word.Visible = false;

            float script;
            // OFFICE 2013 sürümü ve üstüyse
            if (float.TryParse(word.Version, NumberStyles.Any, CultureInfo.InvariantCulture, out script))
                if (script >= 15)
                    installed = true;
            return installed;
        }
        #endregion

        #region DEFAULT PRINTER
        // sistemin varsayılan yazıcısını döndürür
        public static string GetDefaultPrinter()
        {
            // One PrinterSettings object is reused; setting PrinterName re-targets it, so
            // IsDefaultPrinter reports on that printer. The first default found is returned, or an
            // empty string when there is none.
            var settings = new System.Drawing.Printing.PrinterSettings();

            foreach (string printer in
                    System.Drawing.Printing.PrinterSettings.InstalledPrinters)
            {
                settings.PrinterName = printer;
                if (settings.IsDefaultPrinter)
                    return printer;
            }

            return string.Empty;
        }

        // verilen yazıcıyı varsayılan olarak atar
        public static bool SetDefaultPrinter(string defaultPrinter)
        {
            // Calls the WMI SetDefaultPrinter method on the first Win32_Printer whose name matches
            // case-insensitively; the method's result is not inspected, so true only means a match
            // was found.
            using (var ms = new ManagementObjectSearcher(
               "SELECT * FROM Win32_Printer"))
            {
                using (var moc = ms.Get())
                {
                    foreach (ManagementObject mo in moc)
                    {
                        if (string.Compare(
                            mo["Name"].ToString(), defaultPrinter, true) == 0)
                        {
                            mo.InvokeMethod("SetDefaultPrinter", null);
                            return true;
                        }
                    }
                }
            }

            return false;
        }
        #endregion

        /// <summary>
        /// Reads logical DPI from WMI desktop monitors. With several monitors the last one
        /// enumerated wins; with none, the ref values stay as passed in. Any exception, including a
        /// property with no value, sets both to 96.
        /// </summary>
        public static void GetDeviceDPI(ref int dpiX, ref int dpiY)
        {
            try
            {
                using (ManagementClass myMonitors = new
                             ManagementClass("Win32_DesktopMonitor"))
                {
                    using (ManagementObjectCollection myMonitorCollection = myMonitors.GetInstances())
                    {
                        foreach (ManagementObject monitor in myMonitorCollection)
                        {
                            dpiX = int.Parse(monitor.Properties["PixelsPerXLogicalInch"].Value.ToString());
                            dpiY = int.Parse(monitor.Properties["PixelsPerYLogicalInch"].Value.ToString());
                        }
                    }
                }
            }
            catch {
                dpiX = 96;
                dpiY = 96;
            }
        }

        /// <summary>
        /// wkhtmltopdf aracını kullanarak HTML'i PDF dosyasına dönüştürür
        /// </summary>
        /// <param name="filename">Dönüştürülen PDF dosya adı</param>
        /// <param name="html">HTML veri</param>
        public static int HtmlToPDF(string filename, string html)
        {
            // When the converter is not beside the executable, -9 is returned and nothing is
            // written; otherwise the result is the converter's own exit code.
            string converterPath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), PDF_CONVERTER_FILENAME);

            // wkhtmltopdf.exe dosyası yoksa dön
            if (!File.Exists(converterPath))
                return -9;

            // sistemin geçici dizini
            string tempPath = ToShortPathName(Path.GetTempPath().ToString());

            // sistemin geçici dosya dizini + random bir dosya adı
            string tempFile = Path.GetFileName(Path.GetTempFileName());

            // GetTempFileName creates an empty .tmp file and returns its path; only the file name
            // is kept, and changing its extension derives matching names, e.g. tmpA1.tmp gives
            // tmpA1.html and tmpA1.pdf.
            string tempHTML = Path.ChangeExtension(tempFile, "html");
            string tempPDF = Path.ChangeExtension(tempFile, "pdf");
            // Both names are joined to the short form of the temp folder, and the resulting paths
            // are quoted again on the command line.
            string tempFilename = Path.Combine(tempPath, tempHTML);
            string tempPdfFilename = Path.Combine(tempPath, tempPDF);


            // html içeriğini geçici dosyaya yaz
            File.WriteAllText(tempFilename, html);

            StringBuilder switches = new StringBuilder();
            switches.Append("--enable-local-file-access ");
            switches.Append("--no-pdf-compression ");
            // Every numeric switch is formatted with the invariant culture, so the converter sees
            // a dot as the decimal separator whatever the user's culture is.
            switches.AppendFormat(CultureInfo.InvariantCulture, "--page-size {0} ", ayarlar.ReportPageSettings.PageKind);

            if (!ayarlar.ReportPageSettings.ColorMode)
                switches.Append("--grayscale ");

            if (ayarlar.ReportPageSettings.Landscape)
                switches.Append("--orientation Landscape ");
            else
                switches.Append("--orientation Portrait ");

            // FitToPage chooses between the converter's smart shrinking and an explicit zoom; the
            // two are never sent together.
            if (ayarlar.ReportPageSettings.FitToPage)
                switches.Append("--enable-smart-shrinking ");
            else
            {
                switches.Append("--disable-smart-shrinking ");
                switches.AppendFormat(CultureInfo.InvariantCulture, "--zoom {0} ",
                    ayarlar.ReportPageSettings.Scaling);
            }


            switches.AppendFormat(CultureInfo.InvariantCulture, "--margin-bottom {0} ", ayarlar.ReportPageSettings.MarginBottom);
            switches.AppendFormat(CultureInfo.InvariantCulture, "--margin-left {0} ", ayarlar.ReportPageSettings.MarginLeft);
            switches.AppendFormat(CultureInfo.InvariantCulture, "--margin-right {0} ", ayarlar.ReportPageSettings.MarginRight);
            switches.AppendFormat(CultureInfo.InvariantCulture, "--margin-top {0} ", ayarlar.ReportPageSettings.MarginTop);
            
            // The input and output paths come last and are quoted, so spaces in them survive
            // argument splitting.
            switches.AppendFormat("\"{0}\" \"{1}\"", tempFilename, tempPdfFilename);


            Process process = new Process();
            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.WindowStyle = ProcessWindowStyle.Hidden;
            startInfo.FileName = converterPath;
            startInfo.Arguments = switches.ToString();
            process.StartInfo = startInfo;
            process.Start();
            // Blocks the calling thread with no timeout; ExitCode can only be read once the
            // process has exited.
            process.WaitForExit();


            // geçici html dosyayı sil
            if (File.Exists(tempFilename))
                File.Delete(tempFilename);

            // geçici pdf doyayı kopyala
            if (File.Exists(tempPdfFilename))
            {
                // Copy overwrites an existing target. When the converter produced no PDF, the
                // target is left untouched and only the exit code reports the failure.
                File.Copy(tempPdfFilename, filename, true);
                File.Delete(tempPdfFilename);
            }

            return process.ExitCode;
        }

        #region KAĞIT BOYUTLARI
        /// <summary>
        /// Keys are short size names and values are display labels with dimensions; lookups use the
        /// default case-sensitive comparer.
        /// </summary>
        public static Dictionary<string, string> PaperSizes = new Dictionary<string, string>()
        {
            { "A0", "A0 (841x1189 mm)" },
            { "A1", "A1 (594x841 mm)" },
            { "A2", "A2 (420x594 mm)" },
            { "A3", "A3 (297x420 mm)" },
            { "A4", "A4 (210x297 mm, 8.26x11.69 inches)" },
            { "A5", "A5 (148x210 mm)" },
            { "A6", "A6 (105x148 mm)" },
            { "A7", "A7 (74x105 mm)" },
            { "A8", "A8 (52x74 mm)" },
            { "A9", "A9 (37x52 mm)" },
            { "B0", "B0 (1000x1414 mm)" },
            { "B1", "B1 (707x1000 mm)" },
            { "B2", "B2 (500x707 mm)" },
            { "B3", "B3 (353x500 mm)" },
            { "B4", "B4 (250x353 mm)" },
            { "B5", "B5 (176x250 mm, 6.93x9.84 inches)" },
            { "B6", "B6 (125x176 mm)" },
            { "B7", "B7 (88x125 mm)" },
            { "B8", "B8 (62x88 mm)" },
            { "B9", "B9 (33x62 mm)" },
            { "B10", "B10 (31x44 mm)" },
            { "C5E", "C5E (163x229 mm)" },
            { "Comm10E", "Comm10E (105x241 mm, U.S.Common 10 Envelope)" },
            { "DLE", "DLE (110x220 mm)" },
            { "Executive", "Executive (7.5x10 inches, 190.5x254 mm)" },
            { "Folio", "Folio (210x330 mm)" },
            { "Ledger", "Ledger (431.8x279.4 mm)" },
            { "Legal", "Legal (8.5x14 inches, 215.9x355.6 mm)" },
            { "Letter", "Letter (8.5x11 inches, 215.9x279.4 mm)" },
            { "Tabloid", "Tabloid (279.4x431.8 mm)" }
        };

        #endregion
    }
}
