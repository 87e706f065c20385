/*
 * Keeps the program's preferences as static state on ayarlar and stores them as six JSON files in
 * utils.AppDataDirectory: general settings, hour templates, report preferences, window positions,
 * recently used files and page setup. LoadSettings reads each file that exists, then fills
 * defaults and fallbacks for the rest; it is what gives the lists a value. Callers then change the
 * shared objects directly or through the helper methods. SaveSettings writes all six files back at
 * once.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace PelraVex
{
    // this file holds all application setings
    #region class definitions

    // main application settings class
    public class Settings
    {
        /// <summary>
        /// The constructor sets nothing, because the defaults live in the ayarlar.Settings
        /// initializer. A loaded Settings.json replaces that whole object, so a property missing
        /// from the file gets its type default (NumStudentsPerSupervizor becomes 0, for example).
        /// LoadSettings patches only the three folder paths afterwards.
        /// </summary>
        public string SchoolName { get; set; }
        public string Department { get; set; }
        public string UserFolder { get; set; }
        public string LastUsedFolder { get; set; }
        public string ReportFolder { get; set; }
        public bool UseLastUsedFolder { get; set; }
        public bool AutoCheckUpdate { get; set; }
        public bool TablePreviewHover { get; set; }
        public bool TablePreviewLecturers { get; set; }
        public bool TablePreviewClasses { get; set; }
        public bool TablePreviewClassrooms { get; set; }
        public bool ReportSingleDocument { get; set; }
        public bool ReportDiscretePages { get; set; }
        public bool ReportOpenFileOrFolder { get; set; }
        public int TableSplitPosition { get; set; }
        public int DerslerSplitPosition { get; set; }
        public int ReportSplitPosition { get; set; }
        public int NumStudentsPerSupervizor { get; set; }
        public string LicenseKey { get; set; }
        public Settings()
        {

        }
    }

    // hour template items
    public class TableRowHourTemplate
    {
        public string Name { get; set; }
        public List<TableRowHour> TableRowHours { get; set; }
        public TableRowHourTemplate()
        {
            TableRowHours = new List<TableRowHour>();
        }
    }

    // hour template rows
    public class TableRowHour
    {
        public string StartTime { get; set; }
        public string EndTime { get; set; }
        public int Duration { get; set; }
        public bool First { get; set; }
        public bool Second { get; set; }
        public string Note { get; set; }
        public TableRowHour()
        {

        }
    }

    // window position holder
    public class FormPositionSize
    {
        public string Name { get; set; }
        /// <summary>
        /// State holds a FormWindowState cast to int. Left, Top, Width and Height are the
        /// normal-state bounds even for a maximized form. Name is the lookup key and is matched
        /// against Form.Name.
        /// </summary>
        public int State { get; set; }
        public int Left { get; set; }
        public int Top { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public FormPositionSize()
        {

        }
    }

    // lastusedfiles
    public class LastUsedFile
    {
        public string TableName { get; set; }
        public string FileName { get; set; }
        public TABLE_TYPE TableType { get; set; }
        /// <summary>
        /// AddLastUsedFile sets this from the file's last write time; the sample entries get the
        /// current time. The list is kept newest first by this value.
        /// </summary>
        public DateTime LastModified { get; set; }
        public LastUsedFile()
        {

        }
    }

    // report preference
    public class ReportPreference
    {
        /// <summary>
        /// These are public fields rather than properties, which Newtonsoft serializes as well.
        /// ReportName is the key: SaveReportPreference matches it ignoring case, while
        /// LoadReportPreference uses an exact ordinal comparison.
        /// </summary>
        public string ReportName;
        public int NamingStyleCourse;
        public bool FontCourseBold;
        public bool FontCourseItalic;
        public int NamingStyleLecturer;
        public bool FontLecturerBold;
        public bool FontLecturerItalic;
        public int NamingStyleClass;
        public bool FontClassBold;
        public bool FontClassItalic;
        public int NamingStyleClassroom;
        public bool FontClassroomBold;
        public bool FontClassroomItalic;
        public int NamingStyleObserver;
        public bool FontObserverBold;
        public bool FontObserverItalic;
        public bool ShowObservers;
        public bool ShowAcronyms;
        public bool EmphasizeLecturer;
        public ReportPreference()
        {

        }
    }

    // reporting page setttings
    public class PageSettings
    {
        /// <summary>
        /// LoadSettings resets a stored PageKind that is not a key of utils.PaperSizes to A4.
        /// </summary>
        public string PageKind;
        public bool Landscape;
        public bool FitToPage;
        public float Scaling;
        public float MarginLeft;
        public float MarginRight;
        public float MarginTop;
        public float MarginBottom;
        public bool ColorMode;

        public PageSettings()
        {
            PageKind = "A4";
            Landscape = false;
            FitToPage = false;
            Scaling = 1.0f;
            MarginLeft = 10.0f;
            MarginRight = 10.0f;
            MarginTop = 10.0f;
            MarginBottom = 10.0f;
            ColorMode = true;
        }
    }

    #endregion

    // simple save/load class
    internal static class ayarlar
    {
        /// <summary>
        /// Used only when writing: dates are written with this pattern and converted to UTC, and
        /// null values are left out. LoadSettings reads with a plain JsonSerializer that does not
        /// get these settings.
        /// </summary>
        static readonly JsonSerializerSettings jsonSettings = new JsonSerializerSettings
        {
            DateFormatString = "yyyy-MM-dd HH:mm:ss",
            DateTimeZoneHandling = DateTimeZoneHandling.Utc,
            NullValueHandling = NullValueHandling.Ignore
        };

        /// <summary>
        /// These are the values used when Settings.json is missing; the folder fields point at
        /// utils.DocumentDirectory.
        /// </summary>
        public static Settings Settings = new Settings()
        {
            SchoolName = "",
            Department = "",
            UserFolder = utils.DocumentDirectory,
            LastUsedFolder = utils.DocumentDirectory,
            UseLastUsedFolder = false,
            AutoCheckUpdate = false,
            ReportFolder = utils.DocumentDirectory,
            ReportSingleDocument = false,
            ReportDiscretePages = false,
            ReportOpenFileOrFolder = true,
            TableSplitPosition = 240,
            DerslerSplitPosition = 200,
            ReportSplitPosition = 240,
            NumStudentsPerSupervizor = 30,
            LicenseKey = ""
        };

        /// <summary>
        /// These five start null and get a value only in LoadSettings, so the helpers below that
        /// use them need LoadSettings to have run first. LoadFormPositionSize is the only one that
        /// checks for null.
        /// </summary>
        public static PageSettings ReportPageSettings { get; set; }
        public static List<TableRowHourTemplate> TableRowHourTemplates { get; set; }
        public static List<ReportPreference> ReportPreferences { get; set; }
        public static List<FormPositionSize> FormPositionSizes { get; set; }
        public static List<LastUsedFile> LastUsedFiles { get; set; }
     
        /// <summary>
        /// Each file is optional: a missing file leaves the current value, and afterwards null
        /// lists become empty and fallbacks are filled in. Nothing here catches exceptions, so an
        /// unreadable or malformed file passes its error to the caller, and whatever loaded before
        /// it stays in place.
        /// </summary>
        public static void LoadSettings()
        {
            string dataFolder = utils.AppDataDirectory;
            String settingsFilePath = Path.Combine(dataFolder, SETTINGS_FILENAME);
            String hourTemplatesFilePath = Path.Combine(dataFolder, HOUR_TEMPLATES_FILENAME);
            String reportPreferencesFilePath = Path.Combine(dataFolder, REPORT_PREFERENCES_FILENAME);
            String windowPositionsFilePath = Path.Combine(dataFolder, WINDOW_POSITIONS_FILENAME);
            String lastUsedFilesFilePath = Path.Combine(dataFolder, LAST_USED_FILES_FILENAME);
            String pageSettingsFilePath = Path.Combine(dataFolder, PAGE_SETTINGS_FILENAME);

            if (File.Exists(settingsFilePath))
            {
                using (StreamReader file = File.OpenText(settingsFilePath))
                {
                    JsonSerializer serializer = new JsonSerializer();
                    // Replaces the initializer's object entirely instead of merging into it.
                    Settings = (Settings)serializer.Deserialize(file, typeof(Settings));
                }
            }

            if (File.Exists(pageSettingsFilePath))
            {
                using (StreamReader file = File.OpenText(pageSettingsFilePath))
                {
                    JsonSerializer serializer = new JsonSerializer();
                    ReportPageSettings = (PageSettings)serializer.Deserialize(file, typeof(PageSettings));
                    if (!utils.PaperSizes.Any(x => x.Key == ReportPageSettings.PageKind))
                    {
                        ReportPageSettings.PageKind = "A4";
                    }
                }
            }
            if (File.Exists(hourTemplatesFilePath))
            {
                using (StreamReader file = File.OpenText(hourTemplatesFilePath))
                {
                    JsonSerializer serializer = new JsonSerializer();
                    TableRowHourTemplates = (List<TableRowHourTemplate>)serializer.Deserialize(file, typeof(List<TableRowHourTemplate>));
                }
            }

            if (File.Exists(reportPreferencesFilePath))
            {
                using (StreamReader file = File.OpenText(reportPreferencesFilePath))
                {
                    JsonSerializer serializer = new JsonSerializer();
                    ReportPreferences = (List<ReportPreference>)serializer.Deserialize(file, typeof(List<ReportPreference>));
                }
            }

            if (File.Exists(windowPositionsFilePath))
            {
                using (StreamReader file = File.OpenText(windowPositionsFilePath))
                {
                    JsonSerializer serializer = new JsonSerializer();
                    FormPositionSizes = (List<FormPositionSize>)serializer.Deserialize(file, typeof(List<FormPositionSize>));
                }
            }

            if (File.Exists(lastUsedFilesFilePath))
            {
                using (StreamReader file = File.OpenText(lastUsedFilesFilePath))
                {
                    JsonSerializer serializer = new JsonSerializer();
                    LastUsedFiles = (List<LastUsedFile>)serializer.Deserialize(file, typeof(List<LastUsedFile>));
                }
            }

            // Whatever no file supplied falls back to the PageSettings constructor defaults or to
            // an empty list.
            if (ReportPageSettings == null)
            {
                ReportPageSettings = new PageSettings();
            }

            if (TableRowHourTemplates == null)
            {
                TableRowHourTemplates = new List<TableRowHourTemplate>();
            }

            if (ReportPreferences == null)
            {
                ReportPreferences = new List<ReportPreference>();
            }

            if (FormPositionSizes == null)
            {
                FormPositionSizes = new List<FormPositionSize>();
            }

            // When no LastUsedFiles.json was read, the list is seeded with up to two sample table
            // files from utils.DocumentDirectory. Each is added only if it exists and is stamped
            // with the current time.
            if (LastUsedFiles == null)
            {
                LastUsedFiles = new List<LastUsedFile>();
                String sampleDataFolder = utils.DocumentDirectory;

                String examSampleFile = Path.Combine(sampleDataFolder, "Örnek Sınav Takvimi.ott");
                if (File.Exists(examSampleFile))
                {
                    LastUsedFile ex = new LastUsedFile();
                    ex.FileName = examSampleFile;
                    ex.LastModified = DateTime.Now;
                    ex.TableName = "Örnek Sınav Takvimi";
                    ex.TableType = TABLE_TYPE.EXAM_TABLE;
                    LastUsedFiles.Add(ex);
                }
                String courseSampleFile = Path.Combine(sampleDataFolder, "Örnek Haftalık Ders Programı.ott");
                if (File.Exists(courseSampleFile))
                {
                    LastUsedFile lf = new LastUsedFile();
                    lf.FileName = courseSampleFile;
                    lf.LastModified = DateTime.Now;
                    lf.TableName = "Örnek Haftalık Ders Programı";
                    lf.TableType = TABLE_TYPE.COURSE_TABLE;
                    LastUsedFiles.Add(lf);
                }
            }

            // UserFolder must be fixed first, because ReportFolder and LastUsedFolder fall back to
            // it.
            if (String.IsNullOrEmpty(ayarlar.Settings.UserFolder))
            {
                Settings.UserFolder = utils.DocumentDirectory;
            }

            if (String.IsNullOrEmpty(ayarlar.Settings.ReportFolder))
            {
                Settings.ReportFolder = Settings.UserFolder;
            }

            if (String.IsNullOrEmpty(ayarlar.Settings.LastUsedFolder))
            {
                Settings.LastUsedFolder = Settings.UserFolder;
            }
        }

        #region SaveSettings

        /// <summary>
        /// Writes all six files, overwriting existing ones. If the folder can't be created, the
        /// error is swallowed and nothing is written. One try block covers all six writes, so the
        /// first failure skips the remaining files and reports no error.
        /// </summary>
        public static void SaveSettings()
        {
            String dataFolder = utils.AppDataDirectory;
            if (!Directory.Exists(dataFolder))
            {
                try
                {
                    Directory.CreateDirectory(dataFolder);
                }
                catch
                {
                }
            }
            String settingsFilePath = Path.Combine(dataFolder, SETTINGS_FILENAME);
            String hourTemplatesFilePath = Path.Combine(dataFolder, HOUR_TEMPLATES_FILENAME);
            String reportPreferencesFilePath = Path.Combine(dataFolder, REPORT_PREFERENCES_FILENAME);
            String windowPositionsFilePath = Path.Combine(dataFolder, WINDOW_POSITIONS_FILENAME);
            String lastUsedFilesFilePath = Path.Combine(dataFolder, LAST_USED_FILES_FILENAME);
            String pageSettingsFilePath = Path.Combine(dataFolder, PAGE_SETTINGS_FILENAME);

            if (Directory.Exists(dataFolder))
            {
                try
                {
                    using (StreamWriter file = File.CreateText(settingsFilePath))
                    {
                        file.Write(JsonConvert.SerializeObject(Settings, Formatting.Indented, jsonSettings));
                        file.Close();
                    }

                    using (StreamWriter file = File.CreateText(hourTemplatesFilePath))
                    {
                        file.Write(JsonConvert.SerializeObject(TableRowHourTemplates, Formatting.Indented, jsonSettings));
                        file.Close();
                    }

                    using (StreamWriter file = File.CreateText(reportPreferencesFilePath))
                    {
                        file.Write(JsonConvert.SerializeObject(ReportPreferences, Formatting.Indented, jsonSettings));
                        file.Close();
                    }

                    using (StreamWriter file = File.CreateText(windowPositionsFilePath))
                    {
                        file.Write(JsonConvert.SerializeObject(FormPositionSizes, Formatting.Indented, jsonSettings));
                        file.Close();
                    }

                    using (StreamWriter file = File.CreateText(lastUsedFilesFilePath))
                    {
                        file.Write(JsonConvert.SerializeObject(LastUsedFiles, Formatting.Indented, jsonSettings));
                        file.Close();
                    }

                    using (StreamWriter file = File.CreateText(pageSettingsFilePath))
                    {
                        file.Write(JsonConvert.SerializeObject(ReportPageSettings, Formatting.Indented, jsonSettings));
                        file.Close();
                    }
                }
                catch (Exception)
                {
                }
            }
        }
        #endregion

        #region Report Preferences
        /// <summary>
        /// Removes any stored preference whose ReportName matches ignoring case, so each name
        /// appears once. It then stores rp itself, not a copy, so later edits to rp change the
        /// stored entry.
        /// </summary>
        public static void SaveReportPreference(ReportPreference rp)
        {
            if (rp == null)
            {
                return;
            }
            if (ReportPreferences.Any(x => String.Equals(x.ReportName, rp.ReportName, StringComparison.OrdinalIgnoreCase)))
            {
                ReportPreferences.RemoveAll(x => String.Equals(x.ReportName, rp.ReportName, StringComparison.OrdinalIgnoreCase));
            }
            ReportPreferences.Add(rp);
        }

        /// <summary>
        /// Returns a field-by-field copy of the first exact-name match, so changing the result
        /// leaves the list alone until it is passed to SaveReportPreference. Returns null for an
        /// empty name or when nothing matches.
        /// </summary>
        public static ReportPreference LoadReportPreference(string name)
        {
            if (String.IsNullOrEmpty(name))
            {
                return null;
            }
            ReportPreference rp = new ReportPreference();
            if (ReportPreferences.Any(x => String.Equals(x.ReportName, name)))
            {
                ReportPreference rpf = ReportPreferences.Where(x => String.Equals(x.ReportName, name)).First();
                rp.ReportName = rpf.ReportName;
                rp.NamingStyleCourse = rpf.NamingStyleCourse;
                rp.FontCourseBold = rpf.FontCourseBold;
                rp.FontCourseItalic = rpf.FontCourseItalic;
                rp.NamingStyleLecturer = rpf.NamingStyleLecturer;
                rp.FontLecturerBold = rpf.FontLecturerBold;
                rp.FontLecturerItalic = rpf.FontLecturerItalic;
                rp.NamingStyleClass = rpf.NamingStyleClass;
                rp.FontClassBold = rpf.FontClassBold;
                rp.FontClassItalic = rpf.FontClassItalic;
                rp.NamingStyleClassroom = rpf.NamingStyleClassroom;
                rp.FontClassroomBold = rpf.FontClassroomBold;
                rp.FontClassroomItalic = rpf.FontClassroomItalic;
                rp.NamingStyleObserver = rpf.NamingStyleObserver;
                rp.FontObserverBold = rpf.FontObserverBold;
                rp.FontObserverItalic = rpf.FontObserverItalic;
                rp.ShowObservers = rpf.ShowObservers;
                rp.ShowAcronyms = rpf.ShowAcronyms;
                rp.ShowObservers = rpf.ShowObservers;
                rp.EmphasizeLecturer = rpf.EmphasizeLecturer;
                return rp;
            }
            return null;
        }
        #endregion

        #region Form Positions and Last Used Guide Files
        /// <summary>
        /// Records the normal-state bounds: for a maximized or minimized form, RestoreBounds gives
        /// the size it returns to. Any earlier entry with the same form Name is replaced.
        /// </summary>
        public static void SaveFormPositionSize(Form form)
        {
            if (form == null)
            {
                return;
            }
            FormPositionSize fps = new FormPositionSize();
            fps.Name = form.Name;
            fps.State = (int)form.WindowState;
            if (form.WindowState == FormWindowState.Normal)
            {
                fps.Left = form.Left;
                fps.Top = form.Top;
                fps.Width = form.Width;
                fps.Height = form.Height;
            }
            else
            {
                fps.Left = form.RestoreBounds.Left;
                fps.Top = form.RestoreBounds.Top;
                fps.Width = form.RestoreBounds.Width;
                fps.Height = form.RestoreBounds.Height;
            }
            FormPositionSizes.RemoveAll(x => x.Name == fps.Name);
            FormPositionSizes.Add(fps);
        }

        /// <summary>
        /// Places a form from its saved entry, or centres it on the primary screen's working area
        /// when there is none. Example: an 800-wide form on a 1920-wide area gets Left (1920 - 800)
        /// / 2 = 560.
        /// </summary>
        public static void LoadFormPositionSize(Form form)
        {
            if (form == null)
            {
                return;
            }

            if (FormPositionSizes == null)
            {
                form.Left = (Screen.PrimaryScreen.WorkingArea.Width - form.Width) / 2;
                form.Top = (Screen.PrimaryScreen.WorkingArea.Height - form.Height) / 2;
                return;
            }
                
            FormPositionSize fps = FormPositionSizes.Find(x => x.Name == form.Name);
            if (fps != null)
            {
                // With a single screen, a saved top-left corner outside the primary screen's
                // bounds is moved back to the centre using the saved size. The corrected values
                // are written into the stored entry too. With several screens, no check is made.
                if (Screen.AllScreens.Length == 1)
                {
                    if (fps.Left < 0 || fps.Left > Screen.PrimaryScreen.Bounds.Width || fps.Top < 0 || fps.Top > Screen.PrimaryScreen.Bounds.Height)
                    {
                        fps.Left = (Screen.PrimaryScreen.WorkingArea.Width - fps.Width) / 2;
                        fps.Top = (Screen.PrimaryScreen.WorkingArea.Height - fps.Height) / 2;
                    }
                }
                form.Left = fps.Left;
                form.Top = fps.Top;
                // Only sizable borders take the saved size; fixed-size forms keep their own.
                // WindowState is set last, after the normal bounds.
                if (form.FormBorderStyle == FormBorderStyle.Sizable || form.FormBorderStyle == FormBorderStyle.SizableToolWindow)
                {
                    form.Width = fps.Width;
                    form.Height = fps.Height;
                }
                form.WindowState = (FormWindowState)fps.State;
            }
            else
            {
                form.Left = (Screen.PrimaryScreen.WorkingArea.Width - form.Width) / 2;
                form.Top = (Screen.PrimaryScreen.WorkingArea.Height - form.Height) / 2;
            }
        }
        /// <summary>
        /// Adds or refreshes an entry only for a file that exists, first dropping the previous
        /// entry with the same path string. Sorting ascending by LastModified and then reversing
        /// leaves the list newest first: write times 1, 3, 2 end up as 3, 2, 1.
        /// </summary>
        public static void AddLastUsedFile(string tableName, bool examTable, string fileName)
        {
            if (String.IsNullOrEmpty(tableName) || String.IsNullOrEmpty(fileName))
            {
                return;
            }
            if (!File.Exists(fileName))
            {
                return;
            }
            LastUsedFile file = new LastUsedFile();
            file.FileName = fileName;
            file.TableName = tableName;
            file.TableType = examTable ? TABLE_TYPE.EXAM_TABLE : TABLE_TYPE.COURSE_TABLE;
            file.LastModified = File.GetLastWriteTime(fileName);
            LastUsedFiles.RemoveAll(x => x.FileName == fileName);
            LastUsedFiles.Add(file);
            LastUsedFiles.Sort((x, y) => x.LastModified.CompareTo(y.LastModified));
            LastUsedFiles.Reverse();
        }

        /// <summary>
        /// Removes entries by exact path string only; a path spelled differently stays in the list.
        /// </summary>
        public static void RemoveLastUsedFile(string fileName)
        {
            if (String.IsNullOrEmpty(fileName))
            {
                return;
            }
            LastUsedFiles.RemoveAll(x => x.FileName == fileName);
        }
        #endregion

        #region private members
        /// <summary>
        /// File names inside utils.AppDataDirectory, shared by LoadSettings and SaveSettings so
        /// both use the same files.
        /// </summary>
        private const String SETTINGS_FILENAME = "Settings.json";
        private const String HOUR_TEMPLATES_FILENAME = "HourTemplates.json";
        private const String REPORT_PREFERENCES_FILENAME = "ReportPreferences.json";
        private const String WINDOW_POSITIONS_FILENAME = "WindowPositions.json";
        private const String LAST_USED_FILES_FILENAME = "LastUsedFiles.json";
        private const String PAGE_SETTINGS_FILENAME = "PageSettings.json";
        #endregion
    }
}
