/*
 * Builds, holds and looks up the printable schedule reports for one timetable. CreateReports fills
 * the shared static ReportList with one private report subclass per RAPOR kind, picking the course
 * block, the exam block or both from the TABLE_TYPE; later callers reach the reports through
 * ReportList, the two GetReport lookups or the preference loops. Each subclass sets its own
 * formatting defaults and uses GetOptions to list the items it can run for: days, lecturers,
 * departments, classes, classrooms, or nothing. Its GetReport pushes those settings into rapor,
 * asks rapor for a body, appends the acronym list if enabled and always the footnote, then wraps
 * everything with rapor.HtmlDoc. CreateReports must run before any lookup, because the list starts
 * empty and lookups only see what the latest call registered.
 */
using System.Collections.Generic;
using System.Linq;

namespace PelraVex
{
    /// <summary>
    /// Static class, so there is one registry shared by every caller; all of its state lives in
    /// reportList, and a rebuild for one table type replaces what any earlier caller registered.
    /// </summary>
    public static class reports
    {
        /// <summary>
        /// Rebuilds the registry for one table type. One report is always added first and four
        /// last, a COURSE_TABLE adds six more, an EXAM_TABLE eight, and a COMMON_TABLE both blocks.
        /// Worked counts: COURSE_TABLE gives 5 + 6 = 11 reports, EXAM_TABLE 5 + 8 = 13,
        /// COMMON_TABLE 5 + 6 + 8 = 19, and any other TABLE_TYPE value only the 5 shared ones.
        /// Registration order is the order of ReportList.
        /// </summary>
        public static void CreateReports(TABLE_TYPE type)
        {
            // The list is static and outlives each call, so without this Clear a second call would
            // append a second instance of every Id, and the lookups, which take the first match,
            // would keep returning the older instance.
            ReportList.Clear();
            // Added for every type because its GetReport branches on tablo.SinavTakvimi and so
            // renders course and exam tables alike.
            ReportList.Add(new ReportAllProgram());
            // COMMON_TABLE registers the course and exam blocks together. Neither block is then skipped,
            // so each Id still occurs only once.
            if (type == TABLE_TYPE.COMMON_TABLE || type == TABLE_TYPE.COURSE_TABLE)
            {
                ReportList.Add(new ReportLecturerCourseProgram());
                ReportList.Add(new ReportLecturerCourseAndLoad());
                // The OGRELM_DERS_YUKU report sits in the same block as
                // ReportLecturerCourseAndLoad, which looks it up by that Id while rendering.
                // Moving it out of this block would make that lookup return null for course
                // tables.
                ReportList.Add(new ReportLecturerCourseLoadTables());
                ReportList.Add(new ReportLecturerCourseAssignments());
                ReportList.Add(new ReportDepartmentProgram());
                ReportList.Add(new ReportClassProgram());

            }

            if (type == TABLE_TYPE.COMMON_TABLE || type == TABLE_TYPE.EXAM_TABLE)
            {
                ReportList.Add(new ReportLecturerExamProgram());
                ReportList.Add(new ReportLecturerExamProgramAndLoad());
                ReportList.Add(new ReportLecturerExamProgramAll());
                ReportList.Add(new ReportLecturerExamProgramAllAndLoad());
                // Must stay in this block. ReportLecturerExamProgramAndLoad and
                // ReportLecturerExamProgramAllAndLoad fetch its preferences by OGRELM_SINAV_YUKU,
                // so it has to be registered whenever they are.
                ReportList.Add(new ReportLecturerExamLoadTable());
                ReportList.Add(new ReportObserverLoadTable());
                ReportList.Add(new ReportDepartmentExamProgram());
                ReportList.Add(new ReportClassExamProgram());
            }

            // These four are registered for every table type. Three of them offer no options and
            // render the whole table, while ReportClassroomTable runs once per chosen classroom.
            ReportList.Add(new ReportStudentDensityMap());
            ReportList.Add(new ReportClassroomTable());
            ReportList.Add(new ReportClassroomUsageTable1());
            ReportList.Add(new ReportClassroomUsageTable2());
        }

        /// <summary>
        /// Backing store for ReportList, created empty when the type initializes. Until
        /// CreateReports runs, both GetReport overloads find nothing and the preference loops do
        /// nothing.
        /// </summary>
        static List<report> reportList = new List<report>();

          /// <summary>
          /// Nested classes without an access modifier are private, so every report type below is
          /// reachable only as a report instance taken from ReportList. This one renders the full
          /// program of a single day.
          /// </summary>
          class ReportAllProgram : report
        {
            /// <summary>
            /// Every subclass follows the same two steps: hand its RAPOR value, a TABLE_TYPE and
            /// three strings to the base constructor, then call LoadPreference. The body always
            /// runs after the base constructor, so LoadPreference sees the id and names already
            /// passed in.
            /// </summary>
            public ReportAllProgram()
                : base(RAPOR.TUM_PROGRAM, TABLE_TYPE.COMMON_TABLE, "ReportAllProgram", "Tüm Program", "Tüm Program")
            {
                LoadPreference();
            }

            /// <summary>
            /// Defaults for the whole-day program: course by CODE_NAME in bold, lecturers italic,
            /// observers shown, acronym list and lecturer emphasis off. Other reports keep their
            /// own copies of these settings, so changing one class does not affect another.
            /// </summary>
            public override void LoadDefaultPreferences()
            {
                NamingStyleCourse = NAMING_STYLE_COURSE.CODE_NAME;
                FontCourseBold = true;
                FontCourseItalic = false;

                NamingStyleLecturer = NAMING_STYLE_LECTURER.TITLE_NAME_SURNAME;
                FontLecturerBold = false;
                FontLecturerItalic = true;

                NamingStyleObserver = NAMING_STYLE_OBSERVER.ACRONYM;
                FontObserverBold = false;
                FontObserverItalic = false;

                NamingStyleClass = NAMING_STYLE_CLASS.NAME;
                FontClassBold = false;
                FontClassItalic = false;
                
                NamingStyleClassroom = NAMING_STYLE_CLASSROOM.ACRONYM;
                FontClassroomBold = false;
                FontClassroomItalic = false;
                ShowObservers = true;
                ShowAcronyms = false;
                EmphasizeLecturer = false;
            }

            /// <summary>
            /// The options are the table's days. A null Gunler gives an empty array, so the caller
            /// has nothing to pick instead of hitting an exception. tablo itself is dereferenced
            /// without a check, so unlike in GetReport it must not be null here.
            /// </summary>
            public override object[] GetOptions(tablo_t tablo)
            {
                if (tablo.Gunler == null)
                    return new object[] { };

                object[] os = tablo.Gunler.ToArray();
                return os;
            }

            /// <summary>
            /// Returns an empty string when the table is null or the option is not a gun_t, for
            /// example a lecturer taken from another report's options.
            /// </summary>
            public override string GetReport(tablo_t tablo, object o)
            {
                if (tablo == null || o == null || !(o is gun_t))
                    return string.Empty;

                gun_t gun = o as gun_t;

                // Must come before any rapor call. The calls below take their formatting from the
                // preferences last set on rapor, and those could belong to whichever report ran
                // before.
                rapor.SetPreferences(this);

                // r1 collects the body and r2 the heading; they go to HtmlDoc in the order
                // heading, body.
                string r1 = string.Empty;
                string r2 = string.Empty;
                // SinavTakvimi selects the exam rendering, with the heading from gun.TarihGunText
                // and the body from Sinav_Gun_HaftalikProgram. Otherwise the day's Adi heads a
                // Ders_Gun_HaftalikProgram body.
                if (tablo.SinavTakvimi)
                {
                    r2 += gun.TarihGunText();
                    r1 += rapor.Sinav_Gun_HaftalikProgram(gun);
                }
                else
                {
                    r2 += gun.Adi;
                    r1 += rapor.Ders_Gun_HaftalikProgram(gun);
                }

                // The acronym list is added only when ShowAcronyms is on, which this report's
                // defaults leave off. The footnote below is appended in every case.
                if (ShowAcronyms)
                    r1 += rapor.Kisaltmalar();

                r1 += rapor.FootNote();
                return rapor.HtmlDoc(r2, r1);
            }
        }
        /// <summary>
        /// Weekly course program for a single lecturer, chosen from the lecturer options.
        /// </summary>
        class ReportLecturerCourseProgram : report
        {
            public ReportLecturerCourseProgram()
               : base(RAPOR.OGRELM_DERS_TEBLIG, TABLE_TYPE.COURSE_TABLE, "ReportLecturerCourseProgram", "Öğr.Elm. Haftalık Program", "Öğr.Elm. Haftalık Ders Programı")
            {
                LoadPreference();
            }

            /// <summary>
            /// Class names are italic and observers hidden by default. The neighbouring load-table
            /// report shows observers, so the two lecturer outputs differ even for the same person.
            /// </summary>
            public override void LoadDefaultPreferences()
            {
                NamingStyleCourse = NAMING_STYLE_COURSE.CODE_NAME;
                FontCourseBold = true;
                FontCourseItalic = false;

                NamingStyleLecturer = NAMING_STYLE_LECTURER.TITLE_NAME_SURNAME;
                FontLecturerBold = false;
                FontLecturerItalic = false;

                NamingStyleObserver = NAMING_STYLE_OBSERVER.ACRONYM;
                FontObserverBold = false;
                FontObserverItalic = false;

                NamingStyleClass = NAMING_STYLE_CLASS.NAME;
                FontClassBold = false;
                FontClassItalic = true;

                NamingStyleClassroom = NAMING_STYLE_CLASSROOM.ACRONYM;
                FontClassroomBold = false;
                FontClassroomItalic = false;
                ShowObservers = false;
                ShowAcronyms = false;
                EmphasizeLecturer = false;
            }

            /// <summary>
            /// The guard tests OgrElmlar while the array is built from OgrElmlarSirali, so
            /// OgrElmlarSirali is expected to be non-null whenever OgrElmlar is. The same pairing
            /// recurs in every lecturer report below.
            /// </summary>
            public override object[] GetOptions(tablo_t tablo)
            {
                if (tablo.OgrElmlar == null)
                    return new object[] { };

                object[] os = tablo.OgrElmlarSirali.ToArray();
                return os;
            }

            /// <summary>
            /// tablo is only checked here and never passed on. The chosen ogrelm_t drives the body,
            /// and its AdSoyad becomes the heading.
            /// </summary>
            public override string GetReport(tablo_t tablo, object o)
            {
                if (tablo == null || o == null || !(o is ogrelm_t))
                    return string.Empty;

                ogrelm_t ogr = o as ogrelm_t;

                rapor.SetPreferences(this);

                string r1 = string.Empty;

                r1 += rapor.Ders_OgrElm_HaftalikProgram(ogr);

                if (ShowAcronyms)
                    r1 += rapor.Kisaltmalar();

                r1 += rapor.FootNote();
                return rapor.HtmlDoc(ogr.AdSoyad, r1);
            }
        }
        /// <summary>
        /// Puts a lecturer's weekly program and that lecturer's load table into one document. Each
        /// part is formatted with the preferences of the report that owns it.
        /// </summary>
        class ReportLecturerCourseAndLoad : report
        {
            public ReportLecturerCourseAndLoad()
               : base(RAPOR.OGRELM_DERS_TEBLIG_YUK, TABLE_TYPE.COURSE_TABLE, "ReportLecturerCourseAndLoad", "Öğr.Elm. Haftalık Program+Yük", "Öğr.Elm. Haftalık Ders Programı ve Ders Yükü Tablosu")
            {
                LoadPreference();
            }

            public override void LoadDefaultPreferences()
            {
                NamingStyleCourse = NAMING_STYLE_COURSE.CODE_NAME;
                FontCourseBold = true;
                FontCourseItalic = false;

                NamingStyleLecturer = NAMING_STYLE_LECTURER.TITLE_NAME_SURNAME;
                FontLecturerBold = false;
                FontLecturerItalic = false;

                NamingStyleObserver = NAMING_STYLE_OBSERVER.ACRONYM;
                FontObserverBold = false;
                FontObserverItalic = false;

                NamingStyleClass = NAMING_STYLE_CLASS.NAME;
                FontClassBold = false;
                FontClassItalic = true;

                NamingStyleClassroom = NAMING_STYLE_CLASSROOM.ACRONYM;
                FontClassroomBold = false;
                FontClassroomItalic = false;
                ShowObservers = false;
                ShowAcronyms = false;
                EmphasizeLecturer = false;
            }

            /// <summary>
            /// Offers the same lecturer list as ReportLecturerCourseProgram, so an item picked for
            /// one of these reports is valid for the other.
            /// </summary>
            public override object[] GetOptions(tablo_t tablo)
            {
                if (tablo.OgrElmlar == null)
                    return new object[] { };

                object[] os = tablo.OgrElmlarSirali.ToArray();
                return os;
            }

            public override string GetReport(tablo_t tablo, object o)
            {
                if (tablo == null || o == null || !(o is ogrelm_t))
                    return string.Empty;

                ogrelm_t ogr = o as ogrelm_t;

                // The program part uses this report's preferences, for instance bold course names
                // (FontCourseBold true).
                rapor.SetPreferences(this);

                string r1 = string.Empty;
                r1 += rapor.Ders_OgrElm_HaftalikProgram(ogr);

                // Switches rapor to the OGRELM_DERS_YUKU report's settings before the load part.
                // With both reports at their defaults, course names in the load section drop from
                // bold (true here) to plain (false there).
                rapor.SetPreferences(reports.GetReport(RAPOR.OGRELM_DERS_YUKU));
                r1 += rapor.Ders_OgrElm_DersYuku2(ogr);

                // Restores this report's settings. Without it, the acronym list and footnote below
                // would render with the load table's preferences. The ShowAcronyms test itself
                // always reads this object's property.
                rapor.SetPreferences(this);
                
          
                if (ShowAcronyms)
                    r1 += rapor.Kisaltmalar();

                r1 += rapor.FootNote();
                return rapor.HtmlDoc(ogr.AdSoyad, r1);
            }
        }
        /// <summary>
        /// Load table alone for one lecturer. Its preferences are also borrowed by
        /// ReportLecturerCourseAndLoad, so editing these defaults or saved settings changes that
        /// report's load section too.
        /// </summary>
        class ReportLecturerCourseLoadTables : report
        {
            public ReportLecturerCourseLoadTables()
                : base(RAPOR.OGRELM_DERS_YUKU, TABLE_TYPE.COURSE_TABLE, "ReportLecturerCourseLoadTables", "Öğr.Elm. Ders Yükü Tabloları", "Öğr.Elm. Ders Yükü Tabloları")
            {
                LoadPreference();
            }

            /// <summary>
            /// Unlike the lecturer program reports, this one defaults to ShowObservers true and
            /// plain course names.
            /// </summary>
            public override void LoadDefaultPreferences()
            {
                NamingStyleCourse = NAMING_STYLE_COURSE.CODE_NAME;
                FontCourseBold = false;
                FontCourseItalic = false;

                NamingStyleLecturer = NAMING_STYLE_LECTURER.TITLE_NAME_SURNAME;
                FontLecturerBold = false;
                FontLecturerItalic = false;

                NamingStyleObserver = NAMING_STYLE_OBSERVER.ACRONYM;
                FontObserverBold = false;
                FontObserverItalic = false;

                NamingStyleClass = NAMING_STYLE_CLASS.NAME;
                FontClassBold = false;
                FontClassItalic = false;

                NamingStyleClassroom = NAMING_STYLE_CLASSROOM.ACRONYM;
                FontClassroomBold = false;
                FontClassroomItalic = false;
                ShowObservers = true;
                ShowAcronyms = false;
                EmphasizeLecturer = false;
            }

            public override object[] GetOptions(tablo_t tablo)
            {
                if (tablo.OgrElmlar == null)
                    return new object[] { };

                object[] os = tablo.OgrElmlarSirali.ToArray();
                return os;
            }

            /// <summary>
            /// Same guard and heading as the other lecturer reports; the body is only
            /// Ders_OgrElm_DersYuku2.
            /// </summary>
            public override string GetReport(tablo_t tablo, object o) 
            {
                if (tablo == null || o == null || !(o is ogrelm_t))
                    return string.Empty;

                ogrelm_t ogr = o as ogrelm_t;

                rapor.SetPreferences(this);

                string r1 = "";
                r1 += rapor.Ders_OgrElm_DersYuku2(ogr);

                if (ShowAcronyms)
                    r1 += rapor.Kisaltmalar();

                r1 += rapor.FootNote();
                return rapor.HtmlDoc(ogr.AdSoyad, r1);
            }
        }
        /// <summary>
        /// A single report covering all lecturers at once: GetOptions offers nothing and GetReport
        /// ignores its option argument.
        /// </summary>
        class ReportLecturerCourseAssignments : report
        {
            public ReportLecturerCourseAssignments()
                : base(RAPOR.OGRELM_DERS_ATAMALARI, TABLE_TYPE.COURSE_TABLE, "ReportLecturerCourseAssignments", "Öğr.Elm. Ders Atamaları", "Öğr.Elm. Ders Atamaları")
            {
                LoadPreference();
            }

            public override void LoadDefaultPreferences()
            {
                NamingStyleCourse = NAMING_STYLE_COURSE.CODE_NAME;
                FontCourseBold = false;
                FontCourseItalic = false;

                NamingStyleLecturer = NAMING_STYLE_LECTURER.TITLE_NAME_SURNAME;
                FontLecturerBold = false;
                FontLecturerItalic = false;

                NamingStyleObserver = NAMING_STYLE_OBSERVER.ACRONYM;
                FontObserverBold = false;
                FontObserverItalic = false;

                NamingStyleClass = NAMING_STYLE_CLASS.NAME;
                FontClassBold = false;
                FontClassItalic = false;

                NamingStyleClassroom = NAMING_STYLE_CLASSROOM.ACRONYM;
                FontClassroomBold = false;
                FontClassroomItalic = false;
                ShowObservers = false;
                ShowAcronyms = false;
                EmphasizeLecturer = false;
            }

            /// <summary>
            /// An empty array leaves the caller no item to pick. GetReport below accepts any o,
            /// null included, so the report still produces output.
            /// </summary>
            public override object[] GetOptions(tablo_t tablo)
            {
                return new object[] { };
            }

            /// <summary>
            /// Only a null tablo gives an empty string. The heading is ListName, set through the
            /// base class, because no single item names the page.
            /// </summary>
            public override string GetReport(tablo_t tablo, object o)
            {
                if (tablo == null)
                    return string.Empty;


                rapor.SetPreferences(this);
                string r1 = rapor.OgrElm_Toplu_Ders_Atamalari();
                if (ShowAcronyms)
                    r1 += rapor.Kisaltmalar();

                r1 += rapor.FootNote();
                return rapor.HtmlDoc(ListName, r1);
            }
        }
        /// <summary>
        /// Weekly course program per department. Options are bolum_t items from BolumlerSirali.
        /// </summary>
        class ReportDepartmentProgram : report
        {
            public ReportDepartmentProgram()
                : base(RAPOR.BOLUM_DERS_TEBLIG, TABLE_TYPE.COURSE_TABLE, "ReportDepartmentProgram", "Bölümler Haftalık Ders Programı", "Bölümler için Haftalık Ders Programı")
            {
                LoadPreference();
            }

            public override void LoadDefaultPreferences()
            {
                NamingStyleCourse = NAMING_STYLE_COURSE.CODE_NAME;
                FontCourseBold = true;
                FontCourseItalic = false;

                NamingStyleLecturer = NAMING_STYLE_LECTURER.TITLE_NAME_SURNAME;
                FontLecturerBold = false;
                FontLecturerItalic = true;

                NamingStyleObserver = NAMING_STYLE_OBSERVER.ACRONYM;
                FontObserverBold = false;
                FontObserverItalic = false;

                NamingStyleClass = NAMING_STYLE_CLASS.NAME;
                FontClassBold = false;
                FontClassItalic = false;

                NamingStyleClassroom = NAMING_STYLE_CLASSROOM.ACRONYM;
                FontClassroomBold = false;
                FontClassroomItalic = false;
                ShowObservers = false;
                ShowAcronyms = false;
                EmphasizeLecturer = false;
            }

            /// <summary>
            /// Here the null guard and the array source are the same property, BolumlerSirali.
            /// </summary>
            public override object[] GetOptions(tablo_t tablo)
            {
                if (tablo.BolumlerSirali == null)
                    return new object[] { };

                object[] os = tablo.BolumlerSirali.ToArray();
                return os;
            }

            /// <summary>
            /// Rejects anything but a bolum_t. The department's Adi becomes the heading, and r1 is
            /// assigned outright from the rendering call before the optional parts are appended.
            /// </summary>
            public override string GetReport(tablo_t tablo, object o)
            {
                if (tablo == null || o == null || !(o is bolum_t))
                    return string.Empty;

                bolum_t bolum = o as bolum_t;

                rapor.SetPreferences(this);
                string r1 = string.Empty;

                r1 = rapor.Ders_Bolum_HaftalikProgram(bolum);
                if (ShowAcronyms)
                    r1 += rapor.Kisaltmalar();

                r1 += rapor.FootNote();
                return rapor.HtmlDoc(bolum.Adi, r1);
            }
        }
        /// <summary>
        /// Weekly course program per class, chosen from the sinif_t items in SiniflarSirali.
        /// </summary>
        class ReportClassProgram : report
        {
            public ReportClassProgram()
                : base(RAPOR.SINIFLAR_DERS_TEBLIG, TABLE_TYPE.COURSE_TABLE, "ReportClassProgram", "Sınıflar Haftalık Ders Programı", "Sınıflar için Haftalık Ders Programı")
            {
                LoadPreference();
            }

            public override void LoadDefaultPreferences()
            {
                NamingStyleCourse = NAMING_STYLE_COURSE.CODE_NAME;
                FontCourseBold = true;
                FontCourseItalic = false;

                NamingStyleLecturer = NAMING_STYLE_LECTURER.TITLE_NAME_SURNAME;
                FontLecturerBold = false;
                FontLecturerItalic = true;

                NamingStyleObserver = NAMING_STYLE_OBSERVER.ACRONYM;
                FontObserverBold = false;
                FontObserverItalic = false;

                NamingStyleClass = NAMING_STYLE_CLASS.NAME;
                FontClassBold = false;
                FontClassItalic = false;

                NamingStyleClassroom = NAMING_STYLE_CLASSROOM.ACRONYM;
                FontClassroomBold = false;
                FontClassroomItalic = false;
                ShowObservers = false;
                ShowAcronyms = false;
                EmphasizeLecturer = false;
            }

            public override object[] GetOptions(tablo_t tablo)
            {
                if (tablo.SiniflarSirali == null)
                    return new object[] { };

                object[] os = tablo.SiniflarSirali.ToArray();
                return os;
            }

            /// <summary>
            /// Same guard-render-append shape as the department report; sinif.Adi heads the page.
            /// </summary>
            public override string GetReport(tablo_t tablo, object o)
            {
                if (tablo == null || o == null || !(o is sinif_t))
                    return string.Empty;

                sinif_t sinif = o as sinif_t;

                rapor.SetPreferences(this);
                string r1 = string.Empty;

                r1 = rapor.Ders_Sinif_HaftalikProgram(sinif);
                if (ShowAcronyms)
                    r1 += rapor.Kisaltmalar();

                r1 += rapor.FootNote();
                return rapor.HtmlDoc(sinif.Adi, r1);
            }
        }
        /// <summary>
        /// Exam program for one lecturer, rendered with Sinav_OgrElm_Sadece_HaftalikProgram.
        /// ReportLecturerExamProgramAll uses the same options but renders with
        /// Sinav_OgrElm_HaftalikProgram.
        /// </summary>
        class ReportLecturerExamProgram : report
        {
            public ReportLecturerExamProgram()
               : base(RAPOR.OGRELM_SINAV_TEBLIG_KENDI, TABLE_TYPE.EXAM_TABLE, "ReportLecturerExamProgram", "Öğr.Elm. Haftalık Program (Kendisi)", "Öğr.Elm. Haftalık Sınav Programı (Sadece Kendi Sınavları)")
            {
                LoadPreference();
            }

            /// <summary>
            /// Unlike the course reports, these exam lecturer defaults turn on ShowObservers,
            /// ShowAcronyms and EmphasizeLecturer, and class names use ACRONYM in bold italic. With
            /// the defaults, GetReport therefore appends rapor.Kisaltmalar before the footnote.
            /// </summary>
            public override void LoadDefaultPreferences()
            {
                NamingStyleCourse = NAMING_STYLE_COURSE.CODE_NAME;
                FontCourseBold = true;
                FontCourseItalic = false;

                NamingStyleLecturer = NAMING_STYLE_LECTURER.TITLE_NAME_SURNAME;
                FontLecturerBold = true;
                FontLecturerItalic = false;

                NamingStyleObserver = NAMING_STYLE_OBSERVER.ACRONYM;
                FontObserverBold = false;
                FontObserverItalic = false;

                NamingStyleClass = NAMING_STYLE_CLASS.ACRONYM;
                FontClassBold = true;
                FontClassItalic = true;

                NamingStyleClassroom = NAMING_STYLE_CLASSROOM.ACRONYM;
                FontClassroomBold = false;
                FontClassroomItalic = false;
                ShowObservers = true;
                ShowAcronyms = true;
                EmphasizeLecturer = true;
            }

            public override object[] GetOptions(tablo_t tablo)
            {
                if (tablo.OgrElmlar == null)
                    return new object[] { };

                object[] os = tablo.OgrElmlarSirali.ToArray();
                return os;
            }

            /// <summary>
            /// Returns an empty string for a null table or a non-lecturer option. Otherwise it
            /// renders with this report's settings and uses ogr.AdSoyad as the heading.
            /// </summary>
            public override string GetReport(tablo_t tablo, object o)
            {
                if (tablo == null || o == null || !(o is ogrelm_t))
                    return string.Empty;

                ogrelm_t ogr = o as ogrelm_t;

                rapor.SetPreferences(this);

                string r1 = string.Empty;
                r1 = rapor.Sinav_OgrElm_Sadece_HaftalikProgram(ogr);

                if (ShowAcronyms)
                    r1 += rapor.Kisaltmalar();

                r1 += rapor.FootNote();
                return rapor.HtmlDoc(ogr.AdSoyad, r1);
            }
        }
        /// <summary>
        /// Exam program restricted like ReportLecturerExamProgram, followed by the lecturer's exam
        /// load table. Each part uses its owner's preferences.
        /// </summary>
        class ReportLecturerExamProgramAndLoad : report
        {
            public ReportLecturerExamProgramAndLoad()
               : base(RAPOR.OGRELM_SINAV_TEBLIG_KENDI_YUK, TABLE_TYPE.EXAM_TABLE, "ReportLecturerExamProgramAndLoad", "Öğr.Elm. Haftalık Program+Yük (Kendisi)", "Öğr.Elm. Haftalık Sınav Programı ve Sınav Yükü Tablosu (Sadece Kendi Sınavları)")
            {
                LoadPreference();
            }

            public override void LoadDefaultPreferences()
            {
                NamingStyleCourse = NAMING_STYLE_COURSE.CODE_NAME;
                FontCourseBold = true;
                FontCourseItalic = false;

                NamingStyleLecturer = NAMING_STYLE_LECTURER.TITLE_NAME_SURNAME;
                FontLecturerBold = true;
                FontLecturerItalic = false;

                NamingStyleObserver = NAMING_STYLE_OBSERVER.ACRONYM;
                FontObserverBold = false;
                FontObserverItalic = false;

                NamingStyleClass = NAMING_STYLE_CLASS.ACRONYM;
                FontClassBold = true;
                FontClassItalic = true;

                NamingStyleClassroom = NAMING_STYLE_CLASSROOM.ACRONYM;
                FontClassroomBold = false;
                FontClassroomItalic = false;
                ShowObservers = true;
                ShowAcronyms = true;
                EmphasizeLecturer = true;
            }

            public override object[] GetOptions(tablo_t tablo)
            {
                if (tablo.OgrElmlar == null)
                    return new object[] { };

                object[] os = tablo.OgrElmlarSirali.ToArray();
                return os;
            }

            public override string GetReport(tablo_t tablo, object o)
            {
                if (tablo == null || o == null || !(o is ogrelm_t))
                    return string.Empty;

                ogrelm_t ogr = o as ogrelm_t;

                rapor.SetPreferences(this);

                string r1 = string.Empty;
                r1 = rapor.Sinav_OgrElm_Sadece_HaftalikProgram(ogr);

                // Borrows ReportLecturerExamLoadTable's settings, found by OGRELM_SINAV_YUKU, for
                // the load part. With defaults this turns FontCourseBold from true to false and
                // EmphasizeLecturer from true to false for Sinav_OgrElm_SinavYuku.
                rapor.SetPreferences(reports.GetReport(RAPOR.OGRELM_SINAV_YUKU));
                r1 += rapor.Sinav_OgrElm_SinavYuku(ogr);

                // Switches back so Kisaltmalar and FootNote render with this report's settings.
                // The acronym list is still added by default because ShowAcronyms is read from
                // this object.
                rapor.SetPreferences(this);

                if (ShowAcronyms)
                    r1 += rapor.Kisaltmalar();

                r1 += rapor.FootNote();
                return rapor.HtmlDoc(ogr.AdSoyad, r1);
            }
        }
        /// <summary>
        /// Same lecturer options and guard as ReportLecturerExamProgram; only the rendering call
        /// and the defaults differ.
        /// </summary>
        class ReportLecturerExamProgramAll : report
        {
            public ReportLecturerExamProgramAll()
                : base(RAPOR.OGRELM_SINAV_TEBLIG_HEPSI, TABLE_TYPE.EXAM_TABLE, "ReportLecturerExamProgramAll", "Öğr.Elm. Haftalık Program (Hepsi)", "Öğr.Elm. Haftalık Sınav Programı (Tüm Öğretim Elemanları)")
            {
                LoadPreference();
            }

            /// <summary>
            /// Names courses by NAME and lecturers by N_SURNAME, whereas the other lecturer reports
            /// use CODE_NAME and TITLE_NAME_SURNAME. The observer, acronym and emphasis switches
            /// stay on as in the other exam lecturer reports.
            /// </summary>
            public override void LoadDefaultPreferences()
            {
                NamingStyleCourse = NAMING_STYLE_COURSE.NAME;
                FontCourseBold = true;
                FontCourseItalic = false;

                NamingStyleLecturer = NAMING_STYLE_LECTURER.N_SURNAME;
                FontLecturerBold = true;
                FontLecturerItalic = false;

                NamingStyleObserver = NAMING_STYLE_OBSERVER.ACRONYM;
                FontObserverBold = false;
                FontObserverItalic = false;

                NamingStyleClass = NAMING_STYLE_CLASS.ACRONYM;
                FontClassBold = true;
                FontClassItalic = true;

                NamingStyleClassroom = NAMING_STYLE_CLASSROOM.ACRONYM;
                FontClassroomBold = false;
                FontClassroomItalic = false;
                ShowObservers = true;
                ShowAcronyms = true;
                EmphasizeLecturer = true;
            }

            public override object[] GetOptions(tablo_t tablo)
            {

                if (tablo.OgrElmlar == null)
                    return new object[] { };

                object[] os = tablo.OgrElmlarSirali.ToArray();
                return os;
            }

            /// <summary>
            /// Renders with Sinav_OgrElm_HaftalikProgram for the chosen lecturer and appends the
            /// acronym list under the default ShowAcronyms true.
            /// </summary>
            public override string GetReport(tablo_t tablo, object o)
            {
                if (tablo == null || o == null || !(o is ogrelm_t))
                    return string.Empty;

                ogrelm_t ogr = o as ogrelm_t;

                rapor.SetPreferences(this);

                string r1 = string.Empty;
                r1 = rapor.Sinav_OgrElm_HaftalikProgram(ogr);

                if (ShowAcronyms)
                    r1 += rapor.Kisaltmalar();

                r1 += rapor.FootNote();
                return rapor.HtmlDoc(ogr.AdSoyad, r1);
            }
        }
        /// <summary>
        /// Combines the unrestricted exam program with the lecturer's exam load table.
        /// </summary>
        class ReportLecturerExamProgramAllAndLoad : report
        {
            public ReportLecturerExamProgramAllAndLoad()
               : base(RAPOR.OGRELM_SINAV_TEBLIG_HEPSI_YUK, TABLE_TYPE.EXAM_TABLE, "ReportLecturerExamProgramAllAndLoad", "Öğr.Elm. Haftalık Program+Yük (Hepsi)", "Öğr.Elm. Haftalık Sınav Programı ve Sınav Yükü Tablosu (Tüm Öğretim Elemanları)")
            {
                LoadPreference();
            }

            public override void LoadDefaultPreferences()
            {
                NamingStyleCourse = NAMING_STYLE_COURSE.NAME;
                FontCourseBold = true;
                FontCourseItalic = false;

                NamingStyleLecturer = NAMING_STYLE_LECTURER.N_SURNAME;
                FontLecturerBold = true;
                FontLecturerItalic = false;

                NamingStyleObserver = NAMING_STYLE_OBSERVER.ACRONYM;
                FontObserverBold = false;
                FontObserverItalic = false;

                NamingStyleClass = NAMING_STYLE_CLASS.ACRONYM;
                FontClassBold = true;
                FontClassItalic = true;

                NamingStyleClassroom = NAMING_STYLE_CLASSROOM.ACRONYM;
                FontClassroomBold = false;
                FontClassroomItalic = false;
                ShowObservers = true;
                ShowAcronyms = true;
                EmphasizeLecturer = true;
            }

            public override object[] GetOptions(tablo_t tablo)
            {
                if (tablo.OgrElmlar == null)
                    return new object[] { };

                object[] os = tablo.OgrElmlarSirali.ToArray();
                return os;
            }

            public override string GetReport(tablo_t tablo, object o)
            {
                if (tablo == null || o == null || !(o is ogrelm_t))
                    return string.Empty;

                ogrelm_t ogr = o as ogrelm_t;

                rapor.SetPreferences(this);

                string r1 = string.Empty;
                r1 = rapor.Sinav_OgrElm_HaftalikProgram(ogr);

                // Uses the same swap, render and restore sequence as
                // ReportLecturerExamProgramAndLoad and shares the OGRELM_SINAV_YUKU preferences.
                // One change to those settings therefore affects three reports: the load table
                // itself and both AndLoad reports.
                rapor.SetPreferences(reports.GetReport(RAPOR.OGRELM_SINAV_YUKU));
                r1 += rapor.Sinav_OgrElm_SinavYuku(ogr);

                rapor.SetPreferences(this);

                if (ShowAcronyms)
                    r1 += rapor.Kisaltmalar();

                r1 += rapor.FootNote();
                return rapor.HtmlDoc(ogr.AdSoyad, r1);
            }
        }
        /// <summary>
        /// Exam load table for one lecturer. Its settings double as the load-section settings of
        /// the two exam AndLoad reports.
        /// </summary>
        class ReportLecturerExamLoadTable : report
        {
            public ReportLecturerExamLoadTable()
                : base(RAPOR.OGRELM_SINAV_YUKU, TABLE_TYPE.EXAM_TABLE, "ReportLecturerExamLoadTable", "Öğr.Elm. Sınav Yükü Tabloları", "Öğr.Elm. Sınav Yükü Tabloları")
            {
                LoadPreference();
            }

            public override void LoadDefaultPreferences()
            {
                NamingStyleCourse = NAMING_STYLE_COURSE.CODE_NAME;
                FontCourseBold = false;
                FontCourseItalic = false;

                NamingStyleLecturer = NAMING_STYLE_LECTURER.TITLE_NAME_SURNAME;
                FontLecturerBold = false;
                FontLecturerItalic = false;

                NamingStyleObserver = NAMING_STYLE_OBSERVER.ACRONYM;
                FontObserverBold = false;
                FontObserverItalic = false;

                NamingStyleClass = NAMING_STYLE_CLASS.NAME;
                FontClassBold = false;
                FontClassItalic = false;

                NamingStyleClassroom = NAMING_STYLE_CLASSROOM.ACRONYM;
                FontClassroomBold = false;
                FontClassroomItalic = false;
                ShowObservers = true;
                ShowAcronyms = false;
                EmphasizeLecturer = false;
            }

            public override object[] GetOptions(tablo_t tablo)
            {
                if (tablo.OgrElmlar == null)
                    return new object[] { };

                object[] os = tablo.OgrElmlarSirali.ToArray();
                return os;
            }

            /// <summary>
            /// The body is only Sinav_OgrElm_SinavYuku for the chosen lecturer. With ShowAcronyms
            /// false by default, output is the load table plus the footnote.
            /// </summary>
            public override string GetReport(tablo_t tablo, object o)
            {
                if (tablo == null || o == null || !(o is ogrelm_t))
                    return string.Empty;

                ogrelm_t ogr = o as ogrelm_t;

                rapor.SetPreferences(this);
                string r1 = string.Empty;

                r1 = rapor.Sinav_OgrElm_SinavYuku(ogr);
                if (ShowAcronyms)
                    r1 += rapor.Kisaltmalar();

                r1 += rapor.FootNote();
                return rapor.HtmlDoc(ogr.AdSoyad, r1);
            }
        }
        /// <summary>
        /// One table of observer loads for all lecturers, so it offers no options and ignores o.
        /// </summary>
        class ReportObserverLoadTable : report
        {
            public ReportObserverLoadTable()
                : base(RAPOR.OGRELM_GOZETMEN_YUKU_TABLOSU, TABLE_TYPE.EXAM_TABLE, "ReportObserverLoadTable", "Gözetmenlik Yükleri Tablosu", "Gözetmenlik Yükleri Tablosu")
            {
                LoadPreference();
            }

            public override void LoadDefaultPreferences()
            {
                NamingStyleCourse = NAMING_STYLE_COURSE.CODE_NAME;
                FontCourseBold = false;
                FontCourseItalic = false;

                NamingStyleLecturer = NAMING_STYLE_LECTURER.TITLE_NAME_SURNAME;
                FontLecturerBold = false;
                FontLecturerItalic = false;

                NamingStyleObserver = NAMING_STYLE_OBSERVER.ACRONYM;
                FontObserverBold = false;
                FontObserverItalic = false;

                NamingStyleClass = NAMING_STYLE_CLASS.NAME;
                FontClassBold = false;
                FontClassItalic = false;

                NamingStyleClassroom = NAMING_STYLE_CLASSROOM.ACRONYM;
                FontClassroomBold = false;
                FontClassroomItalic = false;
                ShowObservers = true;
                ShowAcronyms = false;
                EmphasizeLecturer = false;
            }

            public override object[] GetOptions(tablo_t tablo)
            {
                return new object[] { };
            }

            /// <summary>
            /// Only tablo is checked. Sinav_OgrElm_Tumu_GozetmenlikYukleri takes no argument, and
            /// ListName serves as the heading.
            /// </summary>
            public override string GetReport(tablo_t tablo, object o)
            {
                if (tablo == null)
                    return string.Empty;

                rapor.SetPreferences(this);
                string r1 = rapor.Sinav_OgrElm_Tumu_GozetmenlikYukleri();
                if (ShowAcronyms)
                    r1 += rapor.Kisaltmalar();

                r1 += rapor.FootNote();
                return rapor.HtmlDoc(ListName, r1);
            }
        }
        /// <summary>
        /// Weekly exam program per department, built from the same bolum_t options as the course
        /// version.
        /// </summary>
        class ReportDepartmentExamProgram : report
        {
            public ReportDepartmentExamProgram()
                : base(RAPOR.BOLUM_SINAV_TEBLIG, TABLE_TYPE.EXAM_TABLE, "ReportDepartmentExamProgram", "Bölümler Haftalık Sınav Programı", "Bölümler için Haftalık Sınav Programı")
            {
                LoadPreference();
            }

            public override void LoadDefaultPreferences()
            {
                NamingStyleCourse = NAMING_STYLE_COURSE.CODE_NAME;
                FontCourseBold = true;
                FontCourseItalic = false;

                NamingStyleLecturer = NAMING_STYLE_LECTURER.TITLE_NAME_SURNAME;
                FontLecturerBold = false;
                FontLecturerItalic = true;

                NamingStyleObserver = NAMING_STYLE_OBSERVER.ACRONYM;
                FontObserverBold = false;
                FontObserverItalic = false;

                NamingStyleClass = NAMING_STYLE_CLASS.NAME;
                FontClassBold = false;
                FontClassItalic = false;

                NamingStyleClassroom = NAMING_STYLE_CLASSROOM.ACRONYM;
                FontClassroomBold = false;
                FontClassroomItalic = false;
                ShowObservers = false;
                ShowAcronyms = false;
                EmphasizeLecturer = false;
            }

            public override object[] GetOptions(tablo_t tablo)
            {
                if (tablo.BolumlerSirali == null)
                    return new object[] { };

                object[] os = tablo.BolumlerSirali.ToArray();
                return os;
            }

            /// <summary>
            /// Renders with Sinav_Bolum_HaftalikProgram; everything else matches
            /// ReportDepartmentProgram, including the bolum.Adi heading.
            /// </summary>
            public override string GetReport(tablo_t tablo, object o)
            {
                if (tablo == null || o == null || !(o is bolum_t))
                    return string.Empty;

                bolum_t bolum = o as bolum_t;

                rapor.SetPreferences(this);
                string r1 = string.Empty;

                r1 = rapor.Sinav_Bolum_HaftalikProgram(bolum);
                if (ShowAcronyms)
                    r1 += rapor.Kisaltmalar();

                r1 += rapor.FootNote();
                return rapor.HtmlDoc(bolum.Adi, r1);
            }
        }
        /// <summary>
        /// Weekly exam program per class, built from the same sinif_t options as the course
        /// version.
        /// </summary>
        class ReportClassExamProgram : report
        {
            public ReportClassExamProgram()
                : base(RAPOR.SINIFLAR_SINAV_TEBLIG, TABLE_TYPE.EXAM_TABLE, "ReportClassExamProgram", "Sınıflar Haftalık Sınav Programı", "Sınıflar için Haftalık Sınav Programı")
            {
                LoadPreference();
            }

            public override void LoadDefaultPreferences()
            {
                NamingStyleCourse = NAMING_STYLE_COURSE.CODE_NAME;
                FontCourseBold = true;
                FontCourseItalic = false;

                NamingStyleLecturer = NAMING_STYLE_LECTURER.TITLE_NAME_SURNAME;
                FontLecturerBold = false;
                FontLecturerItalic = true;

                NamingStyleObserver = NAMING_STYLE_OBSERVER.ACRONYM;
                FontObserverBold = false;
                FontObserverItalic = false;

                NamingStyleClass = NAMING_STYLE_CLASS.NAME;
                FontClassBold = false;
                FontClassItalic = false;

                NamingStyleClassroom = NAMING_STYLE_CLASSROOM.ACRONYM;
                FontClassroomBold = false;
                FontClassroomItalic = false;
                ShowObservers = false;
                ShowAcronyms = false;
                EmphasizeLecturer = false;
            }

            public override object[] GetOptions(tablo_t tablo)
            {
                if (tablo.SiniflarSirali == null)
                    return new object[] { };

                object[] os = tablo.SiniflarSirali.ToArray();
                return os;
            }

            /// <summary>
            /// Renders with Sinav_Sinif_HaftalikProgram and uses sinif.Adi as the heading.
            /// </summary>
            public override string GetReport(tablo_t tablo, object o)
            {
                if (tablo == null || o == null || !(o is sinif_t))
                    return string.Empty;

                sinif_t sinif = o as sinif_t;

                rapor.SetPreferences(this);
                string r1 = string.Empty;

                r1 = rapor.Sinav_Sinif_HaftalikProgram(sinif);
                if (ShowAcronyms)
                    r1 += rapor.Kisaltmalar();

                r1 += rapor.FootNote();
                return rapor.HtmlDoc(sinif.Adi, r1);
            }
        }
        /// <summary>
        /// Registered for every table type with COMMON_TABLE as its own kind. It takes no option
        /// and renders one page for the whole table.
        /// </summary>
        class ReportStudentDensityMap : report
        {
            public ReportStudentDensityMap()
                : base(RAPOR.OGRENCI_YOGUNLUK_HARITASI, TABLE_TYPE.COMMON_TABLE, "ReportStudentDensityMap", "Öğrenci Yoğunluk Haritası", "Öğrenci Yoğunluk Haritası")
            {
                LoadPreference();
            }

            public override void LoadDefaultPreferences()
            {
                NamingStyleCourse = NAMING_STYLE_COURSE.CODE_NAME;
                FontCourseBold = false;
                FontCourseItalic = false;

                NamingStyleLecturer = NAMING_STYLE_LECTURER.TITLE_NAME_SURNAME;
                FontLecturerBold = false;
                FontLecturerItalic = false;

                NamingStyleObserver = NAMING_STYLE_OBSERVER.ACRONYM;
                FontObserverBold = false;
                FontObserverItalic = false;

                NamingStyleClass = NAMING_STYLE_CLASS.NAME;
                FontClassBold = false;
                FontClassItalic = false;

                NamingStyleClassroom = NAMING_STYLE_CLASSROOM.ACRONYM;
                FontClassroomBold = false;
                FontClassroomItalic = false;
                ShowObservers = false;
                ShowAcronyms = false;
                EmphasizeLecturer = false;
            }

            public override object[] GetOptions(tablo_t tablo)
            {
                return new object[] { };
            }

            /// <summary>
            /// Ogrenci_Yogunluk_Haritasi receives no argument, so tablo only gates the call; a null
            /// table gives an empty string.
            /// </summary>
            public override string GetReport(tablo_t tablo, object o)
            {
                if (tablo == null)
                    return string.Empty;

                rapor.SetPreferences(this);
                string r1 = rapor.Ogrenci_Yogunluk_Haritasi();
                if (ShowAcronyms)
                    r1 += rapor.Kisaltmalar();

                r1 += rapor.FootNote();
                return rapor.HtmlDoc(ListName, r1);
            }
        }
        /// <summary>
        /// One page per classroom; it is the only shared report at the end of CreateReports that
        /// takes an option.
        /// </summary>
        class ReportClassroomTable : report
        {
            public ReportClassroomTable()
                : base(RAPOR.DERSLIK_KAPI_TABLOSU, TABLE_TYPE.COMMON_TABLE, "ReportClassroomTable", "Derslik Kapı Tablosu", "Derslik Kapı Tablosu")
            {
                LoadPreference();
            }

            public override void LoadDefaultPreferences()
            {
                NamingStyleCourse = NAMING_STYLE_COURSE.CODE_NAME;
                FontCourseBold = true;
                FontCourseItalic = false;

                NamingStyleLecturer = NAMING_STYLE_LECTURER.TITLE_NAME_SURNAME;
                FontLecturerBold = false;
                FontLecturerItalic = true;

                NamingStyleObserver = NAMING_STYLE_OBSERVER.ACRONYM;
                FontObserverBold = false;
                FontObserverItalic = false;

                NamingStyleClass = NAMING_STYLE_CLASS.NAME;
                FontClassBold = false;
                FontClassItalic = false;

                NamingStyleClassroom = NAMING_STYLE_CLASSROOM.ACRONYM;
                FontClassroomBold = false;
                FontClassroomItalic = false;
                ShowObservers = false;
                ShowAcronyms = false;
                EmphasizeLecturer = false;
            }

            /// <summary>
            /// The guard tests Derslikler while the items come from DersliklerSirali, matching the
            /// pattern of the lecturer reports.
            /// </summary>
            public override object[] GetOptions(tablo_t tablo)
            {
                if (tablo.Derslikler == null)
                    return new object[] { };

                object[] os = tablo.DersliklerSirali.ToArray();
                return os;
            }

            /// <summary>
            /// Rejects anything but a derslik_t. The classroom's Adi heads the page, with
            /// Derslik_Kapi_Tablosu as the body.
            /// </summary>
            public override string GetReport(tablo_t tablo, object o)
            {
                if (tablo == null || o == null || !(o is derslik_t))
                    return string.Empty;

                derslik_t derslik = o as derslik_t;

                rapor.SetPreferences(this);
                string r1 = rapor.Derslik_Kapi_Tablosu(derslik);
                if (ShowAcronyms)
                    r1 += rapor.Kisaltmalar();

                r1 += rapor.FootNote();
                return rapor.HtmlDoc(derslik.Adi, r1);
            }
        }
        /// <summary>
        /// Whole-table classroom usage report with no options, rendered by
        /// Derslik_Kullanim_Tablosu_1.
        /// </summary>
        class ReportClassroomUsageTable1 : report
        {
            public ReportClassroomUsageTable1()
                : base(RAPOR.DERSLIK_KULLANIM_TABLOSU_1, TABLE_TYPE.COMMON_TABLE, "ReportClassroomUsageTable1", "Derslik Kullanım Tablosu (Haftalık)", "Derslik Kullanım Tablosu (Haftalık)")
            {
                LoadPreference();
            }

            public override void LoadDefaultPreferences()
            {
                NamingStyleCourse = NAMING_STYLE_COURSE.CODE_NAME;
                FontCourseBold = false;
                FontCourseItalic = false;

                NamingStyleLecturer = NAMING_STYLE_LECTURER.TITLE_NAME_SURNAME;
                FontLecturerBold = false;
                FontLecturerItalic = false;

                NamingStyleObserver = NAMING_STYLE_OBSERVER.ACRONYM;
                FontObserverBold = false;
                FontObserverItalic = false;

                NamingStyleClass = NAMING_STYLE_CLASS.NAME;
                FontClassBold = false;
                FontClassItalic = false;

                NamingStyleClassroom = NAMING_STYLE_CLASSROOM.ACRONYM;
                FontClassroomBold = false;
                FontClassroomItalic = false;
                ShowObservers = false;
                ShowAcronyms = false;
                EmphasizeLecturer = false;
            }

            public override object[] GetOptions(tablo_t tablo)
            {
                return new object[] { };
            }

            public override string GetReport(tablo_t tablo, object o)
            {
                if (tablo == null)
                    return string.Empty;

                rapor.SetPreferences(this);
                string r1 = rapor.Derslik_Kullanim_Tablosu_1();
                if (ShowAcronyms)
                    r1 += rapor.Kisaltmalar();

                r1 += rapor.FootNote();
                return rapor.HtmlDoc(ListName, r1);
            }
        }
        /// <summary>
        /// Second whole-table classroom usage report with no options, rendered by
        /// Derslik_Kullanim_Tablosu_2.
        /// </summary>
        class ReportClassroomUsageTable2 : report
        {
            public ReportClassroomUsageTable2()
                : base(RAPOR.DERSLIK_KULLANIM_TABLOSU_2, TABLE_TYPE.COMMON_TABLE, "ReportClassroomUsageTable2", "Derslik Kullanım Tablosu (Derslik)", "Derslik Kullanım Tablosu (Derslik)")
            {
                LoadPreference();
            }

            public override void LoadDefaultPreferences()
            {
                NamingStyleCourse = NAMING_STYLE_COURSE.CODE_NAME;
                FontCourseBold = false;
                FontCourseItalic = false;

                NamingStyleLecturer = NAMING_STYLE_LECTURER.TITLE_NAME_SURNAME;
                FontLecturerBold = false;
                FontLecturerItalic = false;

                NamingStyleObserver = NAMING_STYLE_OBSERVER.ACRONYM;
                FontObserverBold = false;
                FontObserverItalic = false;

                NamingStyleClass = NAMING_STYLE_CLASS.NAME;
                FontClassBold = false;
                FontClassItalic = false;

                NamingStyleClassroom = NAMING_STYLE_CLASSROOM.ACRONYM;
                FontClassroomBold = false;
                FontClassroomItalic = false;
                ShowObservers = false;
                ShowAcronyms = false;
                EmphasizeLecturer = false;
            }

            public override object[] GetOptions(tablo_t tablo)
            {
                return new object[] { };
            }

            /// <summary>
            /// Same shape as ReportClassroomUsageTable1: only a null tablo short-circuits, o is
            /// ignored and ListName is the heading.
            /// </summary>
            public override string GetReport(tablo_t tablo, object o)
            {
                if (tablo == null)
                    return string.Empty;

                rapor.SetPreferences(this);
                string r1 = rapor.Derslik_Kullanim_Tablosu_2();
                if (ShowAcronyms)
                    r1 += rapor.Kisaltmalar();

                r1 += rapor.FootNote();
                return rapor.HtmlDoc(ListName, r1);
            }
        }
        /// <summary>
        /// The setter replaces the whole list. After assigning null, CreateReports and the
        /// preference loops throw NullReferenceException, and the LINQ lookups throw
        /// ArgumentNullException.
        /// </summary>
        public static List<report> ReportList
        {
            get { return reportList; }
            set { reportList = value; }
        }

        /// <summary>
        /// Returns the first registered report whose Id matches, or null when none does. For
        /// example, after CreateReports(TABLE_TYPE.COURSE_TABLE), asking for
        /// RAPOR.OGRELM_SINAV_YUKU gives null. Where is deferred, so Any and First each scan the
        /// list again.
        /// </summary>
        public static report GetReport(RAPOR id)
        {
            var result = ReportList.Where(x => x.Id == id);
            if (result.Any())
                return result.First();
            else
                return null;
        }

        /// <summary>
        /// Runs the matching report on the given table and option. A missing Id returns the same
        /// empty string a report returns for rejected input, so callers cannot tell the two cases
        /// apart.
        /// </summary>
        public static string GetReport(RAPOR id, tablo_t tablo, object o)
        {
            var result = ReportList.Where(x => x.Id == id);
            if (result.Any())
                return result.First().GetReport(tablo, o);
            else
                return string.Empty;
        }

        /// <summary>
        /// Reloads preferences only for the reports currently registered. Reports left out by the
        /// last CreateReports call are not reached.
        /// </summary>
        public static void LoadReportPreferences()
        {
            foreach (var report in ReportList)
                report.LoadPreference();
        }
      
        /// <summary>
        /// Saves each registered report's preferences through SavePreference, in list order;
        /// unregistered report kinds are skipped.
        /// </summary>
        public static void SaveReportPreferences()
        {
            foreach (var report in ReportList)
                report.SavePreference();
        }
    }

}
