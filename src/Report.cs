/*
 * Defines an abstract base for report kinds that carries a report's identity (id, names,
 * description, table type) and its display preferences: a naming style plus bold and italic flags
 * for each of course, lecturer, class, classroom and observer, and three show/emphasize switches.
 * The constructor fills identity and built-in defaults. LoadPreference then replaces the
 * preferences from a record stored under the report's Name, or defers to the subclass's
 * LoadDefaultPreferences when none exists. SavePreference writes the current values back under the
 * same Name. Subclasses supply the option list and the report text through GetOptions and
 * GetReport, both given a tablo_t.
 */
using System;


namespace PelraVex
{
    public abstract class report
    {
        /* Rapor için temel bilgiler */
        RAPOR id;
        /// <summary>
        /// name is the key for saving and loading preferences, while listName is what ToString
        /// returns.
        /// </summary>
        string name, listName, description;
        TABLE_TYPE tableType;

        /* Rapor tercihleri */

        // Gözetmenleri göster veya gösterme? Sadece gözetmen sınav görevine sahip olanlarda anlamlı olur.
        bool showObservers;
        // Ders ve yer isimlerinin kısaltmasını mı, açılımını mı göster?
        bool showAcronyms;
        // Kişilerin raporda bulunup bulunmadıklarına göre röntuşlama yap
        bool emphasizeLecturer;
        // Ders karosunda ders kodu/isim bilgilerini nasıl göstereceğiz
        NAMING_STYLE_COURSE nsCourse;
        // Ders karosunda ders kodu/isim bilgilerini hangi stil ile göstereceğiz
        bool fontCourseBold, fontCourseItalic;
        // Ders karosunda öğretmen isim bilgilerini nasıl göstereceğiz
        NAMING_STYLE_LECTURER nsLecturer;
        // Ders karosunda öğretmen isim bilgilerini hangi stil ile göstereceğiz
        bool fontLecturerBold, fontLecturerItalic;
        // Ders karosunda sınıf isim bilgilerini nasıl göstereceğiz
        NAMING_STYLE_CLASS nsClass;
        // Ders karosunda sınıf isim bilgilerini hangi stil ile göstereceğiz
        bool fontClassBold, fontClassItalic;
        // Ders karosunda sınav yeri isim bilgilerini nasıl göstereceğiz
        NAMING_STYLE_CLASSROOM nsClassroom;
        // Ders karosunda sınav yeri isim bilgilerini hangi stil ile göstereceğiz
        bool fontClassroomBold, fontClassroomItalic;
        // Ders karosunda gözetmen isim bilgilerini nasıl göstereceğiz
        NAMING_STYLE_OBSERVER nsObserver;
        // Ders karosunda gözetmen isim bilgilerini hangi stil ile göstereceğiz
        bool fontObserverBold, fontObserverItalic;

        /// <summary>
        /// Called by LoadPreference only when no stored preference record exists for Name. The
        /// constructor has already set base defaults, so an override only needs to change the
        /// values that differ for its report kind.
        /// </summary>
        public abstract void LoadDefaultPreferences();
        /// <summary>
        /// Implemented by each concrete report. It receives the same tablo_t that GetReport takes.
        /// </summary>
        public abstract object[] GetOptions(tablo_t tablo);
        /// <summary>
        /// Produces the finished report as a string. The object argument has no type constraint
        /// here, so each subclass decides what it accepts.
        /// </summary>
        public abstract string GetReport(tablo_t tablo, object o);

        /// <summary>
        /// All properties are plain field wrappers with no validation. Changing Name after
        /// construction changes which stored record LoadPreference and SavePreference use.
        /// </summary>
        public RAPOR Id { get { return id; } set { id = value; } }
        public string Name { get { return name; } set { name = value; } }
        public string ListName { get { return listName; } set { listName = value; } }
        public string Description { get { return description; } set { description = value; } }
        public TABLE_TYPE Type { get { return tableType; } set { tableType = value; } }

        // Seçimler
        public bool ShowObservers { get { return showObservers; } set { showObservers = value; } }
        /// <summary>
        /// The preference properties are what LoadPreference and SavePreference copy one by one, so
        /// a new preference needs a field, a property and a line in both methods.
        /// </summary>
        public bool ShowAcronyms { get { return showAcronyms; } set { showAcronyms = value; } }
        public bool EmphasizeLecturer { get { return emphasizeLecturer; } set { emphasizeLecturer = value; } }
        public NAMING_STYLE_COURSE NamingStyleCourse { get { return nsCourse; } set { nsCourse = value; } }
        public bool FontCourseBold { get { return fontCourseBold; } set { fontCourseBold = value; } }
        public bool FontCourseItalic { get { return fontCourseItalic; } set { fontCourseItalic = value; } }
        public NAMING_STYLE_LECTURER NamingStyleLecturer { get { return nsLecturer; } set { nsLecturer = value; } }
        public bool FontLecturerBold { get { return fontLecturerBold; } set { fontLecturerBold = value; } }
        public bool FontLecturerItalic { get { return fontLecturerItalic; } set { fontLecturerItalic = value; } }
        public NAMING_STYLE_CLASS NamingStyleClass { get { return nsClass; } set { nsClass = value; } }
        public bool FontClassBold { get { return fontClassBold; } set { fontClassBold = value; } }
        public bool FontClassItalic { get { return fontClassItalic; } set { fontClassItalic = value; } }
        public NAMING_STYLE_CLASSROOM NamingStyleClassroom { get { return nsClassroom; } set { nsClassroom = value; } }
        public bool FontClassroomBold { get { return fontClassroomBold; } set { fontClassroomBold = value; } }
        public bool FontClassroomItalic { get { return fontClassroomItalic; } set { fontClassroomItalic = value; } }
        public NAMING_STYLE_OBSERVER NamingStyleObserver { get { return nsObserver; } set { nsObserver = value;} }
        public bool FontObserverBold { get { return fontObserverBold; } set { fontObserverBold = value; } }
        public bool FontObserverItalic { get { return fontObserverItalic; } set { fontObserverItalic = value; } }

        /// <summary>
        /// Assigns identity first, then the defaults, so an object that never calls LoadPreference
        /// still has every preference set.
        /// </summary>
        public report(RAPOR id, TABLE_TYPE type, string name, string listName, string description)
        {
            Id = id;
            Type = type;
            Name = name;
            ListName = listName;
            Description = description;

            // Tercih değişkenlerini varsayılan değerleriyle oluştur.
            ShowObservers = false;
            // With these defaults, acronyms are shown, lecturers are emphasized and observers are
            // hidden, and every font flag is off.
            ShowAcronyms = true;
            EmphasizeLecturer = true;
            NamingStyleCourse = NAMING_STYLE_COURSE.CODE_NAME;
            FontCourseBold = false;
            FontCourseItalic = false;
            NamingStyleLecturer = NAMING_STYLE_LECTURER.TITLE_NAME_SURNAME;
            FontLecturerBold = false;
            FontLecturerItalic = false;
            NamingStyleClass = NAMING_STYLE_CLASS.NAME;
            FontClassBold = false;
            FontClassItalic = false;
            NamingStyleClassroom = NAMING_STYLE_CLASSROOM.ACRONYM;
            FontClassroomBold = false;
            FontClassroomItalic = false;
            NamingStyleObserver = NAMING_STYLE_OBSERVER.ACRONYM;
            FontObserverBold = false;
            FontObserverItalic = false;
        }

        /// <summary>
        /// Use this after construction. Name must already identify the report, because it is the
        /// lookup key.
        /// </summary>
        public void LoadPreference()
        {
            ReportPreference rp = ayarlar.LoadReportPreference(Name);

            // A null result means nothing is stored yet, and control falls to the subclass
            // defaults instead.
            if (rp != null)
            {
                // The record keeps each naming style as an int. A C# cast to an enum accepts any
                // int without a range check, so the stored number is used exactly as saved.
                NamingStyleCourse = (NAMING_STYLE_COURSE)rp.NamingStyleCourse;
                FontCourseBold = rp.FontCourseBold;
                FontCourseItalic = rp.FontCourseItalic;
                NamingStyleLecturer = (NAMING_STYLE_LECTURER)rp.NamingStyleLecturer;
                FontLecturerBold = rp.FontLecturerBold;
                FontLecturerItalic = rp.FontLecturerItalic;
                NamingStyleClass = (NAMING_STYLE_CLASS)rp.NamingStyleClass;
                FontClassBold = rp.FontClassBold;
                FontClassItalic = rp.FontClassItalic;
                NamingStyleClassroom = (NAMING_STYLE_CLASSROOM)rp.NamingStyleClassroom;
                FontClassroomBold = rp.FontClassroomBold;
                FontClassroomItalic = rp.FontClassroomItalic;
                NamingStyleObserver = (NAMING_STYLE_OBSERVER)rp.NamingStyleObserver;
                FontObserverBold = rp.FontObserverBold;
                FontObserverItalic = rp.FontObserverItalic;
                // Every preference, including the three switches, is overwritten together, so
                // after a load no constructor default survives.
                ShowObservers = rp.ShowObservers;
                ShowAcronyms = rp.ShowAcronyms;
                EmphasizeLecturer = rp.EmphasizeLecturer;
            }
            else
            {
                LoadDefaultPreferences();
            }
        }

        /// <summary>
        /// Builds a fresh record from the current property values rather than changing a loaded
        /// one. This keeps the saved state identical to what LoadPreference would later read.
        /// </summary>
        public void SavePreference()
        {
            // Each naming-style enum is cast back to int, the reverse of the casts in
            // LoadPreference. For example, CODE_NAME is stored as its numeric value and restored
            // as CODE_NAME.
            ReportPreference rp = new ReportPreference { ReportName = Name,
                NamingStyleCourse = (int)NamingStyleCourse, FontCourseBold = FontCourseBold, FontCourseItalic = FontCourseItalic,
                NamingStyleLecturer = (int)NamingStyleLecturer, FontLecturerBold = FontLecturerBold, FontLecturerItalic = FontLecturerItalic,
                NamingStyleClass = (int)NamingStyleClass, FontClassBold = FontClassBold, FontClassItalic = FontClassItalic,
                NamingStyleClassroom = (int)NamingStyleClassroom, FontClassroomBold = FontClassroomBold, FontClassroomItalic = FontClassroomItalic,
                NamingStyleObserver = (int)NamingStyleObserver, FontObserverBold = FontObserverBold, FontObserverItalic = FontObserverItalic,
                ShowObservers = ShowObservers, ShowAcronyms = ShowAcronyms, EmphasizeLecturer = EmphasizeLecturer };

            // Identity fields other than ReportName are not part of the record. Only the
            // preferences persist.
            ayarlar.SaveReportPreference(rp);
        }

        /// <summary>
        /// Code that shows the object through ToString, such as a list control's default item text,
        /// displays the list name rather than Name.
        /// </summary>
        public override string ToString()
        {
            return listName;
        }
    }
}
