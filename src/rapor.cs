/*
 * Builds HTML report fragments from one timetable held in shared static state. SetTablo, SetStyle
 * and SetPreferences store the table data, a CSS string and a report options object, and the
 * generators then read them through Tablo, Style and Report, so those setters must run before any
 * report method. The public generators produce weekly grids per day, department, class, lecturer
 * or classroom, teaching-load and supervision-load tables, classroom usage tables and a student
 * density map, each by concatenating table markup into a string. Cell text comes from private
 * formatters that apply the naming style and bold or italic options. HtmlDoc wraps a generated
 * body in a full page, and Kisaltmalar and FootNote add footer lines.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelraVex
{
    /// <summary>
    /// Holds only static members, so a single table, style and preference set is in effect for the
    /// whole process at a time. Calling a setter between two report calls changes the output of the
    /// later call.
    /// </summary>
    static class rapor
    {
        /// <summary>
        /// Source of days, hours, classes, courses, lecturers, classrooms and tablets for every
        /// generator; the methods dereference it directly, so SetTablo must be called before any of
        /// them.
        /// </summary>
        static tablo_t _tablo;
        /// <summary>
        /// CSS text placed verbatim inside the style element by the two-argument HtmlDoc; a null
        /// value concatenates as an empty string.
        /// </summary>
        static string _style;
        /// <summary>
        /// Options consulted for naming styles, bold and italic flags, observer visibility,
        /// lecturer emphasis and the acronym footer; the formatters read its fields directly, so it
        /// must be set first.
        /// </summary>
        static report _report;

        /// <summary>
        /// Read-only views of the three fields; the values can only be replaced through the Set
        /// methods below.
        /// </summary>
        public static tablo_t Tablo { get => _tablo; }
        public static string Style { get => _style; }
        public static report Report { get => _report; }

        /// <summary>
        /// Stores the table that all later report calls read; later reports reflect whatever object
        /// is stored here.
        /// </summary>
        public static void SetTablo(tablo_t t)
        {
            _tablo = t;
        }
        /// <summary>
        /// The stored CSS is used by the two-argument HtmlDoc only; the three-argument overload
        /// takes its CSS from its own parameter.
        /// </summary>
        public static void SetStyle(string css)
        {
            _style = css;
        }

        /// <summary>
        /// LecturerName, CourseName, ClassName, ClassroomName and the generators read Report fields
        /// without a null check, so this must run before any of them.
        /// </summary>
        public static void SetPreferences(report report)
        {
            _report = report;
        }

        /// <summary>
        /// Assembles a complete HTML5 page: the head gets the title, a UTF-8 content-type meta, an
        /// Author meta built from Tablo.Okuladi and Tablo.Birimadi, and the stored style inside a
        /// style element, while body is inserted unchanged. Neither title nor body is escaped, so
        /// they must already be valid HTML. Tablo must be set because the Author line reads it.
        /// </summary>
        public static string HtmlDoc(string title, string body)
        {
            string str_head = String.Empty;

            // Each head line ends with Environment.NewLine only for readability of the source;
            // browsers ignore the whitespace.
            str_head = str_head + "<title>" + title + "</title>" + System.Environment.NewLine;

            str_head = str_head + "<meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\" />" + System.Environment.NewLine;

            // The author text is the two table fields joined by one space; an empty field leaves a
            // leading or trailing space.
            str_head = str_head + "<meta name=\"Author\" content=\"" + rapor.Tablo.Okuladi + " " + rapor.Tablo.Birimadi + "\" />" + System.Environment.NewLine;

            str_head = str_head + "<style>" + System.Environment.NewLine;
            // Uses the shared style set by SetStyle; the overload below uses its css argument at
            // this point instead.
            str_head += _style;
            str_head = str_head + "</style>" + System.Environment.NewLine;

            string str = "<!DOCTYPE HTML>" + System.Environment.NewLine;

            str = str + "<html>" + System.Environment.NewLine;
            // The head and body strings are wrapped in their tags only here, after both parts are
            // fully built.
            str = str + "<head>" + str_head + "</head>" + System.Environment.NewLine;
            str = str + "<body>" + body + "</body>" + System.Environment.NewLine;
            str = str + "</html>" + System.Environment.NewLine;

            return str;
        }
        /// <summary>
        /// Same layout as the overload above, except that the style element holds the css argument,
        /// which lets a caller render one page with different CSS without touching the shared
        /// Style.
        /// </summary>
        public static string HtmlDoc(string title, string body, string css)
        {
            string str_head = String.Empty;

            str_head = str_head + "<title>" + title + "</title>" + System.Environment.NewLine;

            str_head = str_head + "<meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\" />" + System.Environment.NewLine;

            str_head = str_head + "<meta name=\"Author\" content=\"" + rapor.Tablo.Okuladi + " " + rapor.Tablo.Birimadi + "\" />" + System.Environment.NewLine;

            str_head = str_head + "<style>" + System.Environment.NewLine;
            str_head += css;
            str_head = str_head + "</style>" + System.Environment.NewLine;

            string str = "<!DOCTYPE HTML>" + System.Environment.NewLine;

            str = str + "<html>" + System.Environment.NewLine;
            str = str + "<head>" + str_head + "</head>" + System.Environment.NewLine;
            str = str + "<body>" + body + "</body>" + System.Environment.NewLine;
            str = str + "</html>" + System.Environment.NewLine;

            return str;
        }

        /// <summary>
        /// Decides whether hour row s appears in a single class's grid. A teaching hour (Birinci or
        /// Ikinci set) is shown only when it carries the flag that matches the class's
        /// Ikinci_ogretim value. A break row (both flags false) is hidden when its neighbours in
        /// Tablo.Saatler do not carry that flag. Example: for a class with Ikinci_ogretim false, an
        /// hour with only Ikinci set is dropped, and a break between two rows with Birinci false is
        /// dropped too.
        /// </summary>
        static bool ArayiGoster(List<saat_t> saatler, saat_t s, sinif_t snf)
        {
            if (s.Birinci || s.Ikinci) // is not a break line
            {
                // A class with Ikinci_ogretim false needs Birinci; the branch below handles
                // classes with Ikinci_ogretim true, which need Ikinci. An hour with both flags
                // passes either test.
                if (snf.Ikinci_ogretim == false && s.Birinci == false)
                {
                    return false;
                }
                else if (snf.Ikinci_ogretim == true && s.Ikinci == false)
                {
                    return false;
                }
            }
            else // it is a break line
            {
                // The position is looked up in the passed list but neighbours are read from
                // Tablo.Saatler; callers pass Tablo.Saatler itself, so the indexes agree. If s is
                // not found, index is -1, none of the checks below fire, and the row is shown.
                int index = saatler.IndexOf(s);

                // Interior break: both neighbours exist, and the break is hidden only when neither
                // of them belongs to the class's group.
                if ((index > 0) && (index < Tablo.Saatler.Count - 1))
                {
                    if (snf.Ikinci_ogretim == false)
                    {
                        if ((Tablo.Saatler[index - 1].Birinci == false) && (Tablo.Saatler[index + 1].Birinci == false))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        if ((Tablo.Saatler[index - 1].Ikinci == false) && (Tablo.Saatler[index + 1].Ikinci == false))
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    // First row with a successor: only the next row can be checked. With a single
                    // row in Saatler neither this check nor the last-row check applies, so the
                    // break is shown.
                    if ((index == 0) && (Tablo.Saatler.Count > 1))
                    {
                        if (snf.Ikinci_ogretim == false)
                        {
                            if (Tablo.Saatler[index + 1].Birinci == false)
                            {
                                return false;
                            }
                        }
                        else
                        {
                            if (Tablo.Saatler[index + 1].Ikinci == false)
                            {
                                return false;
                            }
                        }
                    }

                    // Last row: only the previous row is checked. Example: with four rows, a break
                    // at index 3 is dropped for a class with Ikinci_ogretim false when row 2 has
                    // Birinci false.
                    if ((index == Tablo.Saatler.Count - 1) && (Tablo.Saatler.Count > 1))
                    {
                        if (snf.Ikinci_ogretim == false)
                        {
                            if (Tablo.Saatler[index - 1].Birinci == false)
                            {
                                return false;
                            }
                        }
                        else
                        {
                            if (Tablo.Saatler[index - 1].Ikinci == false)
                            {
                                return false;
                            }
                        }
                    }

                }
            }

            return true;
        }

        /// <summary>
        /// Returns false as soon as some tablet sits at s's hour index, provided Tablo.Saatler
        /// holds at least one hour whose Index is at least s.Index; in every other case it returns
        /// true. The outer loop only gates the check, because the inner test compares tablets
        /// against s, not against ss.
        /// </summary>
        static bool BosSaat(saat_t s)
        {
            foreach (saat_t ss in Tablo.Saatler)
            {
                if (ss.Index >= s.Index)
                {
                    foreach (tablet_t t in Tablo.Tabletler)
                    {
                        if (s.Index == t.SaatIndex)
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Turns each Environment.NewLine sequence into a br tag so multi-line titles and hour
        /// labels keep their line breaks in HTML. Any other character, including markup, passes
        /// through unchanged, and a bare newline that differs from Environment.NewLine is left in
        /// place.
        /// </summary>
        static string TextToHTML(string text)
        {
            return text.Replace(Environment.NewLine, "<br/>");
        }

        /// <summary>
        /// Returns the last space-separated word after trimming. Splitting on a single space yields
        /// empty entries for repeated spaces, but after Trim the last element is a real word unless
        /// the text is blank. Example: "aa  bb cc" gives "cc". Split always returns at least one
        /// element, so blank text yields an empty string; null text throws.
        /// </summary>
        static string Surname(string text)
        {
            // " ".ToArray() turns the one-space string into a char array holding a single space,
            // which is the separator set Split expects.
            string[] words = text.Trim().Split(" ".ToArray());
            if (words.Length > 0)
            {
                return words[words.Length - 1];
            }
            else
                return String.Empty;
        }

        /// <summary>
        /// Abbreviates every word except the last to its upper-cased first letter followed by ". ",
        /// then appends the last word unchanged. Example: "aa bb cc" becomes "A. B. cc", and a
        /// single word is returned as it is.
        /// </summary>
        static string FirstLetterSurname(string text)
        {
            string str = String.Empty;
            string surname = String.Empty;
            string[] words = text.Trim().Split(" ".ToArray());

            if (words.Length > 0)
            {
                surname = words[words.Length - 1];

                // Stops before the last index because that word is the surname appended in full;
                // empty pieces from repeated spaces are skipped by the check inside.
                for (int i = 0; i < words.Length - 1; i++)
                {
                    if (!String.IsNullOrEmpty(words[i].Trim()))
                    {
                        // Upper-casing uses the current UI culture, so letters whose case mapping
                        // differs between languages depend on the running culture.
                        str += words[i].Substring(0, 1).ToUpper(System.Globalization.CultureInfo.CurrentUICulture);
                        str += ". ";
                    }
                }

                return str + surname;
            }
            else
                return String.Empty;
        }

        /// <summary>
        /// Formats a lecturer according to Report.NamingStyleLecturer: Rumuz, initials plus
        /// surname, full name, title plus surname, title plus initials and surname, or
        /// UnvanAdSoyad. The ifs are independent, so a style value matched by none of them leaves
        /// an empty string that still gets wrapped. A null lecturer yields an empty string with no
        /// tags.
        /// </summary>
        static string LecturerName(ogrelm_t o)
        {
            if (o == null)
                return String.Empty;

            string str = String.Empty;

            // Only one style value can match, so the later ifs never overwrite an earlier result.
            if (Report.NamingStyleLecturer == NAMING_STYLE_LECTURER.ACRONYM)
            {
                str = o.Rumuz;
            }
            if (Report.NamingStyleLecturer == NAMING_STYLE_LECTURER.N_SURNAME)
            {
                str = FirstLetterSurname(o.AdSoyad);
            }
            if (Report.NamingStyleLecturer == NAMING_STYLE_LECTURER.NAME_SURNAME)
            {
                str = o.AdSoyad;
            }
            if (Report.NamingStyleLecturer == NAMING_STYLE_LECTURER.TITLE_SURNAME)
            {
                str = o.Unvan + " " + Surname(o.AdSoyad);
            }
            if (Report.NamingStyleLecturer == NAMING_STYLE_LECTURER.TITLE_N_SURNAME)
            {
                str = o.Unvan + " " + FirstLetterSurname(o.AdSoyad);
            }
            if (Report.NamingStyleLecturer == NAMING_STYLE_LECTURER.TITLE_NAME_SURNAME)
            {
                str = o.UnvanAdSoyad;
            }

            // Bold wraps first and italic wraps outside it, so with both flags on the output is
            // <i><b>name</b></i>.
            if (Report.FontLecturerBold == true)
            {
                str = "<b>" + str + "</b>";
            }

            if (Report.FontLecturerItalic == true)
            {
                str = "<i>" + str + "</i>";
            }

            return str;
        }

        /// <summary>
        /// Same scheme as LecturerName but driven by the observer naming style and observer font
        /// flags, so supervisors can be printed differently from the teaching lecturer in the same
        /// cell.
        /// </summary>
        static string ObserverName(ogrelm_t o)
        {
            if (o == null)
                return String.Empty;

            string str = String.Empty;

            if (Report.NamingStyleObserver == NAMING_STYLE_OBSERVER.ACRONYM)
            {
                str = o.Rumuz;
            }
            if (Report.NamingStyleObserver == NAMING_STYLE_OBSERVER.N_SURNAME)
            {
                str = FirstLetterSurname(o.AdSoyad);
            }
            if (Report.NamingStyleObserver == NAMING_STYLE_OBSERVER.NAME_SURNAME)
            {
                str = o.AdSoyad;
            }
            if (Report.NamingStyleObserver == NAMING_STYLE_OBSERVER.TITLE_SURNAME)
            {
                str = o.Unvan + " " + Surname(o.AdSoyad);
            }
            if (Report.NamingStyleObserver == NAMING_STYLE_OBSERVER.TITLE_N_SURNAME)
            {
                str = o.Unvan + " " + FirstLetterSurname(o.AdSoyad);
            }
            if (Report.NamingStyleObserver == NAMING_STYLE_OBSERVER.TITLE_NAME_SURNAME)
            {
                str = o.UnvanAdSoyad;
            }

            if (Report.FontObserverBold == true)
            {
                str = "<b>" + str + "</b>";
            }

            if (Report.FontObserverItalic == true)
            {
                str = "<i>" + str + "</i>";
            }

            return str;
        }

        /// <summary>
        /// Chooses the code, the name, or code and name separated by a space from
        /// Report.NamingStyleCourse, then applies the course bold and italic flags. A null course
        /// yields an empty string with no tags.
        /// </summary>
        static string CourseName(ders_t d)
        {
            if (d == null)
                return String.Empty;

            string str = String.Empty;

            if (Report.NamingStyleCourse == NAMING_STYLE_COURSE.CODE)
            {
                str = d.Kodu;
            }
            if (Report.NamingStyleCourse == NAMING_STYLE_COURSE.NAME)
            {
                str = d.Adi;
            }
            if (Report.NamingStyleCourse == NAMING_STYLE_COURSE.CODE_NAME)
            {
                str = d.Kodu + " " + d.Adi;
            }

            if (Report.FontCourseBold == true)
            {
                str = "<b>" + str + "</b>";
            }

            if (Report.FontCourseItalic == true)
            {
                str = "<i>" + str + "</i>";
            }

            return str;
        }

        /// <summary>
        /// Renders the tablet's TeoUyg text under the course naming style: the CODE style keeps
        /// only its first character, NAME and CODE_NAME show it whole. It reuses the course bold
        /// and italic flags so the type looks like the course name beside it. Under the CODE style
        /// TeoUyg must hold at least one character, since Substring(0, 1) throws on an empty
        /// string.
        /// </summary>
        static string CourseType(tablet_t t)
        {
            if (t == null)
                return String.Empty;

            string str = String.Empty;

            if (Report.NamingStyleCourse == NAMING_STYLE_COURSE.CODE)
            {
                // Example: under the CODE style a TeoUyg of "Teorik" prints as "T".
                str = t.TeoUyg.Substring(0, 1);
            }
            if (Report.NamingStyleCourse == NAMING_STYLE_COURSE.NAME)
            {
                str = t.TeoUyg;
            }
            if (Report.NamingStyleCourse == NAMING_STYLE_COURSE.CODE_NAME)
            {
                str = t.TeoUyg;
            }

            if (Report.FontCourseBold == true)
            {
                str = "<b>" + str + "</b>";
            }

            if (Report.FontCourseItalic == true)
            {
                str = "<i>" + str + "</i>";
            }

            return str;
        }

        /// <summary>
        /// Class label from Rumuz or Adi according to Report.NamingStyleClass, wrapped in the class
        /// bold and italic tags; a null class yields an empty string.
        /// </summary>
        static string ClassName(sinif_t s)
        {
            if (s == null)
                return String.Empty;

            string str = String.Empty;

            if (Report.NamingStyleClass == NAMING_STYLE_CLASS.ACRONYM)
            {
                str = s.Rumuz;
            }
            if (Report.NamingStyleClass == NAMING_STYLE_CLASS.NAME)
            {
                str = s.Adi;
            }

            if (Report.FontClassBold == true)
            {
                str = "<b>" + str + "</b>";
            }

            if (Report.FontClassItalic == true)
            {
                str = "<i>" + str + "</i>";
            }

            return str;
        }

        /// <summary>
        /// Builds a classroom label. FLOOR_ACRONYM prefixes "Kat &lt;floor&gt;/", BUILDING_ACRONYM
        /// prefixes "&lt;building&gt;/", and BUILDING_FLOOR_ACRONYM uses both in that order; each
        /// prefix is left out when the trimmed field is empty. Example: building B1, floor 2 and
        /// Rumuz D5 under the combined style give "B1/Kat 2/D5", and with an empty floor "B1/D5".
        /// </summary>
        static string ClassroomName(derslik_t d)
        {
            if (d == null)
                return String.Empty;

            string str = String.Empty;

            if (Report.NamingStyleClassroom == NAMING_STYLE_CLASSROOM.ACRONYM)
            {
                str = d.Rumuz;
            }
            if (Report.NamingStyleClassroom == NAMING_STYLE_CLASSROOM.NAME)
            {
                str = d.Adi;
            }
            // Kat and Bina are trimmed without a null check, so they must be non-null whenever one
            // of the prefixed styles is active.
            if (Report.NamingStyleClassroom == NAMING_STYLE_CLASSROOM.FLOOR_ACRONYM)
            {
                string kat = d.Kat.Trim();
                if (!String.IsNullOrEmpty(kat))
                {
                    str = str + "Kat " + kat + "/";
                }
                str = str + d.Rumuz;
            }
            if (Report.NamingStyleClassroom == NAMING_STYLE_CLASSROOM.BUILDING_ACRONYM)
            {
                string bina = d.Bina.Trim();
                if (!String.IsNullOrEmpty(bina))
                {
                    str = str + bina + "/";
                }
                str = str + d.Rumuz;
            }
            // Building comes before floor, matching the order of the style name.
            if (Report.NamingStyleClassroom == NAMING_STYLE_CLASSROOM.BUILDING_FLOOR_ACRONYM)
            {
                string bina = d.Bina.Trim();
                if (!String.IsNullOrEmpty(bina))
                {
                    str = str + bina + "/";
                }
                string kat = d.Kat.Trim();
                if (!String.IsNullOrEmpty(kat))
                {
                    str = str + "Kat " + kat + "/";
                }
                str = str + d.Rumuz;
            }

            // The bold and italic wrapping covers the whole label, prefixes included.
            if (Report.FontClassroomBold == true)
            {
                str = "<b>" + str + "</b>";
            }

            if (Report.FontClassroomItalic == true)
            {
                str = "<i>" + str + "</i>";
            }

            return str;
        }

        /// <summary>
        /// Cell text for a tablet in a grid whose columns are classes: course, lecturer and
        /// classroom spans separated by br tags. Exam tablets (Sinav) list every classroom from
        /// DersliklerIndex, followed per room by its supervisors when ShowObservers is on, and then
        /// the reserve supervisors after a "Y: " label. Other tablets add the TeoUyg type in
        /// parentheses after the course and show the single DerslikIndex room.
        /// </summary>
        static string DersHucresi(tablet_t t)
        {
            string data;

            // Both names are formatted once up front because both tablet kinds print them.
            string ogr_elm = LecturerName(Tablo.OgrElm(t.OgrelmIndex));
            string ders = CourseName(Tablo.Ders(t.DersIndex));

            // Sinav chooses between the room list with supervisors and the single room; the grid
            // methods do not check the calendar kind themselves.
            if (t.Sinav)
            {
                data = "<span class=\"course_text\">" + ders + "</span><br/>";
                data = data + "<span class=\"lecturer_text\">" + ogr_elm + "</span><br/>";
                // Rooms are printed in the order stored in DersliklerIndex, each followed by a
                // space so names do not run together.
                foreach (int dersligi_index in t.DersliklerIndex)
                {
                    string derslik = ClassroomName(Tablo.Derslik(dersligi_index));

                    data = data + "<span class=\"classroom_text\">" + derslik + "</span> ";
                    if (Report.ShowObservers)
                    {
                        // Supervisors are stored per day, hour and classroom, not on the tablet,
                        // so they are looked up for each room. The result is used without a null
                        // check, so a record must exist for every exam room at that slot.
                        tderslik_t td = Tablo.TabletDersligi(t.GunIndex, t.SaatIndex, dersligi_index);
                        foreach (int ogrelm_index in td.GozetmenlerIndex)
                        {
                            string str = ObserverName(Tablo.OgrElm(ogrelm_index));

                            data = data + "<span class=\"supervisor_text\">" + str + "</span> ";
                        }
                    }
                }

                // Reserves belong to the tablet, not to a room, so they are printed once after all
                // rooms; an empty list prints nothing, which avoids a bare "Y: " label.
                if (Report.ShowObservers && t.YedekGozetmenlerIndex.Any())
                {
                    data += "<span class=\"supervisor_text\">Y: ";
                    foreach (int ogrelm_index in t.YedekGozetmenlerIndex)
                    {
                        string str = ObserverName(Tablo.OgrElm(ogrelm_index));

                        data = data + str + " ";
                    }
                    data += "</span>";
                }
            }
            else
            {
                // Ordinary tablets use the single DerslikIndex; DersliklerIndex is read only on
                // the exam branch.
                string derslik = ClassroomName(Tablo.Derslik(t.DerslikIndex));
                string teoUyg = CourseType(t);

                // &nbsp; keeps the course name and its type in parentheses on one line.
                data = "<span class=\"course_text\">" + ders + "&nbsp;(" + teoUyg + ")</span><br/>";
                data = data + "<span class=\"lecturer_text\">" + ogr_elm + "</span><br/>";
                data = data + "<span class=\"classroom_text\">" + derslik + "</span>";
            }

            return data;
        }

        /// <summary>
        /// Cell text for a lecturer's own grid: the lecturer is already named in the subtitle, so
        /// the class line replaces the lecturer line. Otherwise the layout follows DersHucresi,
        /// including per-room supervisors and reserves for exam tablets.
        /// </summary>
        static string OgrElmHucresi(tablet_t t)
        {
            string data;

            string ders = CourseName(Tablo.Ders(t.DersIndex));
            string sinif = ClassName(Tablo.Sinif(t.SinifIndex));

            // Same switch on Sinav as DersHucresi, with the class span in place of the lecturer
            // span.
            if (t.Sinav)
            {
                data = "<span class=\"course_text\">" + ders + "</span><br/>";
                data = data + "<span class=\"class_text\">" + sinif + "</span><br/>";
                foreach (int dersligi_index in t.DersliklerIndex)
                {
                    string derslik = ClassroomName(Tablo.Derslik(dersligi_index));
                    data = data + "<span class=\"classroom_text\">" + derslik + "</span> ";
                    if (Report.ShowObservers)
                    {
                        tderslik_t td = Tablo.TabletDersligi(t.GunIndex, t.SaatIndex, dersligi_index);
                        foreach (int ogrelm_index in td.GozetmenlerIndex)
                        {
                            string str = ObserverName(Tablo.OgrElm(ogrelm_index));

                            data = data + "<span class=\"supervisor_text\">" + str + "</span> ";
                        }
                    }
                }

                if (Report.ShowObservers && t.YedekGozetmenlerIndex.Any())
                {
                    data += "<span class=\"supervisor_text\">Y: ";
                    foreach (int ogrelm_index in t.YedekGozetmenlerIndex)
                    {
                        string str = ObserverName(Tablo.OgrElm(ogrelm_index));

                        data = data + str + " ";
                    }
                    data += "</span>";
                }
            }
            else
            {
                string derslik = ClassroomName(Tablo.Derslik(t.DerslikIndex));
                string teoUyg = CourseType(t);

                data = "<span class=\"course_text\">" + ders + "&nbsp(" + teoUyg + ")</span><br/>";
                data = data + "<span class=\"class_text\">" + sinif + "</span><br/>";
                data = data + "<span class=\"classroom_text\">" + derslik + "</span>";
            }

            return data;
        }

        /// <summary>
        /// Cell text for the department and class grids. A non-empty sinif_rumuz is printed bold
        /// before the course and followed by a slash, which lets a department grid that puts
        /// several classes into one cell tell their tablets apart; class grids pass an empty string
        /// to leave it out. The rest matches DersHucresi for exam and ordinary tablets.
        /// </summary>
        static string SinifHucresi(tablet_t t, string sinif_rumuz)
        {
            string data = string.Empty;

            string ogr_elm = LecturerName(Tablo.OgrElm(t.OgrelmIndex));
            string ders = CourseName(Tablo.Ders(t.DersIndex));

            // The class prefix is written on both branches before the course, so it always leads
            // the cell.
            if (t.Sinav)
            {
                if (!String.IsNullOrEmpty(sinif_rumuz))
                {
                    data = data + "<span class=\"course_text\"><b>" + sinif_rumuz + "</b>&nbsp;/&nbsp;</span>";
                }
                data = data + "<span class=\"course_text\">" + ders + "</span><br/>";
                data = data + "<span class=\"lecturer_text\">" + ogr_elm + "</span><br/>";
                foreach (int dersligi_index in t.DersliklerIndex)
                {
                    string derslik = ClassroomName(Tablo.Derslik(dersligi_index));
                    data = data + "<span class=\"classroom_text\">" + derslik + "</span> ";
                    if (Report.ShowObservers)
                    {
                        tderslik_t td = Tablo.TabletDersligi(t.GunIndex, t.SaatIndex, dersligi_index);
                        foreach (int ogrelm_index in td.GozetmenlerIndex)
                        {
                            string str = ObserverName(Tablo.OgrElm(ogrelm_index));

                            data = data + "<span class=\"supervisor_text\">" + str + "</span> ";
                        }
                    }
                }
                if (Report.ShowObservers && t.YedekGozetmenlerIndex.Any())
                {
                    data += "<span class=\"supervisor_text\">Y: ";
                    foreach (int ogrelm_index in t.YedekGozetmenlerIndex)
                    {
                        string str = ObserverName(Tablo.OgrElm(ogrelm_index));

                        data = data + str + " ";
                    }
                    data += "</span>";
                }
            }
            else
            {
                string derslik = ClassroomName(Tablo.Derslik(t.DerslikIndex));
                string teoUyg = CourseType(t);
                if (!String.IsNullOrEmpty(sinif_rumuz))
                {
                    data = data + "<span class=\"course_text\"><b>" + sinif_rumuz + "</b>&nbsp;/&nbsp;</span>";
                }
                data = data + "<span class=\"course_text\">" + ders + "&nbsp;(" + teoUyg + ")</span><br/>";
                data = data + "<span class=\"lecturer_text\">" + ogr_elm + "</span><br/>";
                data = data + "<span class=\"classroom_text\">" + derslik + "</span>";
            }

            return data;
        }

        /// <summary>
        /// Cell text for a classroom door sheet: the room is implied by the sheet, so the cell
        /// shows course, class and lecturer. For exam tablets with ShowObservers on, it adds one
        /// supervisor span for each room of the tablet, not only for the room of the sheet, then
        /// the reserves. Other tablets get the TeoUyg type after the course.
        /// </summary>
        static string Derslik_Kapi_Tablosu_Hucresi(tablet_t t)
        {
            string data;

            string ogr_elm = LecturerName(Tablo.OgrElm(t.OgrelmIndex));
            string ders = CourseName(Tablo.Ders(t.DersIndex));

            string sinif = ClassName(Tablo.Sinif(t.SinifIndex));

            if (t.Sinav)
            {
                data = "<span class=\"course_text\">" + ders + "</span><br/>";
                data = data + "<span class=\"class_text\">" + sinif + "</span><br/>";
                data = data + "<span class=\"lecturer_text\">" + ogr_elm + "</span>";
                // Without ShowObservers an exam cell ends at the lecturer span with no trailing
                // line break.
                if (Report.ShowObservers)
                {
                    data += "<br/>";
                    // Each room's supervisors go into a separate span, but room names are not
                    // printed, so the spans follow one another in room order.
                    foreach (int dersligi_index in t.DersliklerIndex)
                    {
                        data += "<span class=\"supervisor_text\">";
                        tderslik_t td = Tablo.TabletDersligi(t.GunIndex, t.SaatIndex, dersligi_index);
                        foreach (int ogrelm_index in td.GozetmenlerIndex)
                        {
                            string str = ObserverName(Tablo.OgrElm(ogrelm_index));

                            data = data + str + " ";
                        }
                        data += "</span>";
                    }

                    // Reserves are printed only when the list is non-empty, after all room spans.
                    if (t.YedekGozetmenlerIndex.Any())
                    {
                        data += "<span class=\"supervisor_text\">Y: ";
                        foreach (int ogrelm_index in t.YedekGozetmenlerIndex)
                        {
                            string str = ObserverName(Tablo.OgrElm(ogrelm_index));

                            data = data + str + " ";
                        }
                        data += "</span>";
                    }
                }
            }
            else
            {
                string teoUyg = CourseType(t);

                data = "<span class=\"course_text\">" + ders + "&nbsp;(" + teoUyg + ")</span><br/>";
                data = data + "<span class=\"class_text\">" + sinif + "</span><br/>";
                data = data + "<span class=\"lecturer_text\">" + ogr_elm + "</span>";
            }

            return data;
        }

        #region Ders Programi
        /// <summary>
        /// Builds one table with a column per class in SiniflarSirali and, for each day, a block of
        /// hour rows. A null Gun renders every day; otherwise only the day whose Index equals
        /// Gun.Index. Each data cell concatenates DersHucresi for every tablet of that class, day
        /// and hour, each followed by a br, so clashing tablets appear stacked in one cell.
        /// </summary>
        public static string Ders_Gun_HaftalikProgram(gun_t Gun)
        {
            string str = "";

            str += "<table class=\"table\">";
            str += "<tr>";
            // The title spans Siniflar.Count + 2 columns: one per class plus the day header and
            // hour header columns. This matches the body only when SiniflarSirali holds as many
            // classes as Siniflar.
            str += String.Format("<th class=\"title_cell\" colspan=\"{0}\" align=\"center\">", (Tablo.Siniflar.Count + 2));
            str = str + "<span class=\"title_text\">" + TextToHTML(Tablo.Tabloadi) + "</span>";
            str += "</th>";
            str += "</tr>";

            str += "<tr>";

            // The top-left cell spans two columns to sit above both the day header and the hour
            // header.
            str += "<td class=\"topleft_cell\" colspan=\"2\">&nbsp;</td>";
            foreach (sinif_t s in Tablo.SiniflarSirali)
            {
                str = str + "<td class=\"column_header_cell\"><span class=\"column_header_text\">" + ClassName(s) + "</span></td>";
            }

            str += "</tr>\n";

            // Days are visited in Tablo.Gunler order; the filter below keeps a single day when Gun
            // is given.
            foreach (gun_t g in Tablo.Gunler)
            {
                // Days are compared by Index, so a gun_t instance from another list still matches
                // as long as its Index agrees.
                if ((Gun == null) || (g.Index == Gun.Index))
                {
                    // The day header is a th with rowspan Saatler.Count + 1, emitted before the
                    // hour rows of that day. For exam calendars (SinavTakvimi) it shows the date
                    // above the day name, otherwise the day name alone.
                    str += String.Format("<th class=\"row_header_vertical_cell\" rowspan=\"{0}\"><span class=\"row_header_vertical_text\">{1}</span></th>",
                        (Tablo.Saatler.Count + 1),
                        (Tablo.SinavTakvimi ? g.TarihText() + "<br/>" + g.Gun : g.Gun));
                    foreach (saat_t s in Tablo.Saatler)
                    {
                        str += "<tr>";
                        str += String.Format("<td class=\"row_header_cell\"><span class=\"row_header_text\">{0}</span></td>",
                            TextToHTML(s.Saat_CiftSatir()));

                        foreach (sinif_t sr in Tablo.SiniflarSirali)
                        {
                            // Break rows (neither Birinci nor Ikinci) put the hour's Not text in
                            // each class column instead of looking up tablets.
                            if ((s.Birinci == false) && (s.Ikinci == false))
                            {
                                str += String.Format("<td class=\"break_cell\"><span class=\"break_text\">{0}</span></td>", s.Not);
                            }

                            else
                            {
                                str += "<td class=\"data_cell\">";
                                // Scans all tablets for every cell, so the cost grows with days
                                // times hours times classes times tablets.
                                foreach (tablet_t t in Tablo.Tabletler)
                                {
                                    if (t.SinifIndex == sr.Index &&
                                        t.GunIndex == g.Index &&
                                        t.SaatIndex == s.Index)
                                    {
                                        // The br after each tablet separates stacked tablets and
                                        // leaves one trailing break after the last.
                                        str += DersHucresi(t);
                                        str += "<br/>";
                                    }
                                }

                                str += "</td>";
                            }
                        }

                        str += "</tr>";
                    }
                }
            }
            str += "</table>";

            return str;
        }

        /// <summary>
        /// Produces the same markup as Ders_Gun_HaftalikProgram, with DersHucresi cells and the
        /// two-line hour labels; the exam content comes from DersHucresi, which switches on each
        /// tablet's Sinav flag.
        /// </summary>
        public static string Sinav_Gun_HaftalikProgram(gun_t Gun)
        {
            string str = "";

            str += "<table class=\"table\">";
            str += "<tr>";
            str += String.Format("<th class=\"title_cell\" colspan=\"{0}\" align=\"center\">", (Tablo.Siniflar.Count + 2));
            str = str + "<span class=\"title_text\">" + TextToHTML(Tablo.Tabloadi) + "</span>";
            str += "</th>";
            str += "</tr>";

            str += "<tr>";

            str += "<td class=\"topleft_cell\" colspan=\"2\">&nbsp;</td>";
            foreach (sinif_t s in Tablo.SiniflarSirali)
            {
                str = str + "<td class=\"column_header_cell\"><span class=\"column_header_text\">" + ClassName(s) + "</span></td>";
            }

            str += "</tr>\n";

            foreach (gun_t g in Tablo.Gunler)
            {
                if ((Gun == null) || (g.Index == Gun.Index))
                {
                    str += String.Format("<th class=\"row_header_vertical_cell\" rowspan=\"{0}\"><span class=\"row_header_vertical_text\">{1}</span></th>",
                        (Tablo.Saatler.Count + 1),
                        (Tablo.SinavTakvimi ? g.TarihText() + "<br/>" + g.Gun : g.Gun));
                    foreach (saat_t s in Tablo.Saatler)
                    {
                        str += "<tr>";
                        str += String.Format("<td class=\"row_header_cell\"><span class=\"row_header_text\">{0}</span></td>",
                            TextToHTML(s.Saat_CiftSatir()));

                        foreach (sinif_t sr in Tablo.SiniflarSirali)
                        {
                            if ((s.Birinci == false) && (s.Ikinci == false))
                            {
                                str += String.Format("<td class=\"break_cell\"><span class=\"break_text\">{0}</span></td>", s.Not);
                            }

                            else
                            {
                                str += "<td class=\"data_cell\">";
                                foreach (tablet_t t in Tablo.Tabletler)
                                {
                                    if (t.SinifIndex == sr.Index &&
                                        t.GunIndex == g.Index &&
                                        t.SaatIndex == s.Index)
                                    {
                                        str += DersHucresi(t);
                                        str += "<br/>";
                                    }
                                }

                                str += "</td>";
                            }
                        }

                        str += "</tr>";
                    }
                }
            }
            str += "</table>";

            return str;
        }

        /// <summary>
        /// Department grid: days as columns, hours as rows, and each cell lists the tablets of
        /// every class whose Xref_bolum is b.Index, each prefixed with the class Rumuz through
        /// SinifHucresi. When there are more than seven days, the days are split over several
        /// tables separated by a br.
        /// </summary>
        public static string Ders_Bolum_HaftalikProgram(bolum_t b)
        {
            string str = "";

            int i = 0;

            int tablo_sayisi = 1;

            // Up to seven days fit in one table; beyond that the table count is Gunler.Count / 5
            // with integer division. Example: 8 days give 1 table, 10 days give 2, 16 days give 3.
            if (Tablo.Gunler.Count > 7)
            {
                tablo_sayisi = Tablo.Gunler.Count / 5;
            }

            // Days per table, before the remainder is added.
            int max_sutun_sayisi = Tablo.Gunler.Count / tablo_sayisi;

            // The remainder is added once to the width before the first table, and every table
            // then uses that width. Example: 11 days give 2 tables, width 5 plus remainder 1 is 6,
            // so the first table holds days 0 to 5 and the second days 6 to 10. Since the width
            // times the table count is never below the day count, no day is left out.
            int kalan_sutun_sayisi = Tablo.Gunler.Count % tablo_sayisi;

            for (i = 0; i < tablo_sayisi; i++)
            {
                if (kalan_sutun_sayisi > 0)
                {
                    max_sutun_sayisi += kalan_sutun_sayisi;
                    kalan_sutun_sayisi = 0;
                }

                // Math.Min clamps both the start and the length, so the last table never reads
                // past the end of Gunler and may be narrower than the others.
                int baslangic = Math.Min(i * max_sutun_sayisi, Tablo.Gunler.Count);
                // GetRange returns a new list of the same day objects, so the column loops below
                // see only this table's days.
                List<gun_t> gunler = Tablo.Gunler.GetRange(baslangic, Math.Min(max_sutun_sayisi, Tablo.Gunler.Count - baslangic));

                // Both branches open the table the same way here; the lecturer, classroom and
                // usage reports use this spot to add page-break-after to every table except the
                // last.
                if (i < (tablo_sayisi - 1))
                {
                    str += "<table class=\"table\">";
                }
                else
                {
                    str += "<table class=\"table\">";
                }

                str += "<tr>";
                // The title spans this table's day columns plus the hour header column.
                str += String.Format("<th class=\"title_cell\" colspan=\"{0}\">", (gunler.Count + 1));
                str = str + "<span class=\"title_text\">" + TextToHTML(Tablo.Tabloadi) + "</span>";
                str += "</th>";
                str += "</tr>";

                str += "<tr>";
                str += String.Format("<td class=\"subtitle_cell\" colspan=\"{0}\">", (gunler.Count + 1));
                str = str + "<span class=\"subtitle_text\">" + b.Adi + " (" + b.Rumuz + ")</span>";
                str += "</td>";
                str += "</tr>";

                str += "<tr>";

                // Empty corner cell above the hour header column.
                str += "<td class=\"topleft_cell\">&nbsp;</td>";

                foreach (gun_t g in gunler)
                {
                    str = str + "<td class=\"column_header_cell\"><span class=\"column_header_text\">" + (Tablo.SinavTakvimi ? g.TarihText() + "<br/>" + g.Gun : g.Gun) + "</span></td>";
                }

                str += "</tr>\n";

                // Classes of department b ordered by Yil; this order decides the stacking order
                // inside each cell.
                List<sinif_t> siniflar = Tablo.Siniflar.Where(x => x.Xref_bolum == b.Index).OrderBy(x => x.Yil).ToList();

                // Records which groups the department has classes in, so hour rows used only by an
                // absent group can be skipped.
                bool birinci_ogretim_var = siniflar.Any(x => x.Ikinci_ogretim == false);
                bool ikinci_ogretim_var = siniflar.Any(x => x.Ikinci_ogretim == true);

                foreach (saat_t s in Tablo.Saatler)
                {
                    // An hour is skipped when it is flagged for a group without classes here.
                    // Break rows have both flags false and are never skipped. An hour flagged for
                    // both groups is skipped as soon as either group is missing.
                    if (((s.Birinci == true) && (birinci_ogretim_var == false)) ||
                        ((s.Ikinci == true) && (ikinci_ogretim_var == false)))
                    {
                        continue;
                    }

                    str += "<tr>";
                    str += String.Format("<td class=\"row_header_cell\"><span class=\"row_header_text\">{0}</span></td>",
                        TextToHTML(s.Saat_CiftSatir()));

                    foreach (gun_t g in gunler)
                    {
                        if ((s.Birinci == false) && (s.Ikinci == false))
                        {
                            str += String.Format("<td class=\"break_cell\"><span class=\"break_text\">{0}</span></td>", s.Not);
                        }

                        else
                        {
                            str += "<td class=\"data_cell\">";
                            foreach (sinif_t z in siniflar)
                            {
                                // Filtering per class keeps each class's tablets together within a
                                // cell, in the Yil order of the class list.
                                foreach (tablet_t t in Tablo.Tabletler.Where(t => (t.SinifIndex == z.Index) && (t.GunIndex == g.Index) && (t.SaatIndex == s.Index)))
                                {
                                    str += SinifHucresi(t, z.Rumuz);
                                    str += "<br/>";
                                }
                            }

                            str += "</td>";
                        }
                    }

                    str += "</tr>";
                }


                str += "</table>";

                if (i < (tablo_sayisi - 1))
                {
                    str += "<br/>\n";
                }
            }

            return str;
        }

        /// <summary>
        /// Same department grid as Ders_Bolum_HaftalikProgram, differing only in the hour header,
        /// which uses Saat_SadeceBaslangic instead of the two-line Saat_CiftSatir label.
        /// </summary>
        public static string Sinav_Bolum_HaftalikProgram(bolum_t b)
        {
            string str = "";

            int i = 0;

            int tablo_sayisi = 1;

            if (Tablo.Gunler.Count > 7)
            {
                tablo_sayisi = Tablo.Gunler.Count / 5;
            }

            int max_sutun_sayisi = Tablo.Gunler.Count / tablo_sayisi;

            int kalan_sutun_sayisi = Tablo.Gunler.Count % tablo_sayisi;

            for (i = 0; i < tablo_sayisi; i++)
            {
                if (kalan_sutun_sayisi > 0)
                {
                    max_sutun_sayisi += kalan_sutun_sayisi;
                    kalan_sutun_sayisi = 0;
                }

                int baslangic = Math.Min(i * max_sutun_sayisi, Tablo.Gunler.Count);
                List<gun_t> gunler = Tablo.Gunler.GetRange(baslangic, Math.Min(max_sutun_sayisi, Tablo.Gunler.Count - baslangic));

                if (i < (tablo_sayisi - 1))
                {
                    str += "<table class=\"table\">";
                }
                else
                {
                    str += "<table class=\"table\">";
                }

                str += "<tr>";
                str += String.Format("<th class=\"title_cell\" colspan=\"{0}\">", (gunler.Count + 1));
                str = str + "<span class=\"title_text\">" + TextToHTML(Tablo.Tabloadi) + "</span>";
                str += "</th>";
                str += "</tr>";

                str += "<tr>";
                str += String.Format("<td class=\"subtitle_cell\" colspan=\"{0}\">", (gunler.Count + 1));
                str = str + "<span class=\"subtitle_text\">" + b.Adi + " (" + b.Rumuz + ")</span>";
                str += "</td>";
                str += "</tr>";

                str += "<tr>";

                str += "<td class=\"topleft_cell\">&nbsp;</td>";

                foreach (gun_t g in gunler)
                {
                    str = str + "<td class=\"column_header_cell\"><span class=\"column_header_text\">" + (Tablo.SinavTakvimi ? g.TarihText() + "<br/>" + g.Gun : g.Gun) + "</span></td>";
                }

                str += "</tr>\n";

                List<sinif_t> siniflar = Tablo.Siniflar.Where(x => x.Xref_bolum == b.Index).OrderBy(x => x.Yil).ToList();

                bool birinci_ogretim_var = siniflar.Any(x => x.Ikinci_ogretim == false);
                bool ikinci_ogretim_var = siniflar.Any(x => x.Ikinci_ogretim == true);

                foreach (saat_t s in Tablo.Saatler)
                {
                    if (((s.Birinci == true) && (birinci_ogretim_var == false)) ||
                        ((s.Ikinci == true) && (ikinci_ogretim_var == false)))
                    {
                        continue;
                    }

                    str += "<tr>";
                    // The only line that differs from the department lesson grid.
                    str += String.Format("<td class=\"row_header_cell\"><span class=\"row_header_text\">{0}</span></td>",
                        TextToHTML(s.Saat_SadeceBaslangic()));

                    foreach (gun_t g in gunler)
                    {
                        if ((s.Birinci == false) && (s.Ikinci == false))
                        {
                            str += String.Format("<td class=\"break_cell\"><span class=\"break_text\">{0}</span></td>", s.Not);
                        }

                        else
                        {
                            str += "<td class=\"data_cell\">";
                            foreach (sinif_t z in siniflar)
                            {
                                foreach (tablet_t t in Tablo.Tabletler.Where(t => (t.SinifIndex == z.Index) && (t.GunIndex == g.Index) && (t.SaatIndex == s.Index)))
                                {
                                    str += SinifHucresi(t, z.Rumuz);
                                    str += "<br/>";
                                }
                            }

                            str += "</td>";
                        }
                    }

                    str += "</tr>";
                }


                str += "</table>";

                if (i < (tablo_sayisi - 1))
                {
                    str += "<br/>\n";
                }
            }

            return str;
        }

        /// <summary>
        /// Class grid for s with days as columns. Hour rows pass through ArayiGoster, so hours of
        /// the other group and breaks not bordering the class's hours are left out. Each cell lists
        /// every tablet of s at that day and hour through SinifHucresi with an empty prefix, since
        /// the class is already named in the subtitle. Days are split over tables by the same rule
        /// as the department grid.
        /// </summary>
        public static string Ders_Sinif_HaftalikProgram(sinif_t s)
        {
            string str = "";

            int i = 0;

            int tablo_sayisi = 1;

            if (Tablo.Gunler.Count > 7)
            {
                tablo_sayisi = Tablo.Gunler.Count / 5;
            }

            int max_sutun_sayisi = Tablo.Gunler.Count / tablo_sayisi;

            int kalan_sutun_sayisi = Tablo.Gunler.Count % tablo_sayisi;

            for (i = 0; i < tablo_sayisi; i++)
            {
                if (kalan_sutun_sayisi > 0)
                {
                    max_sutun_sayisi += kalan_sutun_sayisi;
                    kalan_sutun_sayisi = 0;
                }

                int baslangic = Math.Min(i * max_sutun_sayisi, Tablo.Gunler.Count);
                List<gun_t> gunler = Tablo.Gunler.GetRange(baslangic, Math.Min(max_sutun_sayisi, Tablo.Gunler.Count - baslangic));

                if (i < (tablo_sayisi - 1))
                {
                    str += "<table class=\"table\">";
                }
                else
                {
                    str += "<table class=\"table\">";
                }

                str += "<tr>";
                str += String.Format("<th class=\"title_cell\" colspan=\"{0}\">", (gunler.Count + 1));
                str = str + "<span class=\"title_text\">" + TextToHTML(Tablo.Tabloadi) + "</span>";
                str += "</th>";
                str += "</tr>";

                str += "<tr>";
                str += String.Format("<td class=\"subtitle_cell\" colspan=\"{0}\">", (gunler.Count + 1));
                // The subtitle names the class by Adi with Rumuz in parentheses, independent of
                // the class naming style.
                str = str + "<span class=\"subtitle_text\">" + s.Adi + " (" + s.Rumuz + ")</span>";
                str += "</td>";
                str += "</tr>";

                str += "<tr>";

                str += "<td class=\"topleft_cell\">&nbsp;</td>";

                foreach (gun_t g in gunler)
                {
                    str = str + "<td class=\"column_header_cell\"><span class=\"column_header_text\">" + (Tablo.SinavTakvimi ? g.TarihText() + "<br/>" + g.Gun : g.Gun) + "</span></td>";
                }

                str += "</tr>\n";

                foreach (saat_t h in Tablo.Saatler)
                {
                    // Unlike the department grid, which filters hours by which groups are present,
                    // this keeps a break only when a neighbouring hour belongs to this class's
                    // group.
                    if (ArayiGoster(Tablo.Saatler, h, s) == false)
                    {
                        continue;
                    }

                    str += "<tr>";
                    str += String.Format("<td class=\"row_header_cell\"><span class=\"row_header_text\">{0}</span></td>",
                        TextToHTML(h.Saat_CiftSatir()));

                    foreach (gun_t g in gunler)
                    {
                        // A break row that survived ArayiGoster prints its Not text in every day
                        // column.
                        if ((h.Birinci == false) && (h.Ikinci == false))
                        {
                            str += String.Format("<td class=\"break_cell\"><span class=\"break_text\">{0}</span></td>", h.Not);
                        }

                        else
                        {
                            str += "<td class=\"data_cell\">";
                            foreach (tablet_t t in Tablo.Tabletler)
                            {
                                if ((t.SinifIndex == s.Index) && (t.GunIndex == g.Index) && (t.SaatIndex == h.Index))
                                {
                                    // An empty prefix makes SinifHucresi skip the class Rumuz.
                                    str += SinifHucresi(t, String.Empty);
                                    str += "<br/>";
                                }
                            }


                            str += "</td>";
                        }
                    }

                    str += "</tr>";
                }

                str += "</table>";

                if (i < (tablo_sayisi - 1))
                {
                    str += "<br/>\n";
                }
            }

            return str;
        }

        /// <summary>
        /// Same as Ders_Sinif_HaftalikProgram except that hour labels use Saat_SadeceBaslangic.
        /// </summary>
        public static string Sinav_Sinif_HaftalikProgram(sinif_t s)
        {
            string str = "";

            int i = 0;

            int tablo_sayisi = 1;

            if (Tablo.Gunler.Count > 7)
            {
                tablo_sayisi = Tablo.Gunler.Count / 5;
            }

            int max_sutun_sayisi = Tablo.Gunler.Count / tablo_sayisi;

            int kalan_sutun_sayisi = Tablo.Gunler.Count % tablo_sayisi;

            for (i = 0; i < tablo_sayisi; i++)
            {
                if (kalan_sutun_sayisi > 0)
                {
                    max_sutun_sayisi += kalan_sutun_sayisi;
                    kalan_sutun_sayisi = 0;
                }

                int baslangic = Math.Min(i * max_sutun_sayisi, Tablo.Gunler.Count);
                List<gun_t> gunler = Tablo.Gunler.GetRange(baslangic, Math.Min(max_sutun_sayisi, Tablo.Gunler.Count - baslangic));

                if (i < (tablo_sayisi - 1))
                {
                    str += "<table class=\"table\">";
                }
                else
                {
                    str += "<table class=\"table\">";
                }

                str += "<tr>";
                str += String.Format("<th class=\"title_cell\" colspan=\"{0}\">", (gunler.Count + 1));
                str = str + "<span class=\"title_text\">" + TextToHTML(Tablo.Tabloadi) + "</span>";
                str += "</th>";
                str += "</tr>";

                str += "<tr>";
                str += String.Format("<td class=\"subtitle_cell\" colspan=\"{0}\">", (gunler.Count + 1));
                str = str + "<span class=\"subtitle_text\">" + s.Adi + " (" + s.Rumuz + ")</span>";
                str += "</td>";
                str += "</tr>";

                str += "<tr>";

                str += "<td class=\"topleft_cell\">&nbsp;</td>";

                foreach (gun_t g in gunler)
                {
                    str = str + "<td class=\"column_header_cell\"><span class=\"column_header_text\">" + (Tablo.SinavTakvimi ? g.TarihText() + "<br/>" + g.Gun : g.Gun) + "</span></td>";
                }

                str += "</tr>\n";

                foreach (saat_t h in Tablo.Saatler)
                {
                    if (ArayiGoster(Tablo.Saatler, h, s) == false)
                    {
                        continue;
                    }

                    str += "<tr>";
                    // The only line that differs from the class lesson grid.
                    str += String.Format("<td class=\"row_header_cell\"><span class=\"row_header_text\">{0}</span></td>",
                        TextToHTML(h.Saat_SadeceBaslangic()));

                    foreach (gun_t g in gunler)
                    {
                        if ((h.Birinci == false) && (h.Ikinci == false))
                        {
                            str += String.Format("<td class=\"break_cell\"><span class=\"break_text\">{0}</span></td>", h.Not);
                        }

                        else
                        {
                            str += "<td class=\"data_cell\">";
                            foreach (tablet_t t in Tablo.Tabletler)
                            {
                                if ((t.SinifIndex == s.Index) && (t.GunIndex == g.Index) && (t.SaatIndex == h.Index))
                                {
                                    str += SinifHucresi(t, String.Empty);
                                    str += "<br/>";
                                }
                            }

                            str += "</td>";
                        }
                    }

                    str += "</tr>";
                }

                str += "</table>";

                if (i < (tablo_sayisi - 1))
                {
                    str += "<br/>\n";
                }
            }

            return str;
        }

        /// <summary>
        /// Lecturer grid for o: days as columns, all hours as rows with no group filtering, and
        /// cells listing the tablets whose OgrelmIndex is o.Index, rendered with OgrElmHucresi.
        /// Days are split over tables by the same rule as the other grids.
        /// </summary>
        public static string Ders_OgrElm_HaftalikProgram(ogrelm_t o)
        {
            string str = "";

            int i = 0;

            int tablo_sayisi = 1;

            if (Tablo.Gunler.Count > 7)
            {
                tablo_sayisi = Tablo.Gunler.Count / 5;
            }

            int max_sutun_sayisi = Tablo.Gunler.Count / tablo_sayisi;

            int kalan_sutun_sayisi = Tablo.Gunler.Count % tablo_sayisi;

            for (i = 0; i < tablo_sayisi; i++)
            {
                if (kalan_sutun_sayisi > 0)
                {
                    max_sutun_sayisi += kalan_sutun_sayisi;
                    kalan_sutun_sayisi = 0;
                }

                int baslangic = Math.Min(i * max_sutun_sayisi, Tablo.Gunler.Count);
                List<gun_t> gunler = Tablo.Gunler.GetRange(baslangic, Math.Min(max_sutun_sayisi, Tablo.Gunler.Count - baslangic));

                if (i < (tablo_sayisi - 1))
                {
                    // Every table except the last carries page-break-after, so each part of a
                    // split grid prints on its own page.
                    str += "<table style=\"page-break-after: always\" class=\"table\">";
                }
                else
                {
                    str += "<table class=\"table\">";
                }

                str += "<tr>";
                str += String.Format("<th class=\"title_cell\" colspan=\"{0}\">", (gunler.Count + 1));
                str = str + "<span class=\"title_text\">" + TextToHTML(Tablo.Tabloadi) + "</span>";
                str += "</th>";
                str += "</tr>";

                str += "<tr>";
                str += String.Format("<td class=\"subtitle_cell\" colspan=\"{0}\">", (gunler.Count + 1));
                // The subtitle always uses UnvanAdSoyad and Rumuz, whatever the lecturer naming
                // style is.
                str = str + "<span class=\"subtitle_text\">" + o.UnvanAdSoyad + " (" + o.Rumuz + ")</span>";
                str += "</td>";
                str += "</tr>";

                str += "<tr>";

                str += "<td class=\"topleft_cell\">&nbsp;</td>";

                foreach (gun_t x in gunler)
                {
                    str = str + "<td class=\"column_header_cell\"><span class=\"column_header_text\">" + (Tablo.SinavTakvimi ? x.TarihText() + "<br/>" + x.Gun : x.Gun) + "</span></td>";
                }

                str += "</tr>\n";

                foreach (saat_t y in Tablo.Saatler)
                {
                    str += "<tr>";
                    str += String.Format("<td class=\"row_header_cell\"><span class=\"row_header_text\">{0}</span></td>",
                        TextToHTML(y.Saat_CiftSatir()));

                    foreach (gun_t x in gunler)
                    {
                        if ((y.Birinci == false) && (y.Ikinci == false))
                        {
                            str += String.Format("<td class=\"break_cell\"><span class=\"break_text\">{0}</span></td>", y.Not);
                        }

                        else
                        {
                            // exist records whether any tablet was written, so that an empty cell
                            // can receive a non-breaking space.
                            bool exist = false;
                            str += "<td class=\"data_cell\">";
                            foreach (tablet_t t in Tablo.Tabletler)
                            {
                                // Tablets are matched on day, hour and lecturer; Atandi is not
                                // checked here.
                                if ((t.GunIndex == x.Index) && (t.SaatIndex == y.Index) && (t.OgrelmIndex == o.Index))
                                {
                                    exist = true;
                                    str += OgrElmHucresi(t);
                                    str += "<br/>";
                                }
                            }
                            // The non-breaking space keeps an empty cell from collapsing when
                            // rendered.
                            if (exist == false)
                            {
                                str += "&nbsp;";
                            }
                            str += "</td>";
                        }
                    }

                    str += "</tr>";
                }


                str += "</table>";

                if (i < (tablo_sayisi - 1))
                {
                    str += "<br/>\n";
                }
            }

            return str;
        }

        /// <summary>
        /// Exam grid for lecturer o that lists every tablet at each day and hour, not only o's, as
        /// bullet lines of class, course with its Mevcut count in parentheses, lecturer, and rooms
        /// with supervisors and reserves. With EmphasizeLecturer on, o's own name as lecturer,
        /// supervisor or reserve is wrapped in the emphasize_text span so o can find their duties
        /// in the full schedule.
        /// </summary>
        public static string Sinav_OgrElm_HaftalikProgram(ogrelm_t o)
        {
            string str = "";

            int i = 0;

            int tablo_sayisi = 1;

            if (Tablo.Gunler.Count > 7)
            {
                tablo_sayisi = Tablo.Gunler.Count / 5;
            }

            int max_sutun_sayisi = Tablo.Gunler.Count / tablo_sayisi;

            int kalan_sutun_sayisi = Tablo.Gunler.Count % tablo_sayisi;

            for (i = 0; i < tablo_sayisi; i++)
            {
                if (kalan_sutun_sayisi > 0)
                {
                    max_sutun_sayisi += kalan_sutun_sayisi;
                    kalan_sutun_sayisi = 0;
                }

                int baslangic = Math.Min(i * max_sutun_sayisi, Tablo.Gunler.Count);
                List<gun_t> gunler = Tablo.Gunler.GetRange(baslangic, Math.Min(max_sutun_sayisi, Tablo.Gunler.Count - baslangic));

                if (i < (tablo_sayisi - 1))
                {
                    str += "<table style=\"page-break-after: always\" class=\"table\">";
                }
                else
                {
                    str += "<table class=\"table\">";
                }

                str += "<tr>";
                str += String.Format("<th class=\"title_cell\" colspan=\"{0}\">", (gunler.Count + 1));
                str = str + "<span class=\"title_text\">" + TextToHTML(Tablo.Tabloadi) + "</span>";
                str += "</th>";
                str += "</tr>";

                str += "<tr>";
                str += String.Format("<td class=\"subtitle_cell\" colspan=\"{0}\">", (gunler.Count + 1));
                str = str + "<span class=\"subtitle_text\">" + o.UnvanAdSoyad + " (" + o.Rumuz + ")</span>";
                str += "</td>";
                str += "</tr>";

                str += "<tr>";

                str += "<td class=\"topleft_cell\">&nbsp;</td>";

                foreach (gun_t x in gunler)
                {
                    str = str + "<td class=\"column_header_cell\"><span class=\"column_header_text\">" + (Tablo.SinavTakvimi ? x.TarihText() + "<br/>" + x.Gun : x.Gun) + "</span></td>";
                }

                str += "</tr>\n";

                foreach (saat_t y in Tablo.Saatler)
                {
                    str += "<tr>";
                    str += String.Format("<td class=\"row_header_cell\"><span class=\"row_header_text\">{0}</span></td>",
                        TextToHTML(y.Saat_CiftSatir()));

                    foreach (gun_t x in gunler)
                    {
                        if ((y.Birinci == false) && (y.Ikinci == false))
                        {
                            str += String.Format("<td class=\"break_cell\"><span class=\"break_text\">{0}</span></td>", y.Not);
                        }

                        else
                        {
                            bool exist = false;
                            str += "<td class=\"data_cell\">";
                            foreach (tablet_t t in Tablo.Tabletler)
                            {
                                // No lecturer filter here: o only controls the emphasis below.
                                if ((t.GunIndex == x.Index) && (t.SaatIndex == y.Index))
                                {
                                    exist = true;
                                    string lec = LecturerName(Tablo.OgrElm(t.OgrelmIndex));
                                    string course = CourseName(Tablo.Ders(t.DersIndex));
                                    string sinif = ClassName(Tablo.Sinif(t.SinifIndex));

                                    // Each tablet starts with a bullet and its parts are separated
                                    // by middle dots, so several tablets in one cell read as
                                    // separate lines.
                                    str = str + "&bull; <span class=\"class_text\">" + sinif + "</span> ";

                                    // Mevcut appears in parentheses after the course, matching the
                                    // (x) entry of the Kisaltmalar legend.
                                    str += String.Format("&middot; <span class=\"course_text\">{0} ({1})</span> ", course, t.Mevcut);

                                    str += "&middot; <span class=\"lecturer_text\"> ";
                                    // Emphasis requires both the option and o being the tablet's
                                    // lecturer.
                                    if (Report.EmphasizeLecturer && t.OgrelmIndex == o.Index)
                                    {
                                        str = str + "<span class=\"emphasize_text\">" + lec + "</span>";
                                    }
                                    else
                                    {
                                        str += lec;
                                    }
                                    str += "</span> ";

                                    str += "&middot; ";
                                    foreach (int d in t.DersliklerIndex)
                                    {
                                        string derslik = ClassroomName(Tablo.Derslik(d));

                                        str = str + "<span class=\"classroom_text\">" + derslik + "</span> ";
                                        if (Report.ShowObservers)
                                        {
                                            str += "<span class=\"supervisor_text\">";
                                            // Supervisors are read with the grid's day and hour
                                            // indexes, which equal the tablet's because of the
                                            // match above.
                                            tderslik_t td = Tablo.TabletDersligi(x.Index, y.Index, d);
                                            foreach (int ogretim_elemani in td.GozetmenlerIndex)
                                            {
                                                string obj = ObserverName(Tablo.OgrElm(ogretim_elemani));
                                                if (Report.EmphasizeLecturer && ogretim_elemani == o.Index)
                                                {
                                                    str = str + "<span class=\"emphasize_text\">" + obj + "</span> ";
                                                }
                                                else
                                                {
                                                    str = str + obj + " ";
                                                }
                                            }
                                            str += "</span>";
                                        }
                                    }
                                    if (Report.ShowObservers && t.YedekGozetmenlerIndex.Any())
                                    {
                                        str += "<span class=\"supervisor_text\">Y: ";
                                        foreach (int ogretim_elemani in t.YedekGozetmenlerIndex)
                                        {
                                            string obj = ObserverName(Tablo.OgrElm(ogretim_elemani));
                                            if (Report.EmphasizeLecturer && ogretim_elemani == o.Index)
                                            {
                                                str = str + "<span class=\"emphasize_text\">" + obj + "</span> ";
                                            }
                                            else
                                            {
                                                str = str + obj + " ";
                                            }
                                        }
                                        str += "</span>";
                                    }

                                    str += "<br/>";
                                }
                            }
                            if (exist == false)
                            {
                                str += "&nbsp;";
                            }
                            str += "</td>";
                        }
                    }

                    str += "</tr>";
                }


                str += "</table>";

                if (i < (tablo_sayisi - 1))
                {
                    str += "<br/>\n";
                }
            }

            return str;
        }

        /// <summary>
        /// Like Sinav_OgrElm_HaftalikProgram, but a tablet is listed only when o takes part in it:
        /// as its lecturer, as a supervisor in any of its rooms, or as one of its reserves. Class
        /// and course share one line, then the lecturer and the rooms follow on their own lines.
        /// </summary>
        public static string Sinav_OgrElm_Sadece_HaftalikProgram(ogrelm_t o)
        {
            string str = "";

            int i = 0;

            int tablo_sayisi = 1;

            if (Tablo.Gunler.Count > 7)
            {
                tablo_sayisi = Tablo.Gunler.Count / 5;
            }

            int max_sutun_sayisi = Tablo.Gunler.Count / tablo_sayisi;

            int kalan_sutun_sayisi = Tablo.Gunler.Count % tablo_sayisi;

            for (i = 0; i < tablo_sayisi; i++)
            {
                if (kalan_sutun_sayisi > 0)
                {
                    max_sutun_sayisi += kalan_sutun_sayisi;
                    kalan_sutun_sayisi = 0;
                }

                int baslangic = Math.Min(i * max_sutun_sayisi, Tablo.Gunler.Count);
                List<gun_t> gunler = Tablo.Gunler.GetRange(baslangic, Math.Min(max_sutun_sayisi, Tablo.Gunler.Count - baslangic));

                if (i < (tablo_sayisi - 1))
                {
                    str += "<table class=\"table\">";
                }
                else
                {
                    str += "<table class=\"table\">";
                }

                str += "<tr>";
                str += String.Format("<th class=\"title_cell\" colspan=\"{0}\">", (gunler.Count + 1));
                str = str + "<span class=\"title_text\">" + TextToHTML(Tablo.Tabloadi) + "</span>";
                str += "</th>";
                str += "</tr>";

                str += "<tr>";
                str += String.Format("<td class=\"subtitle_cell\" colspan=\"{0}\">", (gunler.Count + 1));
                str = str + "<span class=\"subtitle_text\">" + o.UnvanAdSoyad + " (" + o.Rumuz + ")</span>";
                str += "</td>";
                str += "</tr>";

                str += "<tr>";

                str += "<td class=\"topleft_cell\">&nbsp;</td>";

                foreach (gun_t x in gunler)
                {
                    str = str + "<td class=\"column_header_cell\"><span class=\"column_header_text\">" + (Tablo.SinavTakvimi ? x.TarihText() + "<br/>" + x.Gun : x.Gun) + "</span></td>";
                }

                str += "</tr>\n";

                foreach (saat_t y in Tablo.Saatler)
                {
                    str += "<tr>";
                    // Hour labels use Saat_SadeceBaslangic here, unlike
                    // Sinav_OgrElm_HaftalikProgram.
                    str += String.Format("<td class=\"row_header_cell\"><span class=\"row_header_text\">{0}</span></td>",
                        TextToHTML(y.Saat_SadeceBaslangic()));

                    foreach (gun_t x in gunler)
                    {
                        if ((y.Birinci == false) && (y.Ikinci == false))
                        {
                            str += String.Format("<td class=\"break_cell\"><span class=\"break_text\">{0}</span></td>", y.Not);
                        }

                        else
                        {
                            bool exist = false;
                            str += "<td class=\"data_cell\">";
                            foreach (tablet_t t in Tablo.Tabletler)
                            {
                                if ((t.GunIndex == x.Index) && (t.SaatIndex == y.Index))
                                {
                                    // today is set by the first of three checks that succeeds, in
                                    // this order: lecturer, room supervisor, reserve; later checks
                                    // are skipped once one succeeds.
                                    bool today = false;
                                    if (t.OgrelmIndex == o.Index)
                                    {
                                        today = true;
                                    }
                                    if (today == false)
                                    {
                                        foreach (int d in t.DersliklerIndex)
                                        {
                                            tderslik_t td = Tablo.TabletDersligi(x.Index, y.Index, d);
                                            // The break leaves the room loop at the first room
                                            // listing o; the tablet loop itself continues.
                                            if (td.GozetmenlerIndex.Contains(o.Index))
                                            {
                                                today = true;
                                                break;
                                            }
                                        }
                                        if (today == false)
                                        {
                                            foreach (int ot in t.YedekGozetmenlerIndex)
                                            {
                                                if (ot == o.Index)
                                                {
                                                    today = true;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    // Tablets where o has no role produce no output, so a cell may
                                    // stay empty and get the non-breaking space below.
                                    if (today == true)
                                    {
                                        string course = CourseName(Tablo.Ders(t.DersIndex));
                                        string lec = LecturerName(Tablo.OgrElm(t.OgrelmIndex));
                                        string sinif = ClassName(Tablo.Sinif(t.SinifIndex));

                                        exist = true;
                                        // Class and course share the course_text span, separated
                                        // by a middle dot.
                                        str = str + "&bull; <span class=\"course_text\">" + sinif + " &middot; ";

                                        str += String.Format("{0} ({1})</span><br/>", course, t.Mevcut);

                                        str += "<span class=\"lecturer_text\">";
                                        if (Report.EmphasizeLecturer && o.Index == t.OgrelmIndex)
                                        {
                                            str = str + "<span class=\"emphasize_text\">" + lec + "</span>";
                                        }
                                        else
                                        {
                                            str += lec;
                                        }
                                        str += "</span><br/>";

                                        foreach (int d in t.DersliklerIndex)
                                        {
                                            string derslik = ClassroomName(Tablo.Derslik(d));

                                            str = str + "<span class=\"classroom_text\">" + derslik + "</span> ";
                                            if (Report.ShowObservers)
                                            {
                                                tderslik_t td = Tablo.TabletDersligi(x.Index, y.Index, d);

                                                str += "<span class=\"supervisor_text\">";
                                                foreach (int ogretim_elemani in td.GozetmenlerIndex)
                                                {
                                                    string obj = ObserverName(Tablo.OgrElm(ogretim_elemani));
                                                    if (Report.EmphasizeLecturer && ogretim_elemani == o.Index)
                                                    {
                                                        str = str + "<span class=\"emphasize_text\">" + obj + "</span> ";
                                                    }
                                                    else
                                                    {
                                                        str = str + obj + " ";
                                                    }
                                                }
                                            }
                                            str += "</span>";
                                        }

                                        if (Report.ShowObservers && t.YedekGozetmenlerIndex.Any())
                                        {
                                            str += "<span class=\"supervisor_text\">Y: ";
                                            foreach (int ogretim_elemani in t.YedekGozetmenlerIndex)
                                            {
                                                string obj = ObserverName(Tablo.OgrElm(ogretim_elemani));
                                                if (Report.EmphasizeLecturer && ogretim_elemani == o.Index)
                                                {
                                                    str = str + "<span class=\"emphasize_text\">" + obj + "</span> ";
                                                }
                                                else
                                                {
                                                    str = str + obj + " ";
                                                }
                                            }
                                            str += "</span>";
                                        }

                                        str += "<br/>";
                                    }
                                }
                            }
                            if (exist == false)
                            {
                                str += "&nbsp;";
                            }
                            str += "</td>";
                        }
                    }

                    str += "</tr>";
                }


                str += "</table>";

                if (i < (tablo_sayisi - 1))
                {
                    str += "<br/>\n";
                }
            }

            return str;
        }
        #endregion

        #region Ders Yükü
        /// <summary>
        /// Teaching-load table for lecturer o with columns for order, course, Teo, Uyg, Saat,
        /// Kredi, AKTS and class. Assigned tablets of o are reduced to one per course-and-class
        /// pair, split into two lists by the class's Ikinci_ogretim flag, listed with running
        /// numbers, and closed by per-list totals and a grand total. Numbering continues from the
        /// first list into the second.
        /// </summary>
        public static string Ders_OgrElm_DersYuku(ogrelm_t o)
        {
            string tmp;

            List<tablet_t> b_tablet_list = new List<tablet_t>(); // birinci öğretim dersleri listesi
            List<tablet_t> i_tablet_list = new List<tablet_t>(); // ikinci öğretim dersleri listesi

            b_tablet_list.Clear();
            i_tablet_list.Clear();

            // Only assigned tablets (Atandi) of o are visited; the query is walked once through
            // this enumerator.
            IEnumerator<tablet_t> tablet_enum = Tablo.Tabletler.Where(t => t.Atandi && t.OgrelmIndex == o.Index).GetEnumerator();

            while (tablet_enum.MoveNext())
            {
                tablet_t t = tablet_enum.Current;
                // Deduplicates by course and class across both lists, so a course meeting several
                // times a week is counted once and the first tablet seen for a pair is kept.
                // Example: three tablets of course 4 in class 2 produce one row.
                bool b_contains = b_tablet_list.Any(x => (x.DersIndex == t.DersIndex) && (x.SinifIndex == t.SinifIndex));
                bool i_contains = i_tablet_list.Any(x => (x.DersIndex == t.DersIndex) && (x.SinifIndex == t.SinifIndex));

                if ((b_contains == false) && (i_contains == false))
                {
                    // The class lookup is dereferenced directly here, so each assigned tablet of o
                    // must point at an existing class.
                    if (Tablo.Sinif(t.SinifIndex).Ikinci_ogretim == true)
                    {
                        i_tablet_list.Add(t);
                    }
                    else
                    {
                        b_tablet_list.Add(t);
                    }
                }
            }

            // All eight columns are fixed, so the title rows use colspan 8.
            tmp = "<table class=\"table\">";

            tmp += "<tr><th class=\"title_cell\" colspan=\"8\"><span class=\"title_text\">";
            tmp += TextToHTML(Tablo.Tabloadi);
            tmp += "</span></th></tr>";

            tmp += "<tr><th class=\"title_cell\" colspan=\"8\"><span class=\"subtitle_text\">";
            tmp = tmp + o.UnvanAdSoyad + " (" + o.Rumuz + ")";
            tmp += "</span></th></tr>";

            tmp += "<tr>"; // Row 1 Start
            tmp += "<td class=\"subtitle_cell\"><span class=\"subtitle_text\">Sıra</span></td>";
            tmp += "<td class=\"subtitle_cell\"><span class=\"subtitle_text\">Ders</span></td>";
            tmp += "<td class=\"subtitle_cell\"><span class=\"subtitle_text\">Teo</span></td>";
            tmp += "<td class=\"subtitle_cell\"><span class=\"subtitle_text\">Uyg</span></td>";
            tmp += "<td class=\"subtitle_cell\"><span class=\"subtitle_text\">Saat</span></td>";
            tmp += "<td class=\"subtitle_cell\"><span class=\"subtitle_text\">Kredi</span></td>";
            tmp += "<td class=\"subtitle_cell\"><span class=\"subtitle_text\">AKTS</span></td>";
            tmp += "<td class=\"subtitle_cell\"><span class=\"subtitle_text\">Sınıf</span></td>";
            tmp += "</tr>"; // Row 1 End

            // A placeholder row appears when the first list is empty; the totals row after it
            // still prints, with zeros.
            if (b_tablet_list.Count == 0)
            {
                tmp += "<tr>"; // Row 2 Start
                tmp += "<td class=\"data_centered_cell\" colspan=\"8\"><span class=\"data_text\">-- Birinci Öğretim Dersi Yok --</span></td>";
                tmp += "</tr>"; // Row 2 End
            }

            // sira is shared by both lists, so numbering does not restart for the second list.
            int sira = 0;
            int toplam_b_teo = 0, toplam_b_uyg = 0, toplam_b_saat = 0, toplam_b_akts = 0;
            // Kredi is summed as a double and formatted with the default double format, so
            // fractional credits keep their decimals while the other totals are integers.
            double toplam_b_kredi = 0.0;

            foreach (tablet_t t in b_tablet_list)
            {
                // Tablets whose class or course lookup returns null are skipped and add nothing to
                // the numbering or totals.
                if (Tablo.Sinif(t.SinifIndex) != null && Tablo.Ders(t.DersIndex) != null)
                {
                    ++sira;
                    toplam_b_teo += Tablo.Ders(t.DersIndex).Teo;
                    toplam_b_uyg += Tablo.Ders(t.DersIndex).Uyg;
                    toplam_b_saat += Tablo.Ders(t.DersIndex).Saat;
                    toplam_b_kredi += Tablo.Ders(t.DersIndex).Kredi;
                    toplam_b_akts += Tablo.Ders(t.DersIndex).Akts;

                    string str1 = CourseName(Tablo.Ders(t.DersIndex));
                    string str2 = ClassName(Tablo.Sinif(t.SinifIndex));

                    tmp += "<tr>";

                    tmp += String.Format("<td class=\"data_centered_cell\"><span class=\"data_text\">{0}</span></td>", sira);

                    tmp += String.Format("<td class=\"data_cell\"><span class=\"data_text\">{0}</span></td>", str1);
                    tmp += String.Format("<td class=\"data_centered_cell\"><span class=\"data_text\">{0}</span></td>", Tablo.Ders(t.DersIndex).Teo);
                    tmp += String.Format("<td class=\"data_centered_cell\"><span class=\"data_text\">{0}</span></td>", Tablo.Ders(t.DersIndex).Uyg);
                    tmp += String.Format("<td class=\"data_centered_cell\"><span class=\"data_text\">{0}</span></td>", Tablo.Ders(t.DersIndex).Saat);
                    tmp += String.Format("<td class=\"data_centered_cell\"><span class=\"data_text\">{0}</span></td>", Tablo.Ders(t.DersIndex).Kredi);
                    tmp += String.Format("<td class=\"data_centered_cell\"><span class=\"data_text\">{0}</span></td>", Tablo.Ders(t.DersIndex).Akts);
                    tmp += String.Format("<td class=\"data_cell\"><span class=\"data_text\">{0}</span></td>", str2);

                    tmp += "</tr>";

                }
            }

            tmp += "<tr>"; // Row 3 Start
            tmp += "<td class=\"data_cell\" colspan=\"2\"><span class=\"data_text\" style=\"font-weight: bold;\">BİRİNCİ ÖĞRETİM TOPLAM</span></td>";
            tmp += String.Format("<td class=\"data_centered_cell\"><span class=\"data_text\" style=\"font-weight: bold;\">{0}</span></td>", toplam_b_teo);
            tmp += String.Format("<td class=\"data_centered_cell\"><span class=\"data_text\" style=\"font-weight: bold;\">{0}</span></td>", toplam_b_uyg);
            tmp += String.Format("<td class=\"data_centered_cell\"><span class=\"data_text\" style=\"font-weight: bold;\">{0}</span></td>", toplam_b_saat);
            tmp += String.Format("<td class=\"data_centered_cell\"><span class=\"data_text\" style=\"font-weight: bold;\">{0}</span></td>", toplam_b_kredi);
            tmp += String.Format("<td class=\"data_centered_cell\"><span class=\"data_text\" style=\"font-weight: bold;\">{0}</span></td>", toplam_b_akts);
            tmp += "<td class=\"data_cell\" colspan=\"2\">&nbsp;</td>";
            tmp += "</tr>"; // Row 3 end

            if (i_tablet_list.Count == 0)
            {
                tmp += "<tr>"; // Row 4 Start
                tmp += "<td class=\"data_centered_cell\" colspan=\"8\"><span class=\"data_text\" >-- İkinci Öğretim Dersi Yok --</span></td>";
                tmp += "</tr>"; // Row 4 End
            }

            int toplam_i_teo = 0, toplam_i_uyg = 0, toplam_i_saat = 0, toplam_i_akts = 0;
            double toplam_i_kredi = 0.0;

            foreach (tablet_t t in i_tablet_list)
            {
                if (Tablo.Sinif(t.SinifIndex) != null && Tablo.Ders(t.DersIndex) != null)
                {
                    ++sira;
                    toplam_i_teo += Tablo.Ders(t.DersIndex).Teo;
                    toplam_i_uyg += Tablo.Ders(t.DersIndex).Uyg;
                    toplam_i_saat += Tablo.Ders(t.DersIndex).Saat;
                    toplam_i_kredi += Tablo.Ders(t.DersIndex).Kredi;
                    toplam_i_akts += Tablo.Ders(t.DersIndex).Akts;

                    string str1 = CourseName(Tablo.Ders(t.DersIndex));
                    string str2 = ClassName(Tablo.Sinif(t.SinifIndex));

                    tmp += "<tr>";
                    tmp += String.Format("<td class=\"data_centered_cell\"><span class=\"data_text\">{0}</span></td>", sira);
                    tmp += String.Format("<td class=\"data_cell\"><span class=\"data_text\">{0}</span></td>", str1);
                    tmp += String.Format("<td class=\"data_centered_cell\"><span class=\"data_text\">{0}</span></td>", Tablo.Ders(t.DersIndex).Teo);
                    tmp += String.Format("<td class=\"data_centered_cell\"><span class=\"data_text\">{0}</span></td>", Tablo.Ders(t.DersIndex).Uyg);
                    tmp += String.Format("<td class=\"data_centered_cell\"><span class=\"data_text\">{0}</span></td>", Tablo.Ders(t.DersIndex).Saat); ;
                    tmp += String.Format("<td class=\"data_centered_cell\"><span class=\"data_text\">{0}</span></td>", Tablo.Ders(t.DersIndex).Kredi);
                    tmp += String.Format("<td class=\"data_centered_cell\"><span class=\"data_text\">{0}</span></td>", Tablo.Ders(t.DersIndex).Akts);

                    // Rows of the second list append a fixed suffix to the class name in the class
                    // column.
                    tmp += String.Format("<td class=\"data_cell\"><span class=\"data_text\">{0} (İkinci Öğretim)</span></td>", str2);
                    tmp += "</tr>";
                }
            }

            tmp += "<tr>"; // Row 5 Start
            tmp += "<td class=\"data_cell\" colspan=\"2\"><span class=\"data_text\" style=\"font-weight: bold;\">İKİNCİ ÖĞRETİM TOPLAM</span></td>";
            tmp += String.Format("<td class=\"data_centered_cell\"><span class=\"data_text\" style=\"font-weight: bold;\">{0}</span></td>", toplam_i_teo);
            tmp += String.Format("<td class=\"data_centered_cell\"><span class=\"data_text\" style=\"font-weight: bold;\">{0}</span></td>", toplam_i_uyg);
            tmp += String.Format("<td class=\"data_centered_cell\"><span class=\"data_text\" style=\"font-weight: bold;\">{0}</span></td>", toplam_i_saat);
            tmp += String.Format("<td class=\"data_centered_cell\"><span class=\"data_text\" style=\"font-weight: bold;\">{0}</span></td>", toplam_i_kredi);
            tmp += String.Format("<td class=\"data_centered_cell\"><span class=\"data_text\" style=\"font-weight: bold;\">{0}</span></td>", toplam_i_akts);
            tmp += "<td class=\"data_cell\" colspan=\"2\">&nbsp;</td>";
            tmp += "</tr>"; // Row 5 End

            tmp += "<tr>"; // Row 6 Start
            // Grand totals add the two lists' sums column by column.
            tmp += "<td class=\"data_cell\" colspan=\"2\"><span class=\"data_text\" style=\"font-weight: bold;\">GENEL TOPLAMLAR</span></td>";
            tmp += String.Format("<td class=\"data_centered_cell\"><span class=\"data_text\" style=\"font-weight: bold;\">{0}</span></td>", (toplam_b_teo + toplam_i_teo));
            tmp += String.Format("<td class=\"data_centered_cell\"><span class=\"data_text\" style=\"font-weight: bold;\">{0}</span></td>", (toplam_b_uyg + toplam_i_uyg));
            tmp += String.Format("<td class=\"data_centered_cell\"><span class=\"data_text\" style=\"font-weight: bold;\">{0}</span></td>", (toplam_b_saat + toplam_i_saat));
            tmp += String.Format("<td class=\"data_centered_cell\"><span class=\"data_text\" style=\"font-weight: bold;\">{0}</span></td>", (toplam_b_kredi + toplam_i_kredi));
            tmp += String.Format("<td class=\"data_centered_cell\"><span class=\"data_text\" style=\"font-weight: bold;\">{0}</span></td>", (toplam_b_akts + toplam_i_akts));
            tmp += "<td class=\"data_cell\" colspan=\"2\">&nbsp;</td>";
            tmp += "</tr>"; // Row 6 end

            tmp += "</table>";

            return tmp;
        }

        /// <summary>
        /// Alternative seven-column load table for o. Tablets not shared (OrtakIndex &lt; 0) are
        /// grouped by class: each class gets a first cell spanning its distinct courses, ordered by
        /// class name and then course code. Shared tablets (OrtakIndex &gt;= 0) are grouped by
        /// OrtakIndex and shown as one merged row listing all its classes and courses, with the
        /// largest Teo, Uyg, Saat, Kredi and AKTS among them. Each section ends with a total row or
        /// a placeholder, then comes a grand total.
        /// </summary>
        public static string Ders_OgrElm_DersYuku2(ogrelm_t o)
        {
            string str = "";

            str += "<table class=\"table\">";
            str += "<tr>";
            str += String.Format("<th class=\"title_cell\" colspan=\"{0}\">", 7);
            str = str + "<span class=\"title_text\">" + TextToHTML(Tablo.Tabloadi) + "</span>";
            str += "</th>";
            str += "</tr>";

            str += "<tr>";
            str += String.Format("<td class=\"subtitle_cell\" colspan=\"{0}\">", 7);
            str = str + "<span class=\"subtitle_text\"><b>" + o.UnvanAdSoyad + "</b></span>";
            str += "</td>";
            str += "</tr>";

            str += "<tr>"; // Row 1 Start
            str += "<td class=\"subtitle_cell\"<span class=\"subtitle_text\">Sınıf Adı</span></td>";
            str += "<td class=\"subtitle_cell\"<span class=\"subtitle_text\">Ders Adı</span></td>";
            str += "<td class=\"subtitle_cell\"<span class=\"subtitle_text\">Teo</span></td>";
            str += "<td class=\"subtitle_cell\"<span class=\"subtitle_text\">Uyg</span></td>";
            str += "<td class=\"subtitle_cell\"<span class=\"subtitle_text\">Saat</span></td>";
            str += "<td class=\"subtitle_cell\"<span class=\"subtitle_text\">Kredi</span></td>";
            str += "<td class=\"subtitle_cell\"<span class=\"subtitle_text\">AKTS</span></td>";
            str += "</tr>"; // Row 1 end


            // Distinct class indexes that have at least one assigned, non-shared tablet of o;
            // GroupBy with a result selector returning only the key acts as a distinct.
            IEnumerable<int> siniflar_index =
                Tablo.Tabletler.Where(x => x.Atandi && (x.OgrelmIndex == o.Index) && x.OrtakIndex < 0)
                .GroupBy(x => x.SinifIndex, x => x.SinifIndex, (key, val) => key);

            // Splits those classes by the Ikinci_ogretim flag; both queries are lazy and are
            // evaluated again each time they are enumerated.
            IEnumerable<sinif_t> b_siniflar = Tablo.Siniflar.Where(y => siniflar_index.Any(z => z == y.Index && y.Ikinci_ogretim == false));
            IEnumerable<sinif_t> i_siniflar = Tablo.Siniflar.Where(y => siniflar_index.Any(z => z == y.Index && y.Ikinci_ogretim == true));

            // One group per OrtakIndex; inside it, tablets are made distinct with
            // TabletEqualityComparer, so tablets that the comparer treats as equal collapse to one
            // entry. This query is enumerated once per section below.
            var ortak_derslerin_grubu =
                 Tablo.Tabletler.Where(x => x.Atandi && (x.OgrelmIndex == o.Index) && (x.OrtakIndex >= 0))
                .GroupBy(x => x.OrtakIndex, x => x, (OrtakIndex, Tabletler) => new { OrtakIndex, Tabletler = Tabletler.Distinct(new TabletEqualityComparer()) });

            int satir_sayisi = 0;

            int toplam_b_teo = 0, toplam_b_uyg = 0, toplam_b_saat = 0, toplam_b_akts = 0;
            int toplam_i_teo = 0, toplam_i_uyg = 0, toplam_i_saat = 0, toplam_i_akts = 0;

            double toplam_b_kredi = 0.0;
            double toplam_i_kredi = 0.0;

            #region Birinci Öğretim
            str += "<tr>"; // Row 1 Start
            str += "<td class=\"data_centered_cell\" colspan=\"7\"><span class=\"data_text\"><b>BİRİNCİ ÖĞRETİM</b></span></td>";
            str += "</tr>"; // Row 1 End

            // Classes are listed alphabetically by Adi, independent of the class naming style used
            // in the cell.
            foreach (sinif_t s in b_siniflar.OrderBy(x => x.Adi))
            {
                IEnumerable<int> dersler_index =
                    Tablo.Tabletler.Where(x => x.Atandi && (x.OgrelmIndex == o.Index) && x.SinifIndex == s.Index && x.OrtakIndex < 0)
                    .GroupBy(x => x.DersIndex, x => x.DersIndex, (key, val) => key);

                // Only non-shared courses of this class are listed here; shared ones are handled
                // in the loop below.
                IEnumerable<ders_t> dersler = Tablo.Dersler.Where(y => dersler_index.Any(z => z == y.Index));

                str += "<tr>"; // Row 2 Start
                // The class cell spans as many rows as the class has distinct courses; the first
                // course row shares this tr, and the rows after it rely on this rowspan cell for
                // their first column.
                str += String.Format("<td class=\"data_cell\" rowspan=\"{0}\"><span class=\"data_text\">{1}</span></td>", dersler.Count(), ClassName(s));

                foreach (ders_t d in dersler.OrderBy(x => x.Kodu))
                {
                    str += String.Format("<td class=\"data_cell\"><span class=\"data_text\">{0}</span></td>", CourseName(d));
                    str += String.Format("<td class=\"data_centered_cell\"><span class=\"data_text\">{0}</span></td>", d.Teo);
                    str += String.Format("<td class=\"data_centered_cell\"><span class=\"data_text\">{0}</span></td>", d.Uyg);
                    str += String.Format("<td class=\"data_centered_cell\"><span class=\"data_text\">{0}</span></td>", d.Saat);
                    str += String.Format("<td class=\"data_centered_cell\"><span class=\"data_text\">{0}</span></td>", d.Kredi);
                    str += String.Format("<td class=\"data_centered_cell\"><span class=\"data_text\">{0}</span></td>", d.Akts);
                    str += "</tr>"; // Row 2 End

                    toplam_b_teo += d.Teo;
                    toplam_b_uyg += d.Uyg;
                    toplam_b_saat += d.Saat;
                    toplam_b_kredi += d.Kredi;
                    toplam_b_akts += d.Akts;

                    satir_sayisi++;
                }
            }

            // Shared groups are checked in this section and again in the second one; the rules
            // below put a group in exactly one of them.
            foreach (var ddl in ortak_derslerin_grubu)
            {
                string sinif_adi = String.Empty;

                bool ogr = false;
                int teo = 0, uyg = 0, saat = 0, akts = 0;
                float kredi = 0.0f;

                // Counts how many tablets in the group belong to classes of each kind, which
                // decides the section where the shared row is printed.
                int birinci_sinif = 0;
                int ikinci_sinif = 0;

                foreach (tablet_t t in ddl.Tabletler)
                {
                    var s = Tablo.Sinif(t.SinifIndex);

                    if (s != null)
                    {
                        if (s.Ikinci_ogretim)
                        {
                            ikinci_sinif++;
                        }
                        else
                        {
                            birinci_sinif++;
                        }
                    }
                }

                // A shared group enters this section only if it has a class with Ikinci_ogretim
                // false. When it also has a class with the flag true, the earliest start hour
                // decides: before 17:00 it stays here with a "(17:00 öncesi)" note on each class,
                // otherwise it is left for the second section.
                if (birinci_sinif != 0)
                {
                    if (ikinci_sinif > 0) // iki öğretim
                    {
                        // DateTime.MaxValue seeds the minimum; if no hour lookup succeeds it stays
                        // at MaxValue, whose Hour is 23, so the group counts as starting at 17:00
                        // or later.
                        DateTime min_date_time = DateTime.MaxValue;
                        foreach (tablet_t t in ddl.Tabletler)
                        {
                            var k = Tablo.Saat(t.SaatIndex);
                            if (k != null && min_date_time > k.Basla)
                                min_date_time = k.Basla;
                        }
                        // Example: an earliest Basla of 16:30 has Hour 16, so the row is printed
                        // here; 17:00 has Hour 17 and the group is skipped in this section.
                        if (min_date_time.Hour >= 17)
                            continue;
                        else
                            sinif_adi = "(17:00 öncesi)";
                    }

                    string sinif_adlari = String.Empty;
                    string ders_kunye = String.Empty;

                    foreach (tablet_t t in ddl.Tabletler)
                    {
                        var s = Tablo.Sinif(t.SinifIndex);

                        if (s != null)
                        {
                            var d = Tablo.Ders(t.DersIndex);
                            if (d != null)
                            {
                                // sinif_adi is empty unless the group mixes both kinds of class,
                                // so a plain shared group lists class names without a note, one
                                // per line.
                                sinif_adlari += s.Adi + " " + sinif_adi + "<br/>" + Environment.NewLine;
                                ders_kunye += d.Kodu + " " + d.Adi + "<br/>" + Environment.NewLine;
                                // Maxima instead of sums: the merged row counts the shared course
                                // once, taking the largest value among its courses. Example:
                                // courses with Saat 3 and 4 give 4.
                                teo = Math.Max(teo, d.Teo);
                                uyg = Math.Max(uyg, d.Uyg);
                                saat = Math.Max(saat, d.Saat);
                                kredi = Math.Max(kredi, (float)d.Kredi);
                                akts = Math.Max(akts, d.Akts);
                                ogr = true;
                            }
                        }
                    }

                    // ogr stays false when no tablet had both a class and a course, and then
                    // neither a row nor totals are added.
                    if (ogr)
                    {
                        str += "<tr>"; // Row 2 Start
                        str += String.Format("<td class=\"data_cell\"><span class=\"data_text\">{0}</span></td>", sinif_adlari);
                        str += String.Format("<td class=\"data_cell\"><span class=\"data_text\">{0}</span></td>", ders_kunye);
                        str += String.Format("<td class=\"data_centered_cell\"><span class=\"data_text\">{0}</span></td>", teo);
                        str += String.Format("<td class=\"data_centered_cell\"><span class=\"data_text\">{0}</span></td>", uyg);
                        str += String.Format("<td class=\"data_centered_cell\"><span class=\"data_text\">{0}</span></td>", saat);
                        str += String.Format("<td class=\"data_centered_cell\"><span class=\"data_text\">{0}</span></td>", kredi);
                        str += String.Format("<td class=\"data_centered_cell\"><span class=\"data_text\">{0}</span></td>", akts);
                        str += "</tr>"; // Row 2 End
                        satir_sayisi++;

                        toplam_b_teo += teo;
                        toplam_b_uyg += uyg;
                        toplam_b_saat += saat;
                        toplam_b_kredi += kredi;
                        toplam_b_akts += akts;
                    }
                }

            }

            // satir_sayisi counts course rows and shared rows in this section; zero replaces the
            // totals row with a placeholder.
            if (satir_sayisi > 0)
            {
                str += "<tr>"; // Row 3 Start
                str += "<td class=\"data_cell\" colspan=\"2\"><span class=\"data_bold_text\">Toplam</span></td>";
                str += String.Format("<td class=\"data_centered_cell\"><span class=\"data_bold_text\">{0}</span></td>", toplam_b_teo);
                str += String.Format("<td class=\"data_centered_cell\"><span class=\"data_bold_text\">{0}</span></td>", toplam_b_uyg);
                str += String.Format("<td class=\"data_centered_cell\"><span class=\"data_bold_text\">{0}</span></td>", toplam_b_saat);
                str += String.Format("<td class=\"data_centered_cell\"><span class=\"data_bold_text\">{0}</span></td>", toplam_b_kredi);
                str += String.Format("<td class=\"data_centered_cell\"><span class=\"data_bold_text\">{0}</span></td>", toplam_b_akts);
                str += "</tr>"; // Row 3 end
            }
            else
            {
                str += "<tr>"; // Row 2 Start
                str += "<td class=\"data_centered_cell\" colspan=\"7\"><span class=\"data_text\">-- Atanmış Ders Yok --</span></td>";
                str += "</tr>"; // Row 2 End
            }
            #endregion


            #region İkinci Öğretim
            // Reset so the second section decides its own totals row or placeholder.
            satir_sayisi = 0;

            str += "<tr>"; // Row 3 Start
            str += "<td class=\"data_centered_cell\" colspan=\"7\"><span class=\"data_text\"><b>İKİNCİ ÖĞRETİM</b></span></td>";
            str += "</tr>"; // Row 3 End

            foreach (sinif_t s in i_siniflar.OrderBy(x => x.Adi))
            {
                IEnumerable<int> dersler_index =
                    Tablo.Tabletler.Where(x => x.Atandi && (x.OgrelmIndex == o.Index) && x.SinifIndex == s.Index && x.OrtakIndex < 0)
                    .GroupBy(x => x.DersIndex, x => x.DersIndex, (key, val) => key);

                IEnumerable<ders_t> dersler = Tablo.Dersler.Where(y => dersler_index.Any(z => z == y.Index));

                str += "<tr>"; // Row 3 Start
                str += String.Format("<td class=\"data_cell\" rowspan=\"{0}\"><span class=\"data_text\">{1}</span></td>", dersler.Count(), ClassName(s));

                foreach (ders_t d in dersler.OrderBy(x => x.Kodu))
                {
                    str += String.Format("<td class=\"data_cell\"><span class=\"data_text\">{0}</span></td>", CourseName(d));
                    str += String.Format("<td class=\"data_centered_cell\"><span class=\"data_text\">{0}</span></td>", d.Teo);
                    str += String.Format("<td class=\"data_centered_cell\"><span class=\"data_text\">{0}</span></td>", d.Uyg);
                    str += String.Format("<td class=\"data_centered_cell\"><span class=\"data_text\">{0}</span></td>", d.Saat);
                    str += String.Format("<td class=\"data_centered_cell\"><span class=\"data_text\">{0}</span></td>", d.Kredi);
                    str += String.Format("<td class=\"data_centered_cell\"><span class=\"data_text\">{0}</span></td>", d.Akts);
                    str += "</tr>"; // Row 3 End

                    toplam_i_teo += d.Teo;
                    toplam_i_uyg += d.Uyg;
                    toplam_i_saat += d.Saat;
                    toplam_i_kredi += d.Kredi;
                    toplam_i_akts += d.Akts;
                    satir_sayisi++;
                }
            }

            // Same shared groups as in the first section, evaluated again from the lazy query.
            foreach (var ddl in ortak_derslerin_grubu)
            {
                string sinif_adi = String.Empty;

                bool ogr = false;
                int teo = 0, uyg = 0, saat = 0, akts = 0;
                float kredi = 0.0f;

                int birinci_sinif = 0;
                int ikinci_sinif = 0;

                foreach (tablet_t t in ddl.Tabletler)
                {
                    var s = Tablo.Sinif(t.SinifIndex);

                    if (s != null)
                    {
                        if (s.Ikinci_ogretim)
                        {
                            ikinci_sinif++;
                        }
                        else
                        {
                            birinci_sinif++;
                        }
                    }
                }

                // Mirror of the first-section rule: groups with only second-kind classes always
                // appear here, and mixed groups appear here only when their earliest hour is 17:00
                // or later, with a "(17:00 sonrası)" note. A group with no resolvable class
                // appears in neither section.
                if (ikinci_sinif != 0)
                {
                    if (birinci_sinif > 0) // iki öğretim
                    {
                        DateTime min_date_time = DateTime.MaxValue;
                        foreach (tablet_t t in ddl.Tabletler)
                        {
                            var k = Tablo.Saat(t.SaatIndex);
                            if (k != null && min_date_time > k.Basla)
                                min_date_time = k.Basla;
                        }
                        // Example: an earliest Basla of 18:00 has Hour 18, so the mixed group is
                        // printed here; 16:30 sends it back to the first section.
                        if (min_date_time.Hour < 17)
                            continue;
                        else
                            sinif_adi = "(17:00 sonrası)";
                    }

                    string sinif_adlari = String.Empty;
                    string ders_kunye = String.Empty;

                    foreach (tablet_t t in ddl.Tabletler)
                    {
                        var s = Tablo.Sinif(t.SinifIndex);

                        if (s != null)
                        {
                            var d = Tablo.Ders(t.DersIndex);
                            if (d != null)
                            {
                                sinif_adlari += s.Adi + " " + sinif_adi + "<br/>" + Environment.NewLine;
                                ders_kunye += d.Kodu + " " + d.Adi + "<br/>" + Environment.NewLine;
                                teo = Math.Max(teo, d.Teo);
                                uyg = Math.Max(uyg, d.Uyg);
                                saat = Math.Max(saat, d.Saat);
                                kredi = Math.Max(kredi, (float)d.Kredi);
                                akts = Math.Max(akts, d.Akts);
                                ogr = true;
                            }
                        }
                    }

                    if (ogr)
                    {
                        str += "<tr>"; // Row 3 Start
                        str += String.Format("<td class=\"data_cell\"><span class=\"data_text\">{0}</span></td>", sinif_adlari);
                        str += String.Format("<td class=\"data_cell\"><span class=\"data_text\">{0}</span></td>", ders_kunye);
                        str += String.Format("<td class=\"data_centered_cell\"><span class=\"data_text\">{0}</span></td>", teo);
                        str += String.Format("<td class=\"data_centered_cell\"><span class=\"data_text\">{0}</span></td>", uyg);
                        str += String.Format("<td class=\"data_centered_cell\"><span class=\"data_text\">{0}</span></td>", saat);
                        str += String.Format("<td class=\"data_centered_cell\"><span class=\"data_text\">{0}</span></td>", kredi);
                        str += String.Format("<td class=\"data_centered_cell\"><span class=\"data_text\">{0}</span></td>", akts);
                        str += "</tr>"; // Row 3 End
                        satir_sayisi++;

                        toplam_i_teo += teo;
                        toplam_i_uyg += uyg;
                        toplam_i_saat += saat;
                        toplam_i_kredi += kredi;
                        toplam_i_akts += akts;
                    }
                }

            }

            // Same rule as the first section: a totals row when any row was printed, a placeholder
            // otherwise.
            if (satir_sayisi > 0)
            {
                str += "<tr>"; // Row 4 Start
                str += "<td class=\"data_cell\" colspan=\"2\"><span class=\"data_bold_text\">Toplam</span></td>";
                str += String.Format("<td class=\"data_centered_cell\"><span class=\"data_bold_text\">{0}</span></td>", toplam_i_teo);
                str += String.Format("<td class=\"data_centered_cell\"><span class=\"data_bold_text\">{0}</span></td>", toplam_i_uyg);
                str += String.Format("<td class=\"data_centered_cell\"><span class=\"data_bold_text\">{0}</span></td>", toplam_i_saat);
                str += String.Format("<td class=\"data_centered_cell\"><span class=\"data_bold_text\">{0}</span></td>", toplam_i_kredi);
                str += String.Format("<td class=\"data_centered_cell\"><span class=\"data_bold_text\">{0}</span></td>", toplam_i_akts);
                str += "</tr>"; // Row 4 end
            }
            else
            {
                str += "<tr>"; // Row 3 Start
                str += "<td class=\"data_centered_cell\" colspan=\"7\"><span class=\"data_text\">-- Atanmış Ders Yok --</span></td>";
                str += "</tr>"; // Row 3 End
            }
            #endregion

            #region Genel Toplam
            // Grand totals add the two sections' sums column by column.
            str += "<tr>"; // Row 5 Start
            str += "<td class=\"data_cell\" colspan=\"2\"><span class=\"data_bold_text\">GENEL TOPLAM</span></td>";
            str += String.Format("<td class=\"data_centered_cell\"><span class=\"data_bold_text\">{0}</span></td>", (toplam_b_teo + toplam_i_teo));
            str += String.Format("<td class=\"data_centered_cell\"><span class=\"data_bold_text\">{0}</span></td>", (toplam_b_uyg + toplam_i_uyg));
            str += String.Format("<td class=\"data_centered_cell\"><span class=\"data_bold_text\">{0}</span></td>", (toplam_b_saat + toplam_i_saat));
            str += String.Format("<td class=\"data_centered_cell\"><span class=\"data_bold_text\">{0}</span></td>", (toplam_b_kredi + toplam_i_kredi));
            str += String.Format("<td class=\"data_centered_cell\"><span class=\"data_bold_text\">{0}</span></td>", (toplam_b_akts + toplam_i_akts));
            str += "</tr>"; // Row 5 End
            #endregion

            str += "</table>";

            return str;
        }
        #endregion

        #region Gözetmenlik Yükü

        /// <summary>
        /// Exam list for lecturer o: one row per assigned tablet of o, ordered by day, hour and
        /// class, with date, time, class, course, Mevcut, rooms and supervisors, then a final row
        /// summing Mevcut. With ShowObservers on, reserves come first after a "Y: " label and a
        /// slash, then the supervisors of the room records matching the tablet's day, hour and
        /// rooms.
        /// </summary>
        public static string Sinav_OgrElm_SinavYuku(ogrelm_t o)
        {
            string str = String.Empty;

            List<int> yedek_liste = new List<int>();
            // The ordering by day, hour and class sets both the row order and the running numbers.
            var tabletler = Tablo.Tabletler.Where(t => t.Atandi && (t.OgrelmIndex == o.Index)).OrderBy(t => t.GunIndex).ThenBy(t => t.SaatIndex).ThenBy(t => t.SinifIndex);

            str += "<table class=\"table\">";

            str += "<tr><th class=\"title_cell\" colspan=\"8\"><span class=\"title_text\">";
            str += TextToHTML(Tablo.Tabloadi);
            str += "</span></th></tr>";

            str += "<tr>";
            str += "<tr><th class=\"title_cell\" colspan=\"8\"><span class=\"title_text\">";
            str = str + o.UnvanAdSoyad + " (" + o.Rumuz + ")";
            str += "</span></th></tr>";

            str += "<tr>"; // Row 1 Start
            str += "<td class=\"subtitle_cell\"><span class=\"title_text\">Sıra</span></td>";
            str += "<td class=\"subtitle_cell\"><span class=\"title_text\">Tarih</span></td>";
            str += "<td class=\"subtitle_cell\"><span class=\"title_text\">Saat</span></td>";
            str += "<td class=\"subtitle_cell\"><span class=\"title_text\">Sınıf</span></td>";
            str += "<td class=\"subtitle_cell\"><span class=\"title_text\">Ders</span></td>";
            str += "<td class=\"subtitle_cell\"><span class=\"title_text\">Mevcut</span></td>";
            str += "<td class=\"subtitle_cell\"><span class=\"title_text\">Derslikler</span></td>";
            str += "<td class=\"subtitle_cell\"><span class=\"title_text\">Gözetmenler</span></td>";
            str += "</tr>"; //Row 1 end

            // The lazy query is enumerated here by Count and again by the loop below.
            if (tabletler.Count() == 0)
            {
                str += "<tr>"; // Row 2 Start
                str += "<td class=\"data_cell\" colspan=\"8\"><span class=\"data_text\">-- Hiç Sınav Yok --</span></td>";
                str += "</tr>"; // Row 2 end
            }

            int sira = 0;
            int toplam_mevcut = 0;

            foreach (tablet_t t in tabletler)
            {
                // Every tablet gets a number, since no row is skipped.
                sira++;
                toplam_mevcut += t.Mevcut;

                string str1 = CourseName(Tablo.Ders(t.DersIndex));
                string str2 = ClassName(Tablo.Sinif(t.SinifIndex));

                str += "<tr>"; // Row 3 Start
                str += String.Format("<td class=\"data_cell\"><span class=\"data_text\"><b>{0}</b></span></td>", sira);
                // Tablo.Gun and Tablo.Saat results are dereferenced directly, so each tablet's day
                // and hour indexes must resolve.
                str += String.Format("<td class=\"data_cell\"><span class=\"data_text\">{0} {1}</span></td>", Tablo.Gun(t.GunIndex).TarihText(), Tablo.Gun(t.GunIndex).Adi);
                str += String.Format("<td class=\"data_cell\"><span class=\"data_text\">{0}</span></td>", Tablo.Saat(t.SaatIndex).Saat_TekSatir());
                str += String.Format("<td class=\"data_cell\"><span class=\"data_text\">{0}</span></td>", str2);
                str += String.Format("<td class=\"data_cell\"><span class=\"data_text\">{0}</span></td>", str1);
                str += String.Format("<td class=\"data_cell\"><span class=\"data_text\">{0}</span></td>", t.Mevcut);

                str += "<td class=\"data_cell\"><span class=\"data_text\">";
                foreach (int dersligi_index in t.DersliklerIndex)
                {
                    string derslik = ClassroomName(Tablo.Derslik(dersligi_index));
                    str = str + derslik + " ";
                }
                str += "</span></td>";

                str += "<td class=\"data_cell\"><span class=\"data_text\">";
                //Derslik de bulunan gözetmenler buraya yazılıyor
                if (Report.ShowObservers)
                {
                    // Reserves are printed only when there are any, so an exam without reserves
                    // shows just its room supervisors.
                    if (t.YedekGozetmenlerIndex.Count > 0)
                    {
                        str += "Y: ";
                        foreach (int g in t.YedekGozetmenlerIndex)
                        {
                            str = str + ObserverName(Tablo.OgrElm(g)) + " ";
                        }
                        str += "/ ";
                    }
                    foreach (int dersligi_index in t.DersliklerIndex)
                    {
                        // Supervisors come from a scan of all room records for this room, day and
                        // hour rather than from TabletDersligi, so every matching record is
                        // printed.
                        IEnumerable<tderslik_t> dersler_derslikleri_list = Tablo.TabletDerslikleri.Where(td => (td.DerslikIndex == dersligi_index) && (td.GunIndex == t.GunIndex) && (td.SaatIndex == t.SaatIndex));
                        if (dersler_derslikleri_list.Any())
                        {
                            foreach (tderslik_t td in dersler_derslikleri_list)
                            {
                                foreach (int g in td.GozetmenlerIndex)
                                {
                                    // Each supervisor index is added to yedek_liste once, however
                                    // many rows it appears in.
                                    if (yedek_liste.Contains(g) == false)
                                    {
                                        yedek_liste.Add(g);
                                    }

                                    str = str + ObserverName(Tablo.OgrElm(g)) + " ";
                                }
                            }
                        }
                    }
                }
                else
                {
                    str += "&nbsp;";
                }
                str += "</span></td>";

                str += "</tr>"; // Row 3 end
            }

            str += "<tr>"; // Row 4 Start
            str += "<td class=\"data_cell\" colspan=\"5\"><span class=\"data_text\">TOPLAMLAR</span></td>";
            str += String.Format("<td class=\"data_cell\"><span class=\"data_text\">{0}</span></td>", toplam_mevcut);
            str += "<td class=\"data_cell\" colspan=\"2\">&nbsp;</td>";
            str += "</tr>"; // Row 4 end

            str += "</table>";

            return str;
        }

        /// <summary>
        /// Supervision summary with one row per lecturer: supervision count, reserve count,
        /// supervisors used in their own exams, and three percentages. A first pass collects each
        /// lecturer's non-zero total of supervisions plus reserves to find the most frequent total
        /// (the mode); a second pass prints the rows in OgrElmlarSirali order. A legend follows the
        /// table.
        /// </summary>
        public static string Sinav_OgrElm_Tumu_GozetmenlikYukleri()
        {
            string str = "";
            str += "<table class=\"table\">";

            str += "<tr>"; // Row 1 start
            str += "<th class=\"title_cell\" colspan=\"7\">";
            str = str + "<span class=\"title_text\">" + TextToHTML(Tablo.Tabloadi) + "</span>";
            str += "</th>";
            str += "</tr>"; //Row 1 end

            str += "<tr>"; // Row 2 start
            str += "<td class=\"subtitle_cell\" colspan=\"7\">";
            str += "<span class=\"subtitle_text\"> Gözetmenlik Yükleri</span>";
            str += "</td>";
            str += "</tr>"; // Row 2 end

            str += "<tr>"; // Row 3 start
            str += "<td class=\"column_header_cell\"><span class=\"column_header_text\"> Öğretim Elemanı</span></td>";
            str += "<td class=\"column_header_cell\"><span class=\"column_header_text\"> Gözetmen</span></td>";
            str += "<td class=\"column_header_cell\"><span class=\"column_header_text\"> Yedek</span></td>";
            str += "<td class=\"column_header_cell\"><span class=\"column_header_text\"> Kullandığı</span></td>";
            str += "<td class=\"column_header_cell\"><span class=\"column_header_text\"> Oran Toplam</span></td>";
            str += "<td class=\"column_header_cell\"><span class=\"column_header_text\"> Oran Kullan</span></td>";
            str += "<td class=\"column_header_cell\"><span class=\"column_header_text\"> Oran Mod</span></td>";
            str += "</tr>\n"; // Row 3 end

            // Holds one total per lecturer with at least one duty; its mode is the reference for
            // the last column.
            List<int> toplam_gozetim_listesi = new List<int>();

            // The first pass uses OgrElmlar; the printing pass below uses OgrElmlarSirali, and
            // both cover the lecturers they list.
            foreach (ogrelm_t o in Tablo.OgrElmlar)
            {
                int g_count = 0;

                foreach (tderslik_t td in Tablo.TabletDerslikleri)
                {
                    // Every occurrence counts, so a lecturer listed twice in one room record
                    // counts twice.
                    g_count += td.GozetmenlerIndex.Count(g => (g == o.Index));
                }

                int y_count = 0;
                // Reserves count only on assigned tablets (Atandi), while supervisions are counted
                // over all room records.
                foreach (tablet_t t in Tablo.Tabletler.Where(x => x.Atandi == true))
                {
                    y_count += t.YedekGozetmenlerIndex.Count(g => (g == o.Index));
                }

                // Lecturers with no duty are left out, so zero never becomes the mode.
                if ((g_count + y_count) > 0)
                {
                    toplam_gozetim_listesi.Add(g_count + y_count);
                }
            }

            int mod_toplam_gozetim_sayisi = 0;

            if (toplam_gozetim_listesi.Count > 0)
            {
                // Frequency table indexed by total, sized to the largest total plus one so that
                // the largest total is a valid index.
                int[] f = new int[toplam_gozetim_listesi.Max() + 1];

                for (int i = 0; i < f.Length; i++)
                {
                    f[i] = 0;
                }

                foreach (int g in toplam_gozetim_listesi)
                {
                    // Each total is a valid index because no total exceeds the maximum used to
                    // size the array.
                    f[g]++;
                }

                // The search starts with f[0] as the best frequency and 0 as the mode; zero totals
                // were excluded, so f[0] is 0 and any positive frequency replaces it. The strict
                // comparison keeps the smaller total on ties. Example: totals 2, 3, 3, 5 give f =
                // [0,0,1,2,0,1] and a mode of 3.
                int maks_gozetim_sayisi = f[0];

                mod_toplam_gozetim_sayisi = 0;

                for (int i = 1; i < f.Length; i++)
                {
                    if (f[i] > maks_gozetim_sayisi)
                    {
                        maks_gozetim_sayisi = f[i];
                        mod_toplam_gozetim_sayisi = i;
                    }
                }
            }

            // Each lecturer gets a row, including those with no duty, whose counts print as zero.
            foreach (ogrelm_t o in Tablo.OgrElmlarSirali)
            {
                int g_count = 0;
                int y_count = 0;
                int k_count = 0;
                int a_count = 0;

                str += "<tr>"; // Row 4 start

                str += String.Format("<td class=\"data_cell\"><span class=\"data_text\">{0}</span></td>", LecturerName(o));
                foreach (tderslik_t td in Tablo.TabletDerslikleri)
                {
                    // a_count adds all supervisor slots over all room records and is the same for
                    // every lecturer; it is the denominator of the first ratio.
                    a_count += td.GozetmenlerIndex.Count();
                    g_count += td.GozetmenlerIndex.Count(g => (g == o.Index));
                }

                // Reserves are counted the same way as in the first pass, so the totals here match
                // the ones used for the mode.
                foreach (tablet_t t in Tablo.Tabletler.Where(x => x.Atandi == true))
                {
                    y_count += t.YedekGozetmenlerIndex.Count(g => (g == o.Index));
                }

                // öğretim elemanının atanmış sınavları
                foreach (tablet_t t in Tablo.Tabletler.Where(t => (t.OgrelmIndex == o.Index) && (t.Atandi == true)))
                {
                    // dersin derslikleri
                    foreach (int dersligi_index in t.DersliklerIndex)
                    {
                        // dersin dersliklerinde gözetmen olarak bulunan
                        foreach (tderslik_t td in Tablo.TabletDerslikleri.Where(td => (td.DerslikIndex == dersligi_index) && (td.GunIndex == t.GunIndex) && (td.SaatIndex == t.SaatIndex)))
                        {
                            // Adds all supervisors of the room records at the day, hour and rooms
                            // of o's own assigned exams, giving the number of supervisors o's
                            // exams used.
                            k_count += td.GozetmenlerIndex.Count;
                        }
                    }
                }

                str += "<td class=\"data_centered_cell\">";
                str += "<span class=\"data_text\">";
                str += String.Format("{0}", g_count);
                str += "</span>";
                str += "</td>";

                str += "<td class=\"data_centered_cell\">";
                str += "<span class=\"data_text\">";
                str += String.Format("{0}", y_count);
                str += "</span>";
                str += "</td>";

                str += "<td class=\"data_centered_cell\">";
                str += "<span class=\"data_text\">";
                str += String.Format("{0}", k_count);
                str += "</span>";
                str += "</td>";

                str += "<td class=\"data_centered_cell\">";
                str += "<span class=\"data_text\">";
                if (a_count > 0)
                {
                    // Share of all supervision slots taken by o. Example: 6 of 120 slots gives
                    // %5.0; the format places the percent sign before the number.
                    double f = (100.0 * g_count / (a_count));
                    str += String.Format(" %{0:0.0}", f);
                }

                else
                {
                    str += "--";
                }

                str += "</span>";
                str += "</td>";

                str += "<td class=\"data_centered_cell\">";
                str += "<span class=\"data_text\">";
                if (k_count > 0)
                {
                    // Ratio of o's supervisions to the supervisors o's own exams used. Example: 4
                    // done against 8 used gives %50.0; a lecturer without own exams gets "--".
                    double f = (100.0 * g_count / (k_count));
                    str += String.Format(" %{0:0.0}", f);
                }

                else
                {
                    str += "--";
                }
                str += "</span>";
                str += "</td>";

                str += "<td class=\"data_centered_cell\">";
                str += "<span class=\"data_text\">";
                if (mod_toplam_gozetim_sayisi > 0)
                {
                    // Ratio of o's total duties, reserves included, to the mode. Example: a total
                    // of 6 against a mode of 3 gives %200.0; when no lecturer had any duty the
                    // mode stays 0 and "--" is shown.
                    double f = (100.0 * (g_count + y_count) / mod_toplam_gozetim_sayisi);
                    str += String.Format(" %{0:0.0}", f);
                }

                else
                {
                    str += "--";
                }

                str += "</span>";
                str += "</td>";

                str += "</tr>"; // Row 4 end

            }

            // The legend lines follow the table as plain text, one per column, with br tags
            // between them.
            str += "</table>";
            str += "<b>Gözetmen</b>: Bir öğretim elemanının yaptığı toplam gözetmenlik sayısıdır.<br/>";
            str += "<b>Yedek</b>: Bir öğretim elemanının yedek olarak yazıldığı gözetmenlik sayısıdır.<br/>";
            str += "<b>Kullandığı</b>: Bir öğretim elemanının kendi sınavlarında kullandığı gözetmen sayısıdır.<br/>";
            str += "<b>Oran Toplam</b>: Bir öğretim elemanının yaptığı gözetmenlik sayısının, toplam gözetmen sayısına oranıdır.<br/>";
            str += "<b>Oran Kullan.</b>: Bir öğretim elemanının yaptığı gözetmenlik sayısının, kendi sınavlarında kullandığı gözetmen sayısına oranıdır.<br/>";
            str += "<b>Oran Mod</b>: Bir öğretim elemanının yaptığı gözetmenlik sayısının, sıfır hariç tüm gözetmenliklerin moduna oranıdır.<br/>";
            str += "<i>Not:Parantez içindeki değer yedek gözetmenlik sayısını göstermektedir. Yedek gözetmenlikler toplama dahil değildir.</i><br/>";
            return str;
        }
        #endregion

        #region Ders Atamalari
        /// <summary>
        /// One nine-column table for all lecturers in OgrElmlarSirali: a lecturer cell spanning
        /// that lecturer's rows, one group cell for each Ikinci_ogretim value spanning that group's
        /// rows, a class cell spanning its distinct courses, then course name and Teo, Uyg, Saat,
        /// Kredi and AKTS. Lecturers with nothing assigned get one placeholder row.
        /// </summary>
        public static string OgrElm_Toplu_Ders_Atamalari()
        {
            string str = "";

            str += "<table class=\"table\">"; // Main Table Start

            str += "<tr>"; // Row 1 Start
            str += "<th class=\"title_cell\" colspan=\"9\">";
            str = str + "<span class=\"title_text\">" + TextToHTML(Tablo.Tabloadi) + "</span>";
            str += "</th>";
            str += "</tr>"; // Row 1 End

            str += "<tr>"; // Row 2 Start
            str += "<td class=\"subtitle_cell\" colspan=\"9\">";
            str += "<span class=\"subtitle_text\">Öğretim Elemanı Ders Atamaları</span>";
            str += "</td>";
            str += "</tr>"; // Row 2 End

            str += "<tr>"; // Row 3 Start
            str += "<td class=\"subtitle_cell\"<span class=\"subtitle_text\">Öğretim Elemanı</span></td>";
            str += "<td class=\"subtitle_cell\"<span class=\"subtitle_text\">Öğretim</span></td>";
            str += "<td class=\"subtitle_cell\"<span class=\"subtitle_text\">Sınıf Adı</span></td>";
            str += "<td class=\"subtitle_cell\"<span class=\"subtitle_text\">Ders Adı</span></td>";
            str += "<td class=\"subtitle_cell\"<span class=\"subtitle_text\">Teo</span></td>";
            str += "<td class=\"subtitle_cell\"<span class=\"subtitle_text\">Uyg</span></td>"; ;
            str += "<td class=\"subtitle_cell\"<span class=\"subtitle_text\">Saat</span></td>"; ;
            str += "<td class=\"subtitle_cell\"<span class=\"subtitle_text\">Kredi</span></td>"; ;
            str += "<td class=\"subtitle_cell\"<span class=\"subtitle_text\">AKTS</span></td>"; ;
            str += "</tr>"; // Row 3 End

            #region Öğretim Elemaları ve onların dersleri
            // The tr opened here is shared by the lecturer cell, the first group cell, the first
            // class cell and the first course.
            foreach (ogrelm_t o in Tablo.OgrElmlarSirali)
            {
                str += "<tr>"; // Row 4 Start
                IEnumerable<int> siniflar_index = Tablo.Tabletler.Where(x => x.Atandi && (x.OgrelmIndex == o.Index))
                    .GroupBy(x => x.SinifIndex, x => x.SinifIndex, (key, val) => key);

                IEnumerable<sinif_t> b_siniflar = Tablo.Siniflar.Where(y => siniflar_index.Any(z => z == y.Index && y.Ikinci_ogretim == false));
                IEnumerable<sinif_t> i_siniflar = Tablo.Siniflar.Where(y => siniflar_index.Any(z => z == y.Index && y.Ikinci_ogretim == true));

                // Number of distinct course-and-class pairs of o's assigned tablets, used as the
                // lecturer cell's rowspan.
                int ders_sayisi = Tablo.Tabletler.Where(x => x.Atandi && (x.OgrelmIndex == o.Index))
                    .GroupBy(c => new { c.DersIndex, c.SinifIndex }).Select(gcs => gcs).Count();

                if (ders_sayisi == 0)
                    ders_sayisi = 1;

                // The rowspan is forced to at least 1 just above, so a lecturer without courses
                // still gets a valid span over the placeholder row.
                str += String.Format("<td class=\"data_cell\" rowspan=\"{0}\"><span class=\"data_text\">{1}</span></td>",
                                     ders_sayisi, LecturerName(o));

                bool atanan_ders_yok = true;

                // Count enumerates the lazy query; it is enumerated again by the loops below.
                if (b_siniflar.Count() > 0)
                {
                    atanan_ders_yok = false;
                    int sinif_sayisi = 0;

                    foreach (sinif_t s in b_siniflar)
                    {
                        // The group cell's rowspan adds, per class, the assigned tablets of o that
                        // remain distinct under TabletEqualityComparer.
                        sinif_sayisi += Tablo.Tabletler.Where(x => x.Atandi && (x.OgrelmIndex == o.Index) && x.SinifIndex == s.Index).Distinct(new TabletEqualityComparer()).Count();
                    }

                    str += String.Format("<td class=\"data_centered_cell\" rowspan=\"{0}\"><span class=\"data_text\">I.Ö.</span></td>",
                                         sinif_sayisi);

                    // Classes are listed by Adi, while the rowspan loop above visits them in
                    // Siniflar order; the order does not affect the sum.
                    foreach (sinif_t s in b_siniflar.OrderBy(x => x.Adi))
                    {
                        IEnumerable<int> dersler_index =
                            Tablo.Tabletler.Where(x => x.Atandi && (x.OgrelmIndex == o.Index) && x.SinifIndex == s.Index)
                            .GroupBy(x => x.DersIndex, x => x.DersIndex, (key, val) => key);

                        IEnumerable<ders_t> dersler = Tablo.Dersler.Where(y => dersler_index.Any(z => z == y.Index));

                        str += String.Format("<td class=\"data_cell\" rowspan=\"{0}\"><span class=\"data_text\">{1}</span></td>",
                                             dersler.Count(), ClassName(s));

                        foreach (ders_t d in dersler.OrderBy(x => x.Kodu))
                        {
                            str += String.Format("<td class=\"data_cell\"><span class=\"data_text\">{0}</span></td>",
                                                 CourseName(d));

                            str += String.Format("<td class=\"data_centered_cell\"><span class=\"data_text\">{0}</span></td>",
                                                 d.Teo);

                            str += String.Format("<td class=\"data_centered_cell\"><span class=\"data_text\">{0}</span></td>",
                                                 d.Uyg);

                            str += String.Format("<td class=\"data_centered_cell\"><span class=\"data_text\">{0}</span></td>",
                                                 d.Saat);

                            str += String.Format("<td class=\"data_centered_cell\"><span class=\"data_text\">{0}</span></td>",
                                                 d.Kredi);

                            str += String.Format("<td class=\"data_centered_cell\"><span class=\"data_text\">{0}</span></td>",
                                                 d.Akts);

                            str += "</tr>"; // Row 4 end
                        }
                    }
                }

                if (i_siniflar.Count() > 0)
                {
                    atanan_ders_yok = false;
                    int sinif_sayisi = 0;

                    foreach (sinif_t s in i_siniflar)
                    {
                        sinif_sayisi += Tablo.Tabletler.Where(x => x.Atandi && (x.OgrelmIndex == o.Index) && x.SinifIndex == s.Index).Distinct(new TabletEqualityComparer()).Count();
                    }

                    str += String.Format("<td class=\"data_centered_cell\" rowspan=\"{0}\"><span class=\"data_text\">II.Ö.</span></td>",
                                         sinif_sayisi);

                    foreach (sinif_t s in i_siniflar.OrderBy(x => x.Adi))
                    {
                        IEnumerable<int> dersler_index =
                            Tablo.Tabletler.Where(x => x.Atandi && (x.OgrelmIndex == o.Index) && x.SinifIndex == s.Index)
                            .GroupBy(x => x.DersIndex, x => x.DersIndex, (key, val) => key);

                        IEnumerable<ders_t> dersler = Tablo.Dersler.Where(y => dersler_index.Any(z => z == y.Index));

                        str += String.Format("<td class=\"data_cell\" rowspan=\"{0}\"><span class=\"data_text\">{1}</span></td>",
                                             dersler.Count(), ClassName(s));

                        foreach (ders_t d in dersler.OrderBy(x => x.Kodu))
                        {
                            str += String.Format("<td class=\"data_cell\"><span class=\"data_text\">{0}</span></td>",
                                                 CourseName(d));

                            str += String.Format("<td class=\"data_centered_cell\"><span class=\"data_text\">{0}</span></td>",
                                                 d.Teo);

                            str += String.Format("<td class=\"data_centered_cell\"><span class=\"data_text\">{0}</span></td>",
                                                 d.Uyg);

                            str += String.Format("<td class=\"data_centered_cell\"><span class=\"data_text\">{0}</span></td>",
                                                 d.Saat);

                            str += String.Format("<td class=\"data_centered_cell\"><span class=\"data_text\">{0}</span></td>",
                                                 d.Kredi);

                            str += String.Format("<td class=\"data_centered_cell\"><span class=\"data_text\">{0}</span></td>",
                                                 d.Akts);

                            str += "</tr>"; // Row 4 end
                        }
                    }
                }

                // The placeholder spans the eight columns after the lecturer cell and closes the
                // row opened for the lecturer.
                if (atanan_ders_yok)
                {
                    str += "<td class=\"data_centered_cell\" colspan=\"8\"><span class=\"data_text\">-- Atanmış Ders Yok --</span></td>";
                    str += "</tr>"; // Row 4 end
                }
            }
            #endregion

            str += "</table>"; // Main Table end

            return str;
        }
        #endregion

        #region Derslik Kapı Tablosu
        /// <summary>
        /// Door sheet for classroom d: days as columns, all hours as rows, and each cell lists the
        /// tablets held in d at that slot through Derslik_Kapi_Tablosu_Hucresi. Days are split over
        /// tables by the same rule as the other grids, and every table except the last carries
        /// page-break-after.
        /// </summary>
        public static string Derslik_Kapi_Tablosu(derslik_t d)
        {
            string str = "";

            int i = 0;

            int tablo_sayisi = 1;

            if (Tablo.Gunler.Count > 7)
            {
                tablo_sayisi = Tablo.Gunler.Count / 5;
            }

            int max_sutun_sayisi = Tablo.Gunler.Count / tablo_sayisi;

            int kalan_sutun_sayisi = Tablo.Gunler.Count % tablo_sayisi;

            for (i = 0; i < tablo_sayisi; i++)
            {
                if (kalan_sutun_sayisi > 0)
                {
                    max_sutun_sayisi += kalan_sutun_sayisi;
                    kalan_sutun_sayisi = 0;
                }

                int baslangic = Math.Min(i * max_sutun_sayisi, Tablo.Gunler.Count);
                List<gun_t> gunler = Tablo.Gunler.GetRange(baslangic, Math.Min(max_sutun_sayisi, Tablo.Gunler.Count - baslangic));

                if (i < (tablo_sayisi - 1))
                {
                    str += "<table style=\"page-break-after: always\" class=\"table\">";
                }
                else
                {
                    str += "<table class=\"table\">";
                }

                str += "<tr>";
                str += String.Format("<th class=\"title_cell\" colspan=\"{0}\">", (gunler.Count + 1));
                str = str + "<span class=\"title_text\">" + TextToHTML(Tablo.Tabloadi) + "</span>";
                str += "</th>";
                str += "</tr>";

                str += "<tr>";
                str += String.Format("<td class=\"subtitle_cell\" colspan=\"{0}\">", (gunler.Count + 1));
                // An empty or null Kat drops the floor part; Bina is printed even when it is
                // empty.
                if (String.IsNullOrEmpty(d.Kat))
                {
                    str = str + "<span class=\"subtitle_text\">" + d.Bina + " " + d.Adi + " (" + d.Rumuz + ")</span>";
                }
                else
                {
                    str = str + "<span class=\"subtitle_text\">" + d.Bina + " Kat " + d.Kat + " " + d.Adi + " (" + d.Rumuz + ")</span>";
                }
                str += "</td>";
                str += "</tr>";

                str += "<tr>";

                str += "<td class=\"topleft_cell\">&nbsp;</td>";

                foreach (gun_t g in gunler)
                {
                    str = str + "<td class=\"column_header_cell\"><span class=\"column_header_text\">" + (Tablo.SinavTakvimi ? g.TarihText() + "<br/>" + g.Gun : g.Gun) + "</span></td>";
                }

                str += "</tr>\n";

                foreach (saat_t s in Tablo.Saatler)
                {
                    str += "<tr>";
                    str += String.Format("<td class=\"row_header_cell\"><span class=\"row_header_text\">{0}</span></td>",
                        TextToHTML(s.Saat_CiftSatir()));

                    foreach (gun_t g in gunler)
                    {
                        if ((s.Birinci == false) && (s.Ikinci == false))
                        {
                            str += String.Format("<td class=\"break_cell\"><span class=\"break_text\">{0}</span></td>", s.Not);
                        }

                        else
                        {
                            str += "<td class=\"data_cell\">";
                            // Every tablet at the slot is checked, assigned or not, and matched to
                            // the room below.
                            foreach (tablet_t t in Tablo.Tabletler)
                            {
                                if ((t.GunIndex == g.Index) && (t.SaatIndex == s.Index))
                                {
                                    // Exam tablets are matched through their room list, other
                                    // tablets through the single DerslikIndex, so one sheet serves
                                    // both kinds.
                                    if (t.Sinav)
                                    {
                                        if (t.DersliklerIndex.Any(td => td == d.Index))
                                        {
                                            str += Derslik_Kapi_Tablosu_Hucresi(t);
                                            str += "<br/>";
                                        }
                                    }
                                    else
                                    {
                                        if (t.DerslikIndex == d.Index)
                                        {
                                            str += Derslik_Kapi_Tablosu_Hucresi(t);
                                            str += "<br/>";
                                        }
                                    }
                                }
                            }

                            str += "</td>";
                        }
                    }

                    str += "</tr>";
                }


                str += "</table>";

                if (i < (tablo_sayisi - 1))
                {
                    str += "<br/>\n";
                }
            }

            return str;
        }
        #endregion


        #region Derslik Kullanimi
        /// <summary>
        /// Usage grid with days as columns and hours as rows; each cell lists the rooms busy at
        /// that slot, one per line, in Tablo.Derslikler order. When Tablo.DersTakvimi is set a room
        /// is busy if a tablet at the slot has it as DerslikIndex; otherwise if any tablet at the
        /// slot lists it in DersliklerIndex. Empty cells get a non-breaking space.
        /// </summary>
        public static string Derslik_Kullanim_Tablosu_1()
        {
            string str = "";

            int i = 0;

            int tablo_sayisi = 1;

            if (Tablo.Gunler.Count > 7)
            {
                tablo_sayisi = Tablo.Gunler.Count / 5;
            }

            int max_sutun_sayisi = Tablo.Gunler.Count / tablo_sayisi;

            int kalan_sutun_sayisi = Tablo.Gunler.Count % tablo_sayisi;

            for (i = 0; i < tablo_sayisi; i++)
            {
                if (kalan_sutun_sayisi > 0)
                {
                    max_sutun_sayisi += kalan_sutun_sayisi;
                    kalan_sutun_sayisi = 0;
                }

                int baslangic = Math.Min(i * max_sutun_sayisi, Tablo.Gunler.Count);
                List<gun_t> gunler = Tablo.Gunler.GetRange(baslangic, Math.Min(max_sutun_sayisi, Tablo.Gunler.Count - baslangic));

                if (i < (tablo_sayisi - 1))
                {
                    str += "<table style=\"page-break-after: always\" class=\"table\">";
                }
                else
                {
                    str += "<table class=\"table\">";
                }

                str += "<tr>";
                str += String.Format("<th class=\"title_cell\" colspan=\"{0}\">", (gunler.Count + 1));
                str = str + "<span class=\"title_text\">" + TextToHTML(Tablo.Tabloadi) + "</span>";
                str += "</th>";
                str += "</tr>";

                str += "<tr>";
                str += String.Format("<td class=\"subtitle_cell\" colspan=\"{0}\">", (gunler.Count + 1));
                str += "<span class=\"subtitle_text\"Derslik Kullanım Tablosu</span>";
                str += "</td>";
                str += "</tr>";

                str += "<tr>";

                str += "<td class=\"topleft_cell\">&nbsp;</td>";

                foreach (gun_t g in gunler)
                {
                    str = str + "<td class=\"column_header_cell\"><span class=\"column_header_text\">" + (Tablo.SinavTakvimi ? g.TarihText() + "<br/>" + g.Gun : g.Gun) + "</span></td>";
                }

                str += "</tr>\n";

                foreach (saat_t s in Tablo.Saatler)
                {
                    str += "<tr>";
                    str += String.Format("<td class=\"row_header_cell\"><span class=\"row_header_text\">{0}</span></td>",
                        TextToHTML(s.Saat_CiftSatir()));

                    foreach (gun_t g in gunler)
                    {
                        if ((s.Birinci == false) && (s.Ikinci == false))
                        {
                            str += String.Format("<td class=\"break_cell\"><span class=\"break_text\">{0}</span></td>", s.Not);
                        }

                        else
                        {
                            bool exist = false;
                            str += "<td class=\"data_centered_cell\">";
                            foreach (derslik_t d in Tablo.Derslikler)
                            {
                                bool is_associated = false;
                                // The flag picks which room field is read: DerslikIndex when
                                // DersTakvimi is set, DersliklerIndex otherwise.
                                if (Tablo.DersTakvimi)
                                {
                                    if (Tablo.Tabletler.Where(tab => (tab.GunIndex == g.Index) && (tab.SaatIndex == s.Index) && (tab.DerslikIndex == d.Index)).Any())
                                        is_associated = true;
                                }
                                else
                                {
                                    // The break below stops at the first tablet using the room,
                                    // since one match is enough to print it.
                                    foreach (tablet_t t in Tablo.Tabletler.Where(tab => (tab.GunIndex == g.Index) && (tab.SaatIndex == s.Index)))
                                    {
                                        if (t.DersliklerIndex.Contains(d.Index))
                                        {
                                            is_associated = true;
                                            break;
                                        }
                                    }
                                }
                                if (is_associated)
                                {
                                    // A line break goes only between room names, never before the
                                    // first.
                                    if (exist)
                                    {
                                        str += "<br/>";
                                    }
                                    string derslik = ClassroomName(d);
                                    str += "<span class=\"data_text\">" + derslik + "</span>";
                                    exist = true;
                                }
                            }
                            // The non-breaking space keeps an empty cell from collapsing.
                            if (exist == false)
                            {
                                str += "&nbsp;";
                            }
                            str += "</td>";
                        }
                    }

                    str += "</tr>";
                }

                str += "</table>";

                if (i < (tablo_sayisi - 1))
                {
                    str += "<br/>\n";
                }
            }

            return str;
        }
        #endregion

        #region Derslik Kullanimi
        /// <summary>
        /// Transposed usage grid: one column per classroom and one row per day and hour, where each
        /// busy cell shows occupancy over capacity. With DersTakvimi set, occupancy sums Mevcut of
        /// the tablets in the room and is compared with Kapasite_ders; otherwise it sums Yerlesen
        /// over the room records at that slot and is compared with Kapasite_sinav. Example: two
        /// tablets of 30 and 25 in a 60-seat room show 55/60.
        /// </summary>
        public static string Derslik_Kullanim_Tablosu_2()
        {
            string str = "";

            int i = 0;

            int tablo_sayisi = 1;

            if (Tablo.Gunler.Count > 7)
            {
                tablo_sayisi = Tablo.Gunler.Count / 5;
            }

            int max_sutun_sayisi = Tablo.Gunler.Count / tablo_sayisi;

            int kalan_sutun_sayisi = Tablo.Gunler.Count % tablo_sayisi;

            for (i = 0; i < tablo_sayisi; i++)
            {
                if (kalan_sutun_sayisi > 0)
                {
                    max_sutun_sayisi += kalan_sutun_sayisi;
                    kalan_sutun_sayisi = 0;
                }

                int baslangic = Math.Min(i * max_sutun_sayisi, Tablo.Gunler.Count);
                List<gun_t> gunler = Tablo.Gunler.GetRange(baslangic, Math.Min(max_sutun_sayisi, Tablo.Gunler.Count - baslangic));

                if (i < (tablo_sayisi - 1))
                {
                    str += "<table style=\"page-break-after: always\" class=\"table\">";
                }
                else
                {
                    str += "<table class=\"table\">";
                }

                str += "<tr>";
                // Width is the classroom count plus the day and hour header columns, so the title
                // spans the whole table however the days are split.
                str += String.Format("<th class=\"title_cell\" colspan=\"{0}\">", (Tablo.Derslikler.Count + 2));
                str = str + "<span class=\"title_text\">" + TextToHTML(Tablo.Tabloadi) + "</span>";
                str += "</th>";
                str += "</tr>";

                str += "<tr>";
                str += String.Format("<td class=\"subtitle_cell\" colspan=\"{0}\">", (Tablo.Derslikler.Count + 2));
                str += "<span class=\"subtitle_text\"Derslik Kullanım Tablosu</span>";
                str += "</td>";
                str += "</tr>";

                str += "<tr>";

                str += "<td class=\"topleft_cell\">&nbsp;</td>";
                str += "<td class=\"topleft_cell\">&nbsp;</td>";

                foreach (derslik_t d in Tablo.Derslikler)
                {
                    string derslik = ClassroomName(d);
                    str = str + "<td class=\"column_header_cell\"><span class=\"column_header_text\">" + derslik + "</span></td>";
                }

                str += "</tr>\n";

                // Days of this table become blocks of rows here rather than columns.
                foreach (gun_t g in gunler)
                {
                    bool ilk = true;

                    foreach (saat_t s in Tablo.Saatler)
                    {
                        str += "<tr>";

                        // The day cell is emitted only on the first hour row of each day, with
                        // rowspan Saatler.Count, so it covers all of that day's rows. Break rows
                        // get per-room cells here like any other hour.
                        if (ilk)
                        {
                            str += String.Format("<td class=\"row_header_vertical_cell\" rowspan=\"{0}\"><span class=\"row_header_vertical_text\">{1}</span></td>",
                            Tablo.Saatler.Count,
                            (Tablo.SinavTakvimi ? g.TarihText() + " " + g.Gun : g.Gun));

                            ilk = false;
                        }

                        str += String.Format("<td class=\"row_header_cell\" ><span class=\"row_header_text\">{0}</span></td>",
                            s.Saat_CiftSatir());

                        foreach (derslik_t d in Tablo.Derslikler)
                        {
                            str += "<td class=\"data_centered_cell\">";
                            bool exist = false;
                            string text = string.Empty;
                            // The same flag as in the first usage table decides how a room counts
                            // as busy.
                            if (Tablo.DersTakvimi)
                            {
                                var ts = Tablo.Tabletler.Where(tab => (tab.GunIndex == g.Index) && (tab.SaatIndex == s.Index) && (tab.DerslikIndex == d.Index));
                                if (ts.Any())
                                {
                                    // Sums Mevcut over all tablets in the room at the slot, so
                                    // several tablets sharing a room add up.
                                    int mevcut = ts.Sum(tab => tab.Mevcut);
                                    text = String.Format("{0}/{1}", mevcut, d.Kapasite_ders);
                                    exist = true;
                                }
                            }
                            else
                            {
                                foreach (tablet_t t in Tablo.Tabletler.Where(tab => (tab.GunIndex == g.Index) && (tab.SaatIndex == s.Index)))
                                {
                                    if (t.DersliklerIndex.Contains(d.Index))
                                    {
                                        // Sums Yerlesen over every room record for this room and
                                        // slot, so the value is the room's total placement; the
                                        // break after it stops at the first tablet that uses the
                                        // room.
                                        int mevcut = Tablo.TabletDerslikleri.Where(x => (x.GunIndex == g.Index) && (x.SaatIndex == s.Index) && (x.DerslikIndex == d.Index)).Sum(x => x.Yerlesen);
                                        text = String.Format("{0}/{1}", mevcut, d.Kapasite_sinav);
                                        exist = true;
                                        break;
                                    }
                                }
                            }
                            if (exist)
                            {
                                str = str + "<span class=\"data_bold_text\">" + text + "</span>";
                            }
                            else
                            {
                                str += "&nbsp;";
                            }
                            str += "</td>";
                        }

                        str += "</tr>";
                    }
                }

                str += "</table>";

                if (i < (tablo_sayisi - 1))
                {
                    str += "<br/>\n";
                }
            }

            return str;
        }
        #endregion

        #region Yoğunluk Haritasi
        /// <summary>
        /// Student density map: each day-hour cell shows the summed Mevcut of assigned tablets at
        /// that slot over a background image from utils.HeatMapBackgroundImage, embedded as a
        /// base64 PNG data URL. A first pass finds the largest slot total among this table's days,
        /// and each cell passes its value together with that maximum to the image function.
        /// </summary>
        public static string Ogrenci_Yogunluk_Haritasi()
        {
            string str = "";

            int i = 0;

            int tablo_sayisi = 1;

            if (Tablo.Gunler.Count > 7)
            {
                tablo_sayisi = Tablo.Gunler.Count / 5;
            }

            int max_sutun_sayisi = Tablo.Gunler.Count / tablo_sayisi;

            int kalan_sutun_sayisi = Tablo.Gunler.Count % tablo_sayisi;

            for (i = 0; i < tablo_sayisi; i++)
            {
                if (kalan_sutun_sayisi > 0)
                {
                    max_sutun_sayisi += kalan_sutun_sayisi;
                    kalan_sutun_sayisi = 0;
                }

                int baslangic = Math.Min(i * max_sutun_sayisi, Tablo.Gunler.Count);
                List<gun_t> gunler = Tablo.Gunler.GetRange(baslangic, Math.Min(max_sutun_sayisi, Tablo.Gunler.Count - baslangic));

                if (i < (tablo_sayisi - 1))
                {
                    str += "<table style=\"page-break-after: always\" class=\"table\">";
                }
                else
                {
                    str += "<table class=\"table\">";
                }

                str += "<tr>";
                str += String.Format("<th class=\"title_cell\" colspan=\"{0}\">", (gunler.Count + 1));
                str = str + "<span class=\"title_text\">" + TextToHTML(Tablo.Tabloadi) + "</span>";
                str += "</th>";
                str += "</tr>";

                str += "<tr>";
                str += String.Format("<td class=\"subtitle_cell\" colspan=\"{0}\">", (gunler.Count + 1));
                str += "<span class=\"subtitle_text\">Öğrenci Yoğunluk Haritası</span>";
                str += "</td>";
                str += "</tr>";

                str += "<tr>";

                str += "<td class=\"topleft_cell\">&nbsp;</td>";

                foreach (gun_t g in gunler)
                {
                    str = str + "<td class=\"column_header_cell\"><span class=\"column_header_text\">" + (Tablo.SinavTakvimi ? g.TarihText() + "<br/>" + g.Gun : g.Gun) + "</span></td>";
                }

                str += "</tr>\n";

                // max_mevcut is recomputed for each split table from its own days, so two tables
                // of the same report can use different maxima.
                int max_mevcut = 0;

                foreach (saat_t s in Tablo.Saatler)
                {
                    foreach (gun_t g in gunler)
                    {
                        // The first pass visits break hours too, so tablets at a break hour can
                        // set the maximum even though break cells show no value.
                        var tlist = Tablo.Tabletler.Where(tab => tab.Atandi && (tab.GunIndex == g.Index) && (tab.SaatIndex == s.Index));
                        int slot_mevcut = 0;
                        foreach (tablet_t tab in tlist)
                        {
                            slot_mevcut += tab.Mevcut;
                        }
                        if (slot_mevcut > max_mevcut)
                            max_mevcut = slot_mevcut;
                    }
                }

                foreach (saat_t s in Tablo.Saatler)
                {
                    str += "<tr>";
                    str += String.Format("<td class=\"row_header_cell\"><span class=\"row_header_text\">{0}</span></td>",
                        TextToHTML(s.Saat_CiftSatir()));

                    foreach (gun_t g in gunler)
                    {
                        if ((s.Birinci == false) && (s.Ikinci == false))
                        {
                            str += String.Format("<td class=\"break_cell\"><span class=\"break_text\">{0}</span></td>", s.Not);
                        }

                        else
                        {
                            // The same slot total as in the first pass, computed again for the
                            // cell being printed.
                            var tlist = Tablo.Tabletler.Where(tab => tab.Atandi && (tab.GunIndex == g.Index) && (tab.SaatIndex == s.Index));
                            int slot_mevcut = 0;
                            foreach (tablet_t tab in tlist)
                            {
                                slot_mevcut += tab.Mevcut;
                            }
                            {
                                // The returned string is inserted into a data URL without changes
                                // and repeated to fill the cell.
                                string img = utils.HeatMapBackgroundImage(slot_mevcut, max_mevcut);
                                str += "<td class=\"data_centered_cell\" style=\"background-image:url('data:image/png;base64," + img + "'); background-repeat:repeat;\">";
                                // The number sits on a white span in black text so it stays
                                // readable over the background.
                                str += String.Format("<span class=\"data_text\" style=\"background-color:white; color:black;\">{0}</span><br/>", slot_mevcut);
                                str += "</td>";
                            }
                        }
                    }

                    str += "</tr>";
                }


                str += "</table>";

                if (i < (tablo_sayisi - 1))
                {
                    str += "<br/>\n";
                }
            }

            return str;
        }
        #endregion

        #region Kisaltmalar
        /// <summary>
        /// Footer legend, emitted only when Report.ShowAcronyms is set: fixed entries for (x) and
        /// Y, then every lecturer in OgrElmlarSirali as Rumuz followed by UnvanAdSoyad. Returns an
        /// empty string otherwise.
        /// </summary>
        public static string Kisaltmalar()
        {
            string str = "";

            if (Report.ShowAcronyms)
            {
                str += "<span class=\"footer_text\">Kısaltmalar: <b>(x):</b> Sınava girecek öğrenci sayısı, <b>Y:</b> Yedek, ";
                foreach (ogrelm_t o in Tablo.OgrElmlarSirali)
                {
                    str += String.Format("<b>{0}:</b>&nbsp;{1}, ", o.Rumuz, o.UnvanAdSoyad);
                }
                str += "</span><br/>";
            }

            return str;
        }

        /// <summary>
        /// Same legend without the (x) entry, limited to the lecturer indexes in liste and in the
        /// list's order; duplicate indexes print twice, and each index must resolve through
        /// Tablo.OgrElm because the result is dereferenced.
        /// </summary>
        public static string Kisaltmalar(List<int> liste)
        {
            string str = "";

            if (Report.ShowAcronyms)
            {
                str += "<span class=\"footer_text\">Kısaltmalar: <b>Y:</b> Yedek, ";
                foreach (int i in liste)
                {
                    str = str + "<b>" + Tablo.OgrElm(i).Rumuz + "</b>: " + Tablo.OgrElm(i).UnvanAdSoyad + ", ";
                }
                str += "</span><br/>";
            }

            return str;
        }
        #endregion

        /// <summary>
        /// Footer stating when the document was generated, using the local date and time in short
        /// culture-dependent formats, followed by the text from lisans.LicenseText in bold.
        /// </summary>
        public static string FootNote()
        {
            return
                "<span class=\"footer_text\">" +
                "Bu döküman <b>" +
                DateTime.Now.ToShortDateString() +
                "</b> tarih ve <b>" +
                DateTime.Now.ToShortTimeString() +
                "</b> saatinde oluşturuldu. <b>" +
                lisans.LicenseText() +
                "</b></span><br/>";
        }
    }
}
