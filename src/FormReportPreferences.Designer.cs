namespace PelraVex
{
    partial class FormReportPreferences
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormReportPreferences));
            this.groupBoxCourseExamName = new System.Windows.Forms.GroupBox();
            this.checkBoxCourseItalic = new System.Windows.Forms.CheckBox();
            this.checkBoxCourseBold = new System.Windows.Forms.CheckBox();
            this.radioButtonCourseCodeName = new System.Windows.Forms.RadioButton();
            this.radioButtonCourseName = new System.Windows.Forms.RadioButton();
            this.radioButtonCourseCode = new System.Windows.Forms.RadioButton();
            this.groupBoxLecturerName = new System.Windows.Forms.GroupBox();
            this.checkBoxLecturerItalic = new System.Windows.Forms.CheckBox();
            this.checkBoxLecturerBold = new System.Windows.Forms.CheckBox();
            this.radioButtonLecturerTitleNSurname = new System.Windows.Forms.RadioButton();
            this.radioButtonLecturerNSurname = new System.Windows.Forms.RadioButton();
            this.radioButtonLecturerTitleSurname = new System.Windows.Forms.RadioButton();
            this.radioButtonLecturerTitleNameSurname = new System.Windows.Forms.RadioButton();
            this.radioButtonLecturerNameSurname = new System.Windows.Forms.RadioButton();
            this.radioButtonLecturerAcronym = new System.Windows.Forms.RadioButton();
            this.groupBoxClassroom = new System.Windows.Forms.GroupBox();
            this.radioButtonClassroomBuildingAcronym = new System.Windows.Forms.RadioButton();
            this.checkBoxClassroomItalic = new System.Windows.Forms.CheckBox();
            this.checkBoxClassroomBold = new System.Windows.Forms.CheckBox();
            this.radioButtonClassroomBuildingFloorAcronym = new System.Windows.Forms.RadioButton();
            this.radioButtonClassroomFloorAcronym = new System.Windows.Forms.RadioButton();
            this.radioButtonClassroomName = new System.Windows.Forms.RadioButton();
            this.radioButtonClassroomAcronym = new System.Windows.Forms.RadioButton();
            this.groupBoxClassName = new System.Windows.Forms.GroupBox();
            this.checkBoxClassItalic = new System.Windows.Forms.CheckBox();
            this.checkBoxClassBold = new System.Windows.Forms.CheckBox();
            this.radioButtonClassName = new System.Windows.Forms.RadioButton();
            this.radioButtonClassAcronym = new System.Windows.Forms.RadioButton();
            this.groupBoxObserverName = new System.Windows.Forms.GroupBox();
            this.checkBoxObserverItalic = new System.Windows.Forms.CheckBox();
            this.checkBoxObserverBold = new System.Windows.Forms.CheckBox();
            this.radioButtonObserverTitleNSurname = new System.Windows.Forms.RadioButton();
            this.radioButtonObserverNSurname = new System.Windows.Forms.RadioButton();
            this.radioButtonObserverTitleSurname = new System.Windows.Forms.RadioButton();
            this.radioButtonObserverTitleNameSurname = new System.Windows.Forms.RadioButton();
            this.radioButtonObserverNameSurname = new System.Windows.Forms.RadioButton();
            this.radioButtonObserverAcronym = new System.Windows.Forms.RadioButton();
            this.checkBoxShowObservers = new System.Windows.Forms.CheckBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBoxOptions = new System.Windows.Forms.GroupBox();
            this.checkBoxEmphasizeLecturer = new System.Windows.Forms.CheckBox();
            this.checkBoxShowAcronyms = new System.Windows.Forms.CheckBox();
            this.groupBoxSampleCourseCell = new System.Windows.Forms.GroupBox();
            this.richTextBoxCell = new System.Windows.Forms.RichTextBox();
            this.labelDescription = new System.Windows.Forms.Label();
            this.buttonLoadDefaults = new System.Windows.Forms.Button();
            this.groupBoxCourseExamName.SuspendLayout();
            this.groupBoxLecturerName.SuspendLayout();
            this.groupBoxClassroom.SuspendLayout();
            this.groupBoxClassName.SuspendLayout();
            this.groupBoxObserverName.SuspendLayout();
            this.groupBoxOptions.SuspendLayout();
            this.groupBoxSampleCourseCell.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxCourseExamName
            // 
            this.groupBoxCourseExamName.Controls.Add(this.checkBoxCourseItalic);
            this.groupBoxCourseExamName.Controls.Add(this.checkBoxCourseBold);
            this.groupBoxCourseExamName.Controls.Add(this.radioButtonCourseCodeName);
            this.groupBoxCourseExamName.Controls.Add(this.radioButtonCourseName);
            this.groupBoxCourseExamName.Controls.Add(this.radioButtonCourseCode);
            this.groupBoxCourseExamName.Location = new System.Drawing.Point(18, 46);
            this.groupBoxCourseExamName.Name = "groupBoxCourseExamName";
            this.groupBoxCourseExamName.Size = new System.Drawing.Size(139, 114);
            this.groupBoxCourseExamName.TabIndex = 1;
            this.groupBoxCourseExamName.TabStop = false;
            this.groupBoxCourseExamName.Text = "Ders / Sınav Adı";
            // 
            // checkBoxCourseItalic
            // 
            this.checkBoxCourseItalic.AutoSize = true;
            this.checkBoxCourseItalic.Location = new System.Drawing.Point(69, 20);
            this.checkBoxCourseItalic.Name = "checkBoxCourseItalic";
            this.checkBoxCourseItalic.Size = new System.Drawing.Size(48, 17);
            this.checkBoxCourseItalic.TabIndex = 1;
            this.checkBoxCourseItalic.Text = "İtalik";
            this.checkBoxCourseItalic.UseVisualStyleBackColor = true;
            this.checkBoxCourseItalic.CheckedChanged += new System.EventHandler(this.checkBoxFont_CheckedChanged);
            // 
            // checkBoxCourseBold
            // 
            this.checkBoxCourseBold.AutoSize = true;
            this.checkBoxCourseBold.Location = new System.Drawing.Point(14, 20);
            this.checkBoxCourseBold.Name = "checkBoxCourseBold";
            this.checkBoxCourseBold.Size = new System.Drawing.Size(49, 17);
            this.checkBoxCourseBold.TabIndex = 0;
            this.checkBoxCourseBold.Text = "Kalın";
            this.checkBoxCourseBold.UseVisualStyleBackColor = true;
            this.checkBoxCourseBold.CheckedChanged += new System.EventHandler(this.checkBoxFont_CheckedChanged);
            // 
            // radioButtonCourseCodeName
            // 
            this.radioButtonCourseCodeName.AutoSize = true;
            this.radioButtonCourseCodeName.Location = new System.Drawing.Point(14, 89);
            this.radioButtonCourseCodeName.Name = "radioButtonCourseCodeName";
            this.radioButtonCourseCodeName.Size = new System.Drawing.Size(68, 17);
            this.radioButtonCourseCodeName.TabIndex = 4;
            this.radioButtonCourseCodeName.TabStop = true;
            this.radioButtonCourseCodeName.Text = "Kodu Adı";
            this.radioButtonCourseCodeName.UseVisualStyleBackColor = true;
            this.radioButtonCourseCodeName.CheckedChanged += new System.EventHandler(this.radioButtonCourse_CheckedChanged);
            // 
            // radioButtonCourseName
            // 
            this.radioButtonCourseName.AutoSize = true;
            this.radioButtonCourseName.Location = new System.Drawing.Point(14, 66);
            this.radioButtonCourseName.Name = "radioButtonCourseName";
            this.radioButtonCourseName.Size = new System.Drawing.Size(40, 17);
            this.radioButtonCourseName.TabIndex = 3;
            this.radioButtonCourseName.TabStop = true;
            this.radioButtonCourseName.Text = "Adı";
            this.radioButtonCourseName.UseVisualStyleBackColor = true;
            this.radioButtonCourseName.CheckedChanged += new System.EventHandler(this.radioButtonCourse_CheckedChanged);
            // 
            // radioButtonCourseCode
            // 
            this.radioButtonCourseCode.AutoSize = true;
            this.radioButtonCourseCode.Location = new System.Drawing.Point(14, 43);
            this.radioButtonCourseCode.Name = "radioButtonCourseCode";
            this.radioButtonCourseCode.Size = new System.Drawing.Size(50, 17);
            this.radioButtonCourseCode.TabIndex = 2;
            this.radioButtonCourseCode.TabStop = true;
            this.radioButtonCourseCode.Text = "Kodu";
            this.radioButtonCourseCode.UseVisualStyleBackColor = true;
            this.radioButtonCourseCode.CheckedChanged += new System.EventHandler(this.radioButtonCourse_CheckedChanged);
            // 
            // groupBoxLecturerName
            // 
            this.groupBoxLecturerName.Controls.Add(this.checkBoxLecturerItalic);
            this.groupBoxLecturerName.Controls.Add(this.checkBoxLecturerBold);
            this.groupBoxLecturerName.Controls.Add(this.radioButtonLecturerTitleNSurname);
            this.groupBoxLecturerName.Controls.Add(this.radioButtonLecturerNSurname);
            this.groupBoxLecturerName.Controls.Add(this.radioButtonLecturerTitleSurname);
            this.groupBoxLecturerName.Controls.Add(this.radioButtonLecturerTitleNameSurname);
            this.groupBoxLecturerName.Controls.Add(this.radioButtonLecturerNameSurname);
            this.groupBoxLecturerName.Controls.Add(this.radioButtonLecturerAcronym);
            this.groupBoxLecturerName.Location = new System.Drawing.Point(163, 46);
            this.groupBoxLecturerName.Name = "groupBoxLecturerName";
            this.groupBoxLecturerName.Size = new System.Drawing.Size(139, 212);
            this.groupBoxLecturerName.TabIndex = 3;
            this.groupBoxLecturerName.TabStop = false;
            this.groupBoxLecturerName.Text = "Öğretim Elemanı Adı";
            // 
            // checkBoxLecturerItalic
            // 
            this.checkBoxLecturerItalic.AutoSize = true;
            this.checkBoxLecturerItalic.Location = new System.Drawing.Point(69, 20);
            this.checkBoxLecturerItalic.Name = "checkBoxLecturerItalic";
            this.checkBoxLecturerItalic.Size = new System.Drawing.Size(48, 17);
            this.checkBoxLecturerItalic.TabIndex = 1;
            this.checkBoxLecturerItalic.Text = "İtalik";
            this.checkBoxLecturerItalic.UseVisualStyleBackColor = true;
            this.checkBoxLecturerItalic.CheckedChanged += new System.EventHandler(this.checkBoxFont_CheckedChanged);
            // 
            // checkBoxLecturerBold
            // 
            this.checkBoxLecturerBold.AutoSize = true;
            this.checkBoxLecturerBold.Location = new System.Drawing.Point(14, 20);
            this.checkBoxLecturerBold.Name = "checkBoxLecturerBold";
            this.checkBoxLecturerBold.Size = new System.Drawing.Size(49, 17);
            this.checkBoxLecturerBold.TabIndex = 0;
            this.checkBoxLecturerBold.Text = "Kalın";
            this.checkBoxLecturerBold.UseVisualStyleBackColor = true;
            this.checkBoxLecturerBold.CheckedChanged += new System.EventHandler(this.checkBoxFont_CheckedChanged);
            // 
            // radioButtonLecturerTitleNSurname
            // 
            this.radioButtonLecturerTitleNSurname.AutoSize = true;
            this.radioButtonLecturerTitleNSurname.Location = new System.Drawing.Point(13, 135);
            this.radioButtonLecturerTitleNSurname.Name = "radioButtonLecturerTitleNSurname";
            this.radioButtonLecturerTitleNSurname.Size = new System.Drawing.Size(103, 17);
            this.radioButtonLecturerTitleNSurname.TabIndex = 6;
            this.radioButtonLecturerTitleNSurname.TabStop = true;
            this.radioButtonLecturerTitleNSurname.Text = "Unvan A. Soyad";
            this.radioButtonLecturerTitleNSurname.UseVisualStyleBackColor = true;
            this.radioButtonLecturerTitleNSurname.CheckedChanged += new System.EventHandler(this.radioButtonLecturer_CheckedChanged);
            // 
            // radioButtonLecturerNSurname
            // 
            this.radioButtonLecturerNSurname.AutoSize = true;
            this.radioButtonLecturerNSurname.Location = new System.Drawing.Point(13, 89);
            this.radioButtonLecturerNSurname.Name = "radioButtonLecturerNSurname";
            this.radioButtonLecturerNSurname.Size = new System.Drawing.Size(68, 17);
            this.radioButtonLecturerNSurname.TabIndex = 4;
            this.radioButtonLecturerNSurname.TabStop = true;
            this.radioButtonLecturerNSurname.Text = "A. Soyad";
            this.radioButtonLecturerNSurname.UseVisualStyleBackColor = true;
            this.radioButtonLecturerNSurname.CheckedChanged += new System.EventHandler(this.radioButtonLecturer_CheckedChanged);
            // 
            // radioButtonLecturerTitleSurname
            // 
            this.radioButtonLecturerTitleSurname.AutoSize = true;
            this.radioButtonLecturerTitleSurname.Location = new System.Drawing.Point(13, 112);
            this.radioButtonLecturerTitleSurname.Name = "radioButtonLecturerTitleSurname";
            this.radioButtonLecturerTitleSurname.Size = new System.Drawing.Size(90, 17);
            this.radioButtonLecturerTitleSurname.TabIndex = 5;
            this.radioButtonLecturerTitleSurname.TabStop = true;
            this.radioButtonLecturerTitleSurname.Text = "Unvan Soyad";
            this.radioButtonLecturerTitleSurname.UseVisualStyleBackColor = true;
            this.radioButtonLecturerTitleSurname.CheckedChanged += new System.EventHandler(this.radioButtonLecturer_CheckedChanged);
            // 
            // radioButtonLecturerTitleNameSurname
            // 
            this.radioButtonLecturerTitleNameSurname.AutoSize = true;
            this.radioButtonLecturerTitleNameSurname.Location = new System.Drawing.Point(13, 158);
            this.radioButtonLecturerTitleNameSurname.Name = "radioButtonLecturerTitleNameSurname";
            this.radioButtonLecturerTitleNameSurname.Size = new System.Drawing.Size(106, 17);
            this.radioButtonLecturerTitleNameSurname.TabIndex = 7;
            this.radioButtonLecturerTitleNameSurname.TabStop = true;
            this.radioButtonLecturerTitleNameSurname.Text = "Unvan Ad Soyad";
            this.radioButtonLecturerTitleNameSurname.UseVisualStyleBackColor = true;
            this.radioButtonLecturerTitleNameSurname.CheckedChanged += new System.EventHandler(this.radioButtonLecturer_CheckedChanged);
            // 
            // radioButtonLecturerNameSurname
            // 
            this.radioButtonLecturerNameSurname.AutoSize = true;
            this.radioButtonLecturerNameSurname.Location = new System.Drawing.Point(13, 66);
            this.radioButtonLecturerNameSurname.Name = "radioButtonLecturerNameSurname";
            this.radioButtonLecturerNameSurname.Size = new System.Drawing.Size(71, 17);
            this.radioButtonLecturerNameSurname.TabIndex = 3;
            this.radioButtonLecturerNameSurname.TabStop = true;
            this.radioButtonLecturerNameSurname.Text = "Ad Soyad";
            this.radioButtonLecturerNameSurname.UseVisualStyleBackColor = true;
            this.radioButtonLecturerNameSurname.CheckedChanged += new System.EventHandler(this.radioButtonLecturer_CheckedChanged);
            // 
            // radioButtonLecturerAcronym
            // 
            this.radioButtonLecturerAcronym.AutoSize = true;
            this.radioButtonLecturerAcronym.Location = new System.Drawing.Point(13, 43);
            this.radioButtonLecturerAcronym.Name = "radioButtonLecturerAcronym";
            this.radioButtonLecturerAcronym.Size = new System.Drawing.Size(58, 17);
            this.radioButtonLecturerAcronym.TabIndex = 2;
            this.radioButtonLecturerAcronym.TabStop = true;
            this.radioButtonLecturerAcronym.Text = "Rumuz";
            this.radioButtonLecturerAcronym.UseVisualStyleBackColor = true;
            this.radioButtonLecturerAcronym.CheckedChanged += new System.EventHandler(this.radioButtonLecturer_CheckedChanged);
            // 
            // groupBoxClassroom
            // 
            this.groupBoxClassroom.Controls.Add(this.radioButtonClassroomBuildingAcronym);
            this.groupBoxClassroom.Controls.Add(this.checkBoxClassroomItalic);
            this.groupBoxClassroom.Controls.Add(this.checkBoxClassroomBold);
            this.groupBoxClassroom.Controls.Add(this.radioButtonClassroomBuildingFloorAcronym);
            this.groupBoxClassroom.Controls.Add(this.radioButtonClassroomFloorAcronym);
            this.groupBoxClassroom.Controls.Add(this.radioButtonClassroomName);
            this.groupBoxClassroom.Controls.Add(this.radioButtonClassroomAcronym);
            this.groupBoxClassroom.Location = new System.Drawing.Point(308, 46);
            this.groupBoxClassroom.Name = "groupBoxClassroom";
            this.groupBoxClassroom.Size = new System.Drawing.Size(139, 212);
            this.groupBoxClassroom.TabIndex = 4;
            this.groupBoxClassroom.TabStop = false;
            this.groupBoxClassroom.Text = "Derslik Adı";
            // 
            // radioButtonClassroomBuildingAcronym
            // 
            this.radioButtonClassroomBuildingAcronym.AutoSize = true;
            this.radioButtonClassroomBuildingAcronym.Location = new System.Drawing.Point(13, 112);
            this.radioButtonClassroomBuildingAcronym.Name = "radioButtonClassroomBuildingAcronym";
            this.radioButtonClassroomBuildingAcronym.Size = new System.Drawing.Size(84, 17);
            this.radioButtonClassroomBuildingAcronym.TabIndex = 5;
            this.radioButtonClassroomBuildingAcronym.TabStop = true;
            this.radioButtonClassroomBuildingAcronym.Text = "Bina/Rumuz";
            this.radioButtonClassroomBuildingAcronym.UseVisualStyleBackColor = true;
            this.radioButtonClassroomBuildingAcronym.CheckedChanged += new System.EventHandler(this.radioButtonClassroom_CheckedChanged);
            // 
            // checkBoxClassroomItalic
            // 
            this.checkBoxClassroomItalic.AutoSize = true;
            this.checkBoxClassroomItalic.Location = new System.Drawing.Point(68, 20);
            this.checkBoxClassroomItalic.Name = "checkBoxClassroomItalic";
            this.checkBoxClassroomItalic.Size = new System.Drawing.Size(48, 17);
            this.checkBoxClassroomItalic.TabIndex = 1;
            this.checkBoxClassroomItalic.Text = "İtalik";
            this.checkBoxClassroomItalic.UseVisualStyleBackColor = true;
            this.checkBoxClassroomItalic.CheckedChanged += new System.EventHandler(this.checkBoxFont_CheckedChanged);
            // 
            // checkBoxClassroomBold
            // 
            this.checkBoxClassroomBold.AutoSize = true;
            this.checkBoxClassroomBold.Location = new System.Drawing.Point(13, 20);
            this.checkBoxClassroomBold.Name = "checkBoxClassroomBold";
            this.checkBoxClassroomBold.Size = new System.Drawing.Size(49, 17);
            this.checkBoxClassroomBold.TabIndex = 0;
            this.checkBoxClassroomBold.Text = "Kalın";
            this.checkBoxClassroomBold.UseVisualStyleBackColor = true;
            this.checkBoxClassroomBold.CheckedChanged += new System.EventHandler(this.checkBoxFont_CheckedChanged);
            // 
            // radioButtonClassroomBuildingFloorAcronym
            // 
            this.radioButtonClassroomBuildingFloorAcronym.AutoSize = true;
            this.radioButtonClassroomBuildingFloorAcronym.Location = new System.Drawing.Point(13, 135);
            this.radioButtonClassroomBuildingFloorAcronym.Name = "radioButtonClassroomBuildingFloorAcronym";
            this.radioButtonClassroomBuildingFloorAcronym.Size = new System.Drawing.Size(105, 17);
            this.radioButtonClassroomBuildingFloorAcronym.TabIndex = 6;
            this.radioButtonClassroomBuildingFloorAcronym.TabStop = true;
            this.radioButtonClassroomBuildingFloorAcronym.Text = "Bina/Kat/Rumuz";
            this.radioButtonClassroomBuildingFloorAcronym.UseVisualStyleBackColor = true;
            this.radioButtonClassroomBuildingFloorAcronym.CheckedChanged += new System.EventHandler(this.radioButtonClassroom_CheckedChanged);
            // 
            // radioButtonClassroomFloorAcronym
            // 
            this.radioButtonClassroomFloorAcronym.AutoSize = true;
            this.radioButtonClassroomFloorAcronym.Location = new System.Drawing.Point(13, 89);
            this.radioButtonClassroomFloorAcronym.Name = "radioButtonClassroomFloorAcronym";
            this.radioButtonClassroomFloorAcronym.Size = new System.Drawing.Size(79, 17);
            this.radioButtonClassroomFloorAcronym.TabIndex = 4;
            this.radioButtonClassroomFloorAcronym.TabStop = true;
            this.radioButtonClassroomFloorAcronym.Text = "Kat/Rumuz";
            this.radioButtonClassroomFloorAcronym.UseVisualStyleBackColor = true;
            this.radioButtonClassroomFloorAcronym.CheckedChanged += new System.EventHandler(this.radioButtonClassroom_CheckedChanged);
            // 
            // radioButtonClassroomName
            // 
            this.radioButtonClassroomName.AutoSize = true;
            this.radioButtonClassroomName.Location = new System.Drawing.Point(13, 43);
            this.radioButtonClassroomName.Name = "radioButtonClassroomName";
            this.radioButtonClassroomName.Size = new System.Drawing.Size(40, 17);
            this.radioButtonClassroomName.TabIndex = 2;
            this.radioButtonClassroomName.TabStop = true;
            this.radioButtonClassroomName.Text = "Adı";
            this.radioButtonClassroomName.UseVisualStyleBackColor = true;
            this.radioButtonClassroomName.CheckedChanged += new System.EventHandler(this.radioButtonClassroom_CheckedChanged);
            // 
            // radioButtonClassroomAcronym
            // 
            this.radioButtonClassroomAcronym.AutoSize = true;
            this.radioButtonClassroomAcronym.Location = new System.Drawing.Point(13, 66);
            this.radioButtonClassroomAcronym.Name = "radioButtonClassroomAcronym";
            this.radioButtonClassroomAcronym.Size = new System.Drawing.Size(58, 17);
            this.radioButtonClassroomAcronym.TabIndex = 3;
            this.radioButtonClassroomAcronym.TabStop = true;
            this.radioButtonClassroomAcronym.Text = "Rumuz";
            this.radioButtonClassroomAcronym.UseVisualStyleBackColor = true;
            this.radioButtonClassroomAcronym.CheckedChanged += new System.EventHandler(this.radioButtonClassroom_CheckedChanged);
            // 
            // groupBoxClassName
            // 
            this.groupBoxClassName.Controls.Add(this.checkBoxClassItalic);
            this.groupBoxClassName.Controls.Add(this.checkBoxClassBold);
            this.groupBoxClassName.Controls.Add(this.radioButtonClassName);
            this.groupBoxClassName.Controls.Add(this.radioButtonClassAcronym);
            this.groupBoxClassName.Location = new System.Drawing.Point(18, 160);
            this.groupBoxClassName.Name = "groupBoxClassName";
            this.groupBoxClassName.Size = new System.Drawing.Size(139, 98);
            this.groupBoxClassName.TabIndex = 2;
            this.groupBoxClassName.TabStop = false;
            this.groupBoxClassName.Text = "Sınıf Adı";
            // 
            // checkBoxClassItalic
            // 
            this.checkBoxClassItalic.AutoSize = true;
            this.checkBoxClassItalic.Location = new System.Drawing.Point(65, 22);
            this.checkBoxClassItalic.Name = "checkBoxClassItalic";
            this.checkBoxClassItalic.Size = new System.Drawing.Size(48, 17);
            this.checkBoxClassItalic.TabIndex = 1;
            this.checkBoxClassItalic.Text = "İtalik";
            this.checkBoxClassItalic.UseVisualStyleBackColor = true;
            this.checkBoxClassItalic.CheckedChanged += new System.EventHandler(this.checkBoxFont_CheckedChanged);
            // 
            // checkBoxClassBold
            // 
            this.checkBoxClassBold.AutoSize = true;
            this.checkBoxClassBold.Location = new System.Drawing.Point(10, 22);
            this.checkBoxClassBold.Name = "checkBoxClassBold";
            this.checkBoxClassBold.Size = new System.Drawing.Size(49, 17);
            this.checkBoxClassBold.TabIndex = 0;
            this.checkBoxClassBold.Text = "Kalın";
            this.checkBoxClassBold.UseVisualStyleBackColor = true;
            this.checkBoxClassBold.CheckedChanged += new System.EventHandler(this.checkBoxFont_CheckedChanged);
            // 
            // radioButtonClassName
            // 
            this.radioButtonClassName.AutoSize = true;
            this.radioButtonClassName.Location = new System.Drawing.Point(10, 68);
            this.radioButtonClassName.Name = "radioButtonClassName";
            this.radioButtonClassName.Size = new System.Drawing.Size(40, 17);
            this.radioButtonClassName.TabIndex = 3;
            this.radioButtonClassName.TabStop = true;
            this.radioButtonClassName.Text = "Adı";
            this.radioButtonClassName.UseVisualStyleBackColor = true;
            this.radioButtonClassName.CheckedChanged += new System.EventHandler(this.radioButtonClass_CheckedChanged);
            // 
            // radioButtonClassAcronym
            // 
            this.radioButtonClassAcronym.AutoSize = true;
            this.radioButtonClassAcronym.Location = new System.Drawing.Point(10, 45);
            this.radioButtonClassAcronym.Name = "radioButtonClassAcronym";
            this.radioButtonClassAcronym.Size = new System.Drawing.Size(58, 17);
            this.radioButtonClassAcronym.TabIndex = 2;
            this.radioButtonClassAcronym.TabStop = true;
            this.radioButtonClassAcronym.Text = "Rumuz";
            this.radioButtonClassAcronym.UseVisualStyleBackColor = true;
            this.radioButtonClassAcronym.CheckedChanged += new System.EventHandler(this.radioButtonClass_CheckedChanged);
            // 
            // groupBoxObserverName
            // 
            this.groupBoxObserverName.Controls.Add(this.checkBoxObserverItalic);
            this.groupBoxObserverName.Controls.Add(this.checkBoxObserverBold);
            this.groupBoxObserverName.Controls.Add(this.radioButtonObserverTitleNSurname);
            this.groupBoxObserverName.Controls.Add(this.radioButtonObserverNSurname);
            this.groupBoxObserverName.Controls.Add(this.radioButtonObserverTitleSurname);
            this.groupBoxObserverName.Controls.Add(this.radioButtonObserverTitleNameSurname);
            this.groupBoxObserverName.Controls.Add(this.radioButtonObserverNameSurname);
            this.groupBoxObserverName.Controls.Add(this.radioButtonObserverAcronym);
            this.groupBoxObserverName.Location = new System.Drawing.Point(455, 46);
            this.groupBoxObserverName.Name = "groupBoxObserverName";
            this.groupBoxObserverName.Size = new System.Drawing.Size(137, 212);
            this.groupBoxObserverName.TabIndex = 5;
            this.groupBoxObserverName.TabStop = false;
            this.groupBoxObserverName.Text = "Gözetmen Adları";
            // 
            // checkBoxObserverItalic
            // 
            this.checkBoxObserverItalic.AutoSize = true;
            this.checkBoxObserverItalic.Location = new System.Drawing.Point(63, 20);
            this.checkBoxObserverItalic.Name = "checkBoxObserverItalic";
            this.checkBoxObserverItalic.Size = new System.Drawing.Size(48, 17);
            this.checkBoxObserverItalic.TabIndex = 1;
            this.checkBoxObserverItalic.Text = "İtalik";
            this.checkBoxObserverItalic.UseVisualStyleBackColor = true;
            this.checkBoxObserverItalic.CheckedChanged += new System.EventHandler(this.checkBoxFont_CheckedChanged);
            // 
            // checkBoxObserverBold
            // 
            this.checkBoxObserverBold.AutoSize = true;
            this.checkBoxObserverBold.Location = new System.Drawing.Point(8, 20);
            this.checkBoxObserverBold.Name = "checkBoxObserverBold";
            this.checkBoxObserverBold.Size = new System.Drawing.Size(49, 17);
            this.checkBoxObserverBold.TabIndex = 0;
            this.checkBoxObserverBold.Text = "Kalın";
            this.checkBoxObserverBold.UseVisualStyleBackColor = true;
            this.checkBoxObserverBold.CheckedChanged += new System.EventHandler(this.checkBoxFont_CheckedChanged);
            // 
            // radioButtonObserverTitleNSurname
            // 
            this.radioButtonObserverTitleNSurname.AutoSize = true;
            this.radioButtonObserverTitleNSurname.Location = new System.Drawing.Point(8, 135);
            this.radioButtonObserverTitleNSurname.Name = "radioButtonObserverTitleNSurname";
            this.radioButtonObserverTitleNSurname.Size = new System.Drawing.Size(103, 17);
            this.radioButtonObserverTitleNSurname.TabIndex = 6;
            this.radioButtonObserverTitleNSurname.TabStop = true;
            this.radioButtonObserverTitleNSurname.Text = "Unvan A. Soyad";
            this.radioButtonObserverTitleNSurname.UseVisualStyleBackColor = true;
            this.radioButtonObserverTitleNSurname.CheckedChanged += new System.EventHandler(this.radioButtonObserver_CheckedChanged);
            // 
            // radioButtonObserverNSurname
            // 
            this.radioButtonObserverNSurname.AutoSize = true;
            this.radioButtonObserverNSurname.Location = new System.Drawing.Point(8, 89);
            this.radioButtonObserverNSurname.Name = "radioButtonObserverNSurname";
            this.radioButtonObserverNSurname.Size = new System.Drawing.Size(68, 17);
            this.radioButtonObserverNSurname.TabIndex = 4;
            this.radioButtonObserverNSurname.TabStop = true;
            this.radioButtonObserverNSurname.Text = "A. Soyad";
            this.radioButtonObserverNSurname.UseVisualStyleBackColor = true;
            this.radioButtonObserverNSurname.CheckedChanged += new System.EventHandler(this.radioButtonObserver_CheckedChanged);
            // 
            // radioButtonObserverTitleSurname
            // 
            this.radioButtonObserverTitleSurname.AutoSize = true;
            this.radioButtonObserverTitleSurname.Location = new System.Drawing.Point(8, 112);
            this.radioButtonObserverTitleSurname.Name = "radioButtonObserverTitleSurname";
            this.radioButtonObserverTitleSurname.Size = new System.Drawing.Size(90, 17);
            this.radioButtonObserverTitleSurname.TabIndex = 5;
            this.radioButtonObserverTitleSurname.TabStop = true;
            this.radioButtonObserverTitleSurname.Text = "Unvan Soyad";
            this.radioButtonObserverTitleSurname.UseVisualStyleBackColor = true;
            this.radioButtonObserverTitleSurname.CheckedChanged += new System.EventHandler(this.radioButtonObserver_CheckedChanged);
            // 
            // radioButtonObserverTitleNameSurname
            // 
            this.radioButtonObserverTitleNameSurname.AutoSize = true;
            this.radioButtonObserverTitleNameSurname.Location = new System.Drawing.Point(8, 158);
            this.radioButtonObserverTitleNameSurname.Name = "radioButtonObserverTitleNameSurname";
            this.radioButtonObserverTitleNameSurname.Size = new System.Drawing.Size(106, 17);
            this.radioButtonObserverTitleNameSurname.TabIndex = 7;
            this.radioButtonObserverTitleNameSurname.TabStop = true;
            this.radioButtonObserverTitleNameSurname.Text = "Unvan Ad Soyad";
            this.radioButtonObserverTitleNameSurname.UseVisualStyleBackColor = true;
            this.radioButtonObserverTitleNameSurname.CheckedChanged += new System.EventHandler(this.radioButtonObserver_CheckedChanged);
            // 
            // radioButtonObserverNameSurname
            // 
            this.radioButtonObserverNameSurname.AutoSize = true;
            this.radioButtonObserverNameSurname.Location = new System.Drawing.Point(8, 66);
            this.radioButtonObserverNameSurname.Name = "radioButtonObserverNameSurname";
            this.radioButtonObserverNameSurname.Size = new System.Drawing.Size(71, 17);
            this.radioButtonObserverNameSurname.TabIndex = 3;
            this.radioButtonObserverNameSurname.TabStop = true;
            this.radioButtonObserverNameSurname.Text = "Ad Soyad";
            this.radioButtonObserverNameSurname.UseVisualStyleBackColor = true;
            this.radioButtonObserverNameSurname.CheckedChanged += new System.EventHandler(this.radioButtonObserver_CheckedChanged);
            // 
            // radioButtonObserverAcronym
            // 
            this.radioButtonObserverAcronym.AutoSize = true;
            this.radioButtonObserverAcronym.Location = new System.Drawing.Point(8, 43);
            this.radioButtonObserverAcronym.Name = "radioButtonObserverAcronym";
            this.radioButtonObserverAcronym.Size = new System.Drawing.Size(58, 17);
            this.radioButtonObserverAcronym.TabIndex = 2;
            this.radioButtonObserverAcronym.TabStop = true;
            this.radioButtonObserverAcronym.Text = "Rumuz";
            this.radioButtonObserverAcronym.UseVisualStyleBackColor = true;
            this.radioButtonObserverAcronym.CheckedChanged += new System.EventHandler(this.radioButtonObserver_CheckedChanged);
            // 
            // checkBoxShowObservers
            // 
            this.checkBoxShowObservers.AutoSize = true;
            this.checkBoxShowObservers.Location = new System.Drawing.Point(9, 25);
            this.checkBoxShowObservers.Name = "checkBoxShowObservers";
            this.checkBoxShowObservers.Size = new System.Drawing.Size(119, 17);
            this.checkBoxShowObservers.TabIndex = 0;
            this.checkBoxShowObservers.Text = "Gözetmenleri göster";
            this.checkBoxShowObservers.UseVisualStyleBackColor = true;
            this.checkBoxShowObservers.CheckedChanged += new System.EventHandler(this.checkBoxFont_CheckedChanged);
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonOK.Image = global::PelraVex.Properties.Resources.dialog_ok_24;
            this.buttonOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonOK.Location = new System.Drawing.Point(343, 405);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(118, 36);
            this.buttonOK.TabIndex = 9;
            this.buttonOK.Text = "Tamam";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCancel.Image = global::PelraVex.Properties.Resources.dialog_cancel_24;
            this.buttonCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonCancel.Location = new System.Drawing.Point(474, 405);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(118, 36);
            this.buttonCancel.TabIndex = 10;
            this.buttonCancel.Text = "İptal";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // groupBoxOptions
            // 
            this.groupBoxOptions.Controls.Add(this.checkBoxEmphasizeLecturer);
            this.groupBoxOptions.Controls.Add(this.checkBoxShowObservers);
            this.groupBoxOptions.Controls.Add(this.checkBoxShowAcronyms);
            this.groupBoxOptions.Location = new System.Drawing.Point(18, 264);
            this.groupBoxOptions.Name = "groupBoxOptions";
            this.groupBoxOptions.Size = new System.Drawing.Size(284, 135);
            this.groupBoxOptions.TabIndex = 6;
            this.groupBoxOptions.TabStop = false;
            this.groupBoxOptions.Text = "Diğer Seçenekler";
            // 
            // checkBoxEmphasizeLecturer
            // 
            this.checkBoxEmphasizeLecturer.AutoSize = true;
            this.checkBoxEmphasizeLecturer.Location = new System.Drawing.Point(9, 48);
            this.checkBoxEmphasizeLecturer.Name = "checkBoxEmphasizeLecturer";
            this.checkBoxEmphasizeLecturer.Size = new System.Drawing.Size(210, 17);
            this.checkBoxEmphasizeLecturer.TabIndex = 1;
            this.checkBoxEmphasizeLecturer.Text = "Öğretim elemanının kendi ismini vurgula";
            this.checkBoxEmphasizeLecturer.UseVisualStyleBackColor = true;
            this.checkBoxEmphasizeLecturer.CheckedChanged += new System.EventHandler(this.checkBoxFont_CheckedChanged);
            // 
            // checkBoxShowAcronyms
            // 
            this.checkBoxShowAcronyms.AutoSize = true;
            this.checkBoxShowAcronyms.Location = new System.Drawing.Point(9, 71);
            this.checkBoxShowAcronyms.Name = "checkBoxShowAcronyms";
            this.checkBoxShowAcronyms.Size = new System.Drawing.Size(217, 17);
            this.checkBoxShowAcronyms.TabIndex = 2;
            this.checkBoxShowAcronyms.Text = "Kısaltmalar listesini tablonun sonuna ekle";
            this.checkBoxShowAcronyms.UseVisualStyleBackColor = true;
            // 
            // groupBoxSampleCourseCell
            // 
            this.groupBoxSampleCourseCell.BackColor = System.Drawing.SystemColors.Window;
            this.groupBoxSampleCourseCell.Controls.Add(this.richTextBoxCell);
            this.groupBoxSampleCourseCell.Location = new System.Drawing.Point(310, 264);
            this.groupBoxSampleCourseCell.Name = "groupBoxSampleCourseCell";
            this.groupBoxSampleCourseCell.Size = new System.Drawing.Size(282, 135);
            this.groupBoxSampleCourseCell.TabIndex = 7;
            this.groupBoxSampleCourseCell.TabStop = false;
            this.groupBoxSampleCourseCell.Text = "Önizleme";
            // 
            // richTextBoxCell
            // 
            this.richTextBoxCell.BackColor = System.Drawing.SystemColors.Window;
            this.richTextBoxCell.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBoxCell.DetectUrls = false;
            this.richTextBoxCell.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBoxCell.Location = new System.Drawing.Point(16, 24);
            this.richTextBoxCell.Name = "richTextBoxCell";
            this.richTextBoxCell.ReadOnly = true;
            this.richTextBoxCell.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.richTextBoxCell.ShortcutsEnabled = false;
            this.richTextBoxCell.Size = new System.Drawing.Size(248, 97);
            this.richTextBoxCell.TabIndex = 0;
            this.richTextBoxCell.Text = "";
            // 
            // labelDescription
            // 
            this.labelDescription.BackColor = System.Drawing.SystemColors.Control;
            this.labelDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDescription.Location = new System.Drawing.Point(12, 9);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(580, 23);
            this.labelDescription.TabIndex = 0;
            this.labelDescription.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonLoadDefaults
            // 
            this.buttonLoadDefaults.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonLoadDefaults.Image = global::PelraVex.Properties.Resources.refresh_24;
            this.buttonLoadDefaults.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonLoadDefaults.Location = new System.Drawing.Point(18, 405);
            this.buttonLoadDefaults.Name = "buttonLoadDefaults";
            this.buttonLoadDefaults.Size = new System.Drawing.Size(226, 36);
            this.buttonLoadDefaults.TabIndex = 8;
            this.buttonLoadDefaults.Text = "Varsayılan Ayarları Geri Yükle";
            this.buttonLoadDefaults.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonLoadDefaults.UseVisualStyleBackColor = true;
            this.buttonLoadDefaults.Click += new System.EventHandler(this.buttonLoadDefaults_Click);
            // 
            // FormReportPreferences
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(603, 452);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.buttonLoadDefaults);
            this.Controls.Add(this.groupBoxSampleCourseCell);
            this.Controls.Add(this.groupBoxOptions);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupBoxObserverName);
            this.Controls.Add(this.groupBoxClassName);
            this.Controls.Add(this.groupBoxClassroom);
            this.Controls.Add(this.groupBoxLecturerName);
            this.Controls.Add(this.groupBoxCourseExamName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormReportPreferences";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Rapor Seçenekleri";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormReportPreferences_FormClosing);
            this.Load += new System.EventHandler(this.FormReportPreferences_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormReportPreferences_KeyDown);
            this.groupBoxCourseExamName.ResumeLayout(false);
            this.groupBoxCourseExamName.PerformLayout();
            this.groupBoxLecturerName.ResumeLayout(false);
            this.groupBoxLecturerName.PerformLayout();
            this.groupBoxClassroom.ResumeLayout(false);
            this.groupBoxClassroom.PerformLayout();
            this.groupBoxClassName.ResumeLayout(false);
            this.groupBoxClassName.PerformLayout();
            this.groupBoxObserverName.ResumeLayout(false);
            this.groupBoxObserverName.PerformLayout();
            this.groupBoxOptions.ResumeLayout(false);
            this.groupBoxOptions.PerformLayout();
            this.groupBoxSampleCourseCell.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBoxCourseExamName;
        private System.Windows.Forms.RadioButton radioButtonCourseCodeName;
        private System.Windows.Forms.RadioButton radioButtonCourseName;
        private System.Windows.Forms.RadioButton radioButtonCourseCode;
        private System.Windows.Forms.GroupBox groupBoxLecturerName;
        private System.Windows.Forms.RadioButton radioButtonLecturerTitleNameSurname;
        private System.Windows.Forms.RadioButton radioButtonLecturerNameSurname;
        private System.Windows.Forms.RadioButton radioButtonLecturerAcronym;
        private System.Windows.Forms.GroupBox groupBoxClassroom;
        private System.Windows.Forms.RadioButton radioButtonClassroomName;
        private System.Windows.Forms.RadioButton radioButtonClassroomAcronym;
        private System.Windows.Forms.GroupBox groupBoxClassName;
        private System.Windows.Forms.RadioButton radioButtonClassName;
        private System.Windows.Forms.RadioButton radioButtonClassAcronym;
        private System.Windows.Forms.GroupBox groupBoxObserverName;
        private System.Windows.Forms.RadioButton radioButtonObserverTitleNameSurname;
        private System.Windows.Forms.RadioButton radioButtonObserverNameSurname;
        private System.Windows.Forms.RadioButton radioButtonObserverAcronym;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.GroupBox groupBoxOptions;
        private System.Windows.Forms.CheckBox checkBoxShowObservers;
        private System.Windows.Forms.CheckBox checkBoxShowAcronyms;
        private System.Windows.Forms.GroupBox groupBoxSampleCourseCell;
        private System.Windows.Forms.Label labelDescription;
        private System.Windows.Forms.Button buttonLoadDefaults;
        private System.Windows.Forms.RadioButton radioButtonLecturerTitleSurname;
        private System.Windows.Forms.RadioButton radioButtonObserverTitleSurname;
        private System.Windows.Forms.RadioButton radioButtonClassroomBuildingFloorAcronym;
        private System.Windows.Forms.RadioButton radioButtonClassroomFloorAcronym;
        private System.Windows.Forms.RadioButton radioButtonLecturerTitleNSurname;
        private System.Windows.Forms.RadioButton radioButtonLecturerNSurname;
        private System.Windows.Forms.RadioButton radioButtonObserverTitleNSurname;
        private System.Windows.Forms.RadioButton radioButtonObserverNSurname;
        private System.Windows.Forms.CheckBox checkBoxCourseItalic;
        private System.Windows.Forms.CheckBox checkBoxCourseBold;
        private System.Windows.Forms.CheckBox checkBoxClassItalic;
        private System.Windows.Forms.CheckBox checkBoxClassBold;
        private System.Windows.Forms.CheckBox checkBoxLecturerItalic;
        private System.Windows.Forms.CheckBox checkBoxLecturerBold;
        private System.Windows.Forms.CheckBox checkBoxClassroomItalic;
        private System.Windows.Forms.CheckBox checkBoxClassroomBold;
        private System.Windows.Forms.CheckBox checkBoxObserverItalic;
        private System.Windows.Forms.CheckBox checkBoxObserverBold;
        private System.Windows.Forms.RadioButton radioButtonClassroomBuildingAcronym;
        private System.Windows.Forms.RichTextBox richTextBoxCell;
        private System.Windows.Forms.CheckBox checkBoxEmphasizeLecturer;
    }
}
