/*
 * A modal dialog that edits a report's display preferences and shows a live preview of one table
 * cell. For each field there is a naming style and bold/italic flags, plus observer,
 * lecturer-emphasis and acronym-list options. On Load, UpdateConrols copies the report's values
 * into the controls. Each Checked change raises a CheckedChanged handler, which refreshes the
 * sample text fields and calls UpdateSampleCell to rebuild the preview. When the dialog closes
 * with DialogResult.OK, the control states are written back to the report; any other result writes
 * nothing from the controls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PelraVex
{
    public partial class FormReportPreferences : Form
    {
        /// <summary>
        /// The report whose preferences are edited. It is read for its type and its current values,
        /// and assigned to only in FormClosing when the result is OK. The preview handlers read
        /// report.Type, so it must be non-null before any control's Checked state changes.
        /// </summary>
        private report              report;

        /// <summary>
        /// Sample texts shown in the preview, one per field. Each is set by its group's radio
        /// handler and is null until that handler has run with a button checked. Concatenating a
        /// null with Environment.NewLine yields just the newline, so an unset field shows as an
        /// empty row.
        /// </summary>
        private string              fieldCourse;
        private string              fieldLecturer;
        private string              fieldClass;
        private string              fieldClassroom;
        /// <summary>
        /// fieldClassroom1/2 and fieldObserver1/2 feed the single exam line, which pairs each of
        /// two rooms with one observer; fieldClassroom feeds the course-table room row.
        /// </summary>
        private string              fieldClassroom1;
        private string              fieldClassroom2;
        private string              fieldObserver1;
        private string              fieldObserver2;
        
        public FormReportPreferences( report report )
        {
            // The designer code only wires the events and never sets Checked, so no handler runs
            // here, before report is assigned.
            InitializeComponent();

            this.report = report;
        }

        /// <summary>
        /// Rebuilds the preview from scratch: course, class and lecturer rows, then the room rows
        /// that depend on the table type. Each row computes a FontStyle from its Bold/Italic boxes,
        /// sets SelectionFont, then appends the text. After Clear and each AppendText the caret
        /// sits at the end with nothing selected, so the font set takes effect on the text appended
        /// next.
        /// </summary>
        private void UpdateSampleCell()
        {
            FontStyle                                           style;

            richTextBoxCell.Clear();

            // 1. row - course
            style = FontStyle.Regular;
            // Style starts at Regular and flags are OR-ed in. With bold checked and italic
            // unchecked the result is Regular|Bold, which equals Bold. With both checked it is
            // Bold|Italic.
            if( checkBoxCourseBold.Checked )
                style |= FontStyle.Bold;
            if( checkBoxCourseItalic.Checked )
                style |= FontStyle.Italic;
            // new Font(prototype, style) keeps the family and size of the current font but
            // replaces the whole style. Starting from Regular for every row is what clears the
            // previous row's bold or italic.
            richTextBoxCell.SelectionFont = new Font( richTextBoxCell.SelectionFont, style );
            richTextBoxCell.AppendText( fieldCourse + Environment.NewLine );

            // 2. row - class
            style = FontStyle.Regular;
            if( checkBoxClassBold.Checked )
                style |= FontStyle.Bold;
            if( checkBoxClassItalic.Checked )
                style |= FontStyle.Italic;
            richTextBoxCell.SelectionFont = new Font( richTextBoxCell.SelectionFont, style );
            richTextBoxCell.AppendText( fieldClass + Environment.NewLine );

            // 3. row - lecturer
            style = FontStyle.Regular;
            if( checkBoxLecturerBold.Checked )
                style |= FontStyle.Bold;
            if( checkBoxLecturerItalic.Checked )
                style |= FontStyle.Italic;
            richTextBoxCell.SelectionFont = new Font( richTextBoxCell.SelectionFont, style );
            // Emphasis draws the lecturer row as white text on black. The current selection colors
            // are saved first and restored after the append, so the rows that follow are not
            // highlighted.
            if( checkBoxEmphasizeLecturer.Checked )
            {
                Color                                       backup1;
                Color                                       backup2;
                
                backup1 = richTextBoxCell.SelectionBackColor;
                backup2 = richTextBoxCell.SelectionColor;
                richTextBoxCell.SelectionBackColor = Color.Black;
                richTextBoxCell.SelectionColor = Color.White;
                richTextBoxCell.AppendText( fieldLecturer + Environment.NewLine );
                richTextBoxCell.SelectionBackColor = backup1;
                richTextBoxCell.SelectionColor = backup2;
            }
            else
                richTextBoxCell.AppendText( fieldLecturer + Environment.NewLine );

            // 4. row - classroom
            if( report.Type == TABLE_TYPE.COURSE_TABLE ||
                report.Type == TABLE_TYPE.COMMON_TABLE )
            {
                // Course and common tables get one room row with its own line break.
                style = FontStyle.Regular;
                if( checkBoxClassroomBold.Checked )
                    style |= FontStyle.Bold;
                if( checkBoxClassroomItalic.Checked )
                    style |= FontStyle.Italic;
                richTextBoxCell.SelectionFont = new Font( richTextBoxCell.SelectionFont, style );
                richTextBoxCell.AppendText( fieldClassroom + Environment.NewLine );
            }
            // COMMON_TABLE passes both checks, so its preview shows the single course-table room row
            // and also the exam room line.
            if( report.Type == TABLE_TYPE.EXAM_TABLE ||
                report.Type == TABLE_TYPE.COMMON_TABLE )
            {
                // The exam line keeps both rooms and both observers on one line, each followed by
                // a space. The result is "room1 obs1 room2 obs2 ", or "room1 room2 " when
                // observers are hidden.
                style = FontStyle.Regular;
                if( checkBoxClassroomBold.Checked )
                    style |= FontStyle.Bold;
                if( checkBoxClassroomItalic.Checked )
                    style |= FontStyle.Italic;
                richTextBoxCell.SelectionFont = new Font( richTextBoxCell.SelectionFont, style );
                richTextBoxCell.AppendText( fieldClassroom1 + " " );
                if( checkBoxShowObservers.Checked )
                {
                    style = FontStyle.Regular;
                    if( checkBoxObserverBold.Checked )
                        style |= FontStyle.Bold;
                    if( checkBoxObserverItalic.Checked )
                        style |= FontStyle.Italic;
                    richTextBoxCell.SelectionFont = new Font( richTextBoxCell.SelectionFont, style );
                    richTextBoxCell.AppendText( fieldObserver1 + " " );
                }                
                // The classroom style is applied again because the observer segment above replaced
                // SelectionFont. Without this step the second room would inherit the observer's
                // style.
                style = FontStyle.Regular;
                if( checkBoxClassroomBold.Checked )
                    style |= FontStyle.Bold;
                if( checkBoxClassroomItalic.Checked )
                    style |= FontStyle.Italic;
                richTextBoxCell.SelectionFont = new Font( richTextBoxCell.SelectionFont, style );
                richTextBoxCell.AppendText( fieldClassroom2 + " " );
                if( checkBoxShowObservers.Checked )
                {
                    style = FontStyle.Regular;
                    if( checkBoxObserverBold.Checked )
                        style |= FontStyle.Bold;
                    if( checkBoxObserverItalic.Checked )
                        style |= FontStyle.Italic;
                    richTextBoxCell.SelectionFont = new Font( richTextBoxCell.SelectionFont, style );
                    richTextBoxCell.AppendText( fieldObserver2 + " " );
                }
            }
        }

        /// <summary>
        /// Runs for both the button that loses and the one that gains the check, so it usually runs
        /// twice per click. Only the checked button's branch assigns the text.
        /// </summary>
        private void radioButtonCourse_CheckedChanged(object sender, EventArgs e)
        {
            // course
            if( radioButtonCourseCode.Checked )
                fieldCourse = "ZTD101";
            if( radioButtonCourseName.Checked )
                fieldCourse = "Türk Dili - I";
            if( radioButtonCourseCodeName.Checked )
                fieldCourse = "ZTD101 Türk Dili - I";
            // Course and common tables add a lesson-type suffix: " (T)" for code-only, " (Teo)"
            // otherwise. For example, CODE gives "ZTD101 (T)" and CODE_NAME gives "ZTD101 Türk
            // Dili - I (Teo)". Exam tables show no suffix.
            if( report.Type == TABLE_TYPE.COMMON_TABLE ||
                report.Type == TABLE_TYPE.COURSE_TABLE )
            {
                if( radioButtonCourseCode.Checked )
                    fieldCourse += " (T)";
                else
                    fieldCourse += " (Teo)";
            }

            UpdateSampleCell();
        }

        /// <summary>
        /// Six lecturer styles map to six sample strings. Exactly one matches, because the radio
        /// buttons share a group box.
        /// </summary>
        private void radioButtonLecturer_CheckedChanged(object sender, EventArgs e)
        {
            // lecturer
            if( radioButtonLecturerAcronym.Checked )
                fieldLecturer = "AB";
            if( radioButtonLecturerNSurname.Checked )
                fieldLecturer = "A. Beyaz";
            if( radioButtonLecturerNameSurname.Checked )
                fieldLecturer = "Ahmet Beyaz";
            if( radioButtonLecturerTitleSurname.Checked )
                fieldLecturer = "Prof. Dr. Beyaz";
            if( radioButtonLecturerTitleNSurname.Checked )
                fieldLecturer = "Prof. Dr. A. Beyaz";
            if( radioButtonLecturerTitleNameSurname.Checked )
                fieldLecturer = "Prof. Dr. Ahmet Beyaz";

            UpdateSampleCell();
        }

        /// <summary>
        /// Two class styles map to two sample strings. The preview is rebuilt on every change.
        /// </summary>
        private void radioButtonClass_CheckedChanged(object sender, EventArgs e)
        {
            if( radioButtonClassAcronym.Checked )
                fieldClass = "ET-1";
            if( radioButtonClassName.Checked )
                fieldClass = "Elektronik Teknolojisi 1";
            
            UpdateSampleCell();
        }

        /// <summary>
        /// Each style sets all three room samples together, so the course row and the exam line
        /// always agree. The building variants put each exam room in a different block, to show
        /// that a line can mix buildings.
        /// </summary>
        private void radioButtonClassroom_CheckedChanged(object sender, EventArgs e)
        {
            // classroom
            if( radioButtonClassroomAcronym.Checked )
            {
                fieldClassroom  = "D201";
                fieldClassroom1 = "D202";
                fieldClassroom2 = "D203";
            }
            if( radioButtonClassroomName.Checked )
            {
                fieldClassroom  = "Derslik 201";
                fieldClassroom1 = "Derslik 202";
                fieldClassroom2 = "Derslik 203";
            }
            if( radioButtonClassroomFloorAcronym.Checked )
            {
                fieldClassroom  = "Kat 2/D201";
                fieldClassroom1 = "Kat 2/D202";
                fieldClassroom2 = "Kat 2/D203";
            }
            if( radioButtonClassroomBuildingAcronym.Checked )
            {
                fieldClassroom  = "A Blok/D201";
                fieldClassroom1 = "B Blok/D202";
                fieldClassroom2 = "C Blok/D203";
            }
            if( radioButtonClassroomBuildingFloorAcronym.Checked )
            {
                fieldClassroom  = "A Blok/Kat 2/D201";
                fieldClassroom1 = "B Blok/Kat 2/D202";
                fieldClassroom2 = "C Blok/Kat 2/D203";
            }

            UpdateSampleCell();
        }

        /// <summary>
        /// Sets both observer samples at once. The two names follow the same style but carry
        /// different titles, so the title options are visible in the preview.
        /// </summary>
        private void radioButtonObserver_CheckedChanged(object sender, EventArgs e)
        {
            // observer
            if( radioButtonObserverAcronym.Checked )
            {
                fieldObserver1 = "AB";
                fieldObserver2 = "CD";
            }
            if( radioButtonObserverNSurname.Checked )
            {
                fieldObserver1 = "A. Bakır";
                fieldObserver2 = "C. Demir";
            }
            if( radioButtonObserverNameSurname.Checked )
            {
                fieldObserver1 = "Ali Bakır";
                fieldObserver2 = "Canan Demir";
            }
            if( radioButtonObserverTitleSurname.Checked )
            {
                fieldObserver1 = "Dr. Öğr. Üyesi Bakır";
                fieldObserver2 = "Öğr. Gör. Dr. Demir";
            }
            if( radioButtonObserverTitleNSurname.Checked )
            {
                fieldObserver1 = "Dr. Öğr. Üyesi A. Bakır";
                fieldObserver2 = "Öğr. Gör. Dr. C. Demir";
            }
            if( radioButtonObserverTitleNameSurname.Checked )
            {
                fieldObserver1 = "Dr. Öğr. Üyesi Ali Bakır";
                fieldObserver2 = "Öğr. Gör. Dr. Canan Demir";
            }

            UpdateSampleCell();
        }

        /// <summary>
        /// Copies the report's values into the controls. Every Checked assignment that changes
        /// state fires a handler and rebuilds the preview, so the sample fields end up matching the
        /// loaded styles. The type checks are separate ifs, not an else chain, so a type outside
        /// the three leaves the description without a suffix and the enable states as designed.
        /// </summary>
        private void UpdateConrols()
        {
            if( report == null )
                return;
            Text = "Rapor Seçenekleri - " + report.ListName;
            labelDescription.Text = report.Description;
            if( report.Type == TABLE_TYPE.COMMON_TABLE )
            {
                labelDescription.Text += " (Haftalık Ders Programı veya Sınav Takvimi)";
                // Observer settings and lecturer emphasis apply to exam-style output. They are
                // enabled for common and exam tables and disabled for course tables.
                groupBoxObserverName.Enabled = true;
                checkBoxShowObservers.Enabled = true;
                checkBoxEmphasizeLecturer.Enabled = true;
            }
            if( report.Type == TABLE_TYPE.COURSE_TABLE )
            {
                labelDescription.Text += " (Haftalık Ders Programı)";
                groupBoxObserverName.Enabled = false;
                checkBoxShowObservers.Enabled = false;
                checkBoxEmphasizeLecturer.Enabled = false;
            }
            if( report.Type == TABLE_TYPE.EXAM_TABLE )
            {
                labelDescription.Text += " (Sınav Takvimi)";
                groupBoxObserverName.Enabled = true;
                checkBoxShowObservers.Enabled = true;
                checkBoxEmphasizeLecturer.Enabled = true;
            }

            // course
            checkBoxCourseBold.Checked = report.FontCourseBold;
            checkBoxCourseItalic.Checked = report.FontCourseItalic;
            // Each radio gets the result of a comparison, so only the one that matches the stored
            // enum ends up checked, and the others are set to false.
            radioButtonCourseCode.Checked = report.NamingStyleCourse == NAMING_STYLE_COURSE.CODE;
            radioButtonCourseName.Checked = report.NamingStyleCourse == NAMING_STYLE_COURSE.NAME;
            radioButtonCourseCodeName.Checked = report.NamingStyleCourse == NAMING_STYLE_COURSE.CODE_NAME;
            // lecturer
            checkBoxLecturerBold.Checked = report.FontLecturerBold;
            checkBoxLecturerItalic.Checked = report.FontLecturerItalic;
            radioButtonLecturerAcronym.Checked = report.NamingStyleLecturer == NAMING_STYLE_LECTURER.ACRONYM;
            radioButtonLecturerNSurname.Checked = report.NamingStyleLecturer == NAMING_STYLE_LECTURER.N_SURNAME;
            radioButtonLecturerNameSurname.Checked = report.NamingStyleLecturer == NAMING_STYLE_LECTURER.NAME_SURNAME;
            radioButtonLecturerTitleSurname.Checked = report.NamingStyleLecturer == NAMING_STYLE_LECTURER.TITLE_SURNAME;
            radioButtonLecturerTitleNSurname.Checked = report.NamingStyleLecturer == NAMING_STYLE_LECTURER.TITLE_N_SURNAME;
            radioButtonLecturerTitleNameSurname.Checked = report.NamingStyleLecturer == NAMING_STYLE_LECTURER.TITLE_NAME_SURNAME;
            // observer
            checkBoxObserverBold.Checked = report.FontObserverBold;
            checkBoxObserverItalic.Checked = report.FontObserverItalic;
            // Observer styles and ShowObservers are loaded only for exam and common tables. For
            // course tables these controls keep their current state.
            if( report.Type == TABLE_TYPE.EXAM_TABLE ||
                report.Type == TABLE_TYPE.COMMON_TABLE )
            {
                radioButtonObserverAcronym.Checked = report.NamingStyleObserver == NAMING_STYLE_OBSERVER.ACRONYM;
                radioButtonObserverNSurname.Checked = report.NamingStyleObserver == NAMING_STYLE_OBSERVER.N_SURNAME;
                radioButtonObserverNameSurname.Checked = report.NamingStyleObserver == NAMING_STYLE_OBSERVER.NAME_SURNAME;
                radioButtonObserverTitleSurname.Checked = report.NamingStyleObserver == NAMING_STYLE_OBSERVER.TITLE_SURNAME;
                radioButtonObserverTitleNSurname.Checked = report.NamingStyleObserver == NAMING_STYLE_OBSERVER.TITLE_N_SURNAME;
                radioButtonObserverTitleNameSurname.Checked = report.NamingStyleObserver == NAMING_STYLE_OBSERVER.TITLE_NAME_SURNAME;
                checkBoxShowObservers.Checked = report.ShowObservers;
            }
            // class
            checkBoxClassBold.Checked = report.FontClassBold;
            checkBoxClassItalic.Checked = report.FontClassItalic;
            radioButtonClassAcronym.Checked = report.NamingStyleClass == NAMING_STYLE_CLASS.ACRONYM;
            radioButtonClassName.Checked = report.NamingStyleClass == NAMING_STYLE_CLASS.NAME;
            // classroom
            checkBoxClassroomBold.Checked = report.FontClassroomBold;
            checkBoxClassroomItalic.Checked = report.FontClassroomItalic;
            radioButtonClassroomName.Checked = report.NamingStyleClassroom == NAMING_STYLE_CLASSROOM.NAME;
            radioButtonClassroomAcronym.Checked = report.NamingStyleClassroom == NAMING_STYLE_CLASSROOM.ACRONYM;
            radioButtonClassroomFloorAcronym.Checked = report.NamingStyleClassroom == NAMING_STYLE_CLASSROOM.FLOOR_ACRONYM;
            radioButtonClassroomBuildingAcronym.Checked = report.NamingStyleClassroom == NAMING_STYLE_CLASSROOM.BUILDING_ACRONYM;
            radioButtonClassroomBuildingFloorAcronym.Checked = report.NamingStyleClassroom == NAMING_STYLE_CLASSROOM.BUILDING_FLOOR_ACRONYM;
            // misc 
            checkBoxShowAcronyms.Checked = report.ShowAcronyms;
            checkBoxEmphasizeLecturer.Checked = report.EmphasizeLecturer;
        }

        private void FormReportPreferences_Load(object sender, EventArgs e)
        {
            // The controls are filled once the form exists and report is set. The preview is built
            // through the CheckedChanged handlers that these assignments fire, not through a
            // direct call.
            UpdateConrols();
        }

        private void FormReportPreferences_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing with Tamam, with Enter, or by any other route that left DialogResult as OK
            // commits the values. Cancel, Escape or the close box leave the report's values as
            // they are.
            if( DialogResult == DialogResult.OK )
            {
                // course
                report.FontCourseBold = checkBoxCourseBold.Checked;
                report.FontCourseItalic = checkBoxCourseItalic.Checked;
                // Each naming style is assigned only from a checked button. If no button in a
                // group is checked, the report keeps its previous value for that group.
                if( radioButtonCourseCode.Checked )
                    report.NamingStyleCourse = NAMING_STYLE_COURSE.CODE;
                if( radioButtonCourseName.Checked )
                    report.NamingStyleCourse = NAMING_STYLE_COURSE.NAME;
                if( radioButtonCourseCodeName.Checked )
                    report.NamingStyleCourse = NAMING_STYLE_COURSE.CODE_NAME;
                // lecturer
                report.FontLecturerBold = checkBoxLecturerBold.Checked;
                report.FontLecturerItalic = checkBoxLecturerItalic.Checked;
                if( radioButtonLecturerAcronym.Checked )
                    report.NamingStyleLecturer = NAMING_STYLE_LECTURER.ACRONYM;
                if( radioButtonLecturerNSurname.Checked )
                    report.NamingStyleLecturer = NAMING_STYLE_LECTURER.N_SURNAME;
                if( radioButtonLecturerNameSurname.Checked )
                    report.NamingStyleLecturer = NAMING_STYLE_LECTURER.NAME_SURNAME;
                if( radioButtonLecturerTitleSurname.Checked )
                    report.NamingStyleLecturer = NAMING_STYLE_LECTURER.TITLE_SURNAME;
                if( radioButtonLecturerTitleNSurname.Checked )
                    report.NamingStyleLecturer = NAMING_STYLE_LECTURER.TITLE_N_SURNAME;
                if( radioButtonLecturerTitleNameSurname.Checked )
                    report.NamingStyleLecturer = NAMING_STYLE_LECTURER.TITLE_NAME_SURNAME;
                // observer
                report.FontObserverBold = checkBoxObserverBold.Checked;
                report.FontObserverItalic = checkBoxObserverItalic.Checked;
                if( radioButtonObserverAcronym.Checked )
                    report.NamingStyleObserver = NAMING_STYLE_OBSERVER.ACRONYM;
                if( radioButtonObserverNSurname.Checked )
                    report.NamingStyleObserver = NAMING_STYLE_OBSERVER.N_SURNAME;
                if( radioButtonObserverNameSurname.Checked )
                    report.NamingStyleObserver = NAMING_STYLE_OBSERVER.NAME_SURNAME;
                if( radioButtonObserverTitleSurname.Checked )
                    report.NamingStyleObserver = NAMING_STYLE_OBSERVER.TITLE_SURNAME;
                if( radioButtonObserverTitleNSurname.Checked )
                    report.NamingStyleObserver = NAMING_STYLE_OBSERVER.TITLE_N_SURNAME;
                if( radioButtonObserverTitleNameSurname.Checked )
                    report.NamingStyleObserver = NAMING_STYLE_OBSERVER.TITLE_NAME_SURNAME;
                // class 
                report.FontClassBold = checkBoxClassBold.Checked;
                report.FontClassItalic = checkBoxClassItalic.Checked;
                if( radioButtonClassAcronym.Checked )
                    report.NamingStyleClass = NAMING_STYLE_CLASS.ACRONYM;
                if( radioButtonClassName.Checked )
                    report.NamingStyleClass = NAMING_STYLE_CLASS.NAME;
                // classroom
                report.FontClassroomBold = checkBoxClassroomBold.Checked;
                report.FontClassroomItalic = checkBoxClassroomItalic.Checked;
                if( radioButtonClassroomName.Checked )
                    report.NamingStyleClassroom = NAMING_STYLE_CLASSROOM.NAME;
                if( radioButtonClassroomAcronym.Checked )
                    report.NamingStyleClassroom = NAMING_STYLE_CLASSROOM.ACRONYM;
                if( radioButtonClassroomFloorAcronym.Checked )
                    report.NamingStyleClassroom = NAMING_STYLE_CLASSROOM.FLOOR_ACRONYM;
                if( radioButtonClassroomBuildingAcronym.Checked )
                    report.NamingStyleClassroom = NAMING_STYLE_CLASSROOM.BUILDING_ACRONYM;
                if( radioButtonClassroomBuildingFloorAcronym.Checked )
                    report.NamingStyleClassroom = NAMING_STYLE_CLASSROOM.BUILDING_FLOOR_ACRONYM;
                // misc
                report.ShowObservers = checkBoxShowObservers.Checked;
                report.ShowAcronyms = checkBoxShowAcronyms.Checked;
                report.EmphasizeLecturer = checkBoxEmphasizeLecturer.Checked;
            }
        }

        /// <summary>
        /// Shared handler for every Bold/Italic box, and also for ShowObservers and
        /// EmphasizeLecturer. ShowAcronyms is not wired to it, so toggling that box does not
        /// rebuild the preview.
        /// </summary>
        private void checkBoxFont_CheckedChanged(object sender, EventArgs e)
        {
            UpdateSampleCell();
        }

        private void buttonLoadDefaults_Click(object sender, EventArgs e)
        {
            // The defaults are applied to the report object itself, before the controls are
            // refreshed from it. Nothing in this form reverts them if the dialog is later
            // cancelled.
            report.LoadDefaultPreferences();
            UpdateConrols();
            // Called explicitly because UpdateConrols fires handlers only for controls whose
            // Checked value actually changes. If the defaults match what is already shown, nothing
            // else would redraw the preview.
            UpdateSampleCell();
        }

        /// <summary>
        /// KeyPreview is true, so the form sees Enter and Escape before the focused control does.
        /// On a modal form, setting DialogResult closes it, which raises FormClosing with that
        /// result.
        /// </summary>
        private void FormReportPreferences_KeyDown(object sender, KeyEventArgs e)
        {
            if( e.KeyCode == Keys.Return )
            {
                // Handled stops the key from reaching the focused control after the dialog has
                // decided to close.
                e.Handled = true;
                DialogResult = DialogResult.OK;
            }
            if( e.KeyCode == Keys.Escape )
            {
                e.Handled = true;
                DialogResult = DialogResult.Cancel;
            }
        }
    }
}
