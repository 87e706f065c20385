namespace PelraVex.Properties {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelraVex.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static global::System.Drawing.Bitmap _100yil_24 {
            get {
                object obj = ResourceManager.GetObject("_100yil_24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap about_16 {
            get {
                object obj = ResourceManager.GetObject("about-16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap about_24 {
            get {
                object obj = ResourceManager.GetObject("about-24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap arrow_down_24 {
            get {
                object obj = ResourceManager.GetObject("arrow-down-24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap arrow_left_24 {
            get {
                object obj = ResourceManager.GetObject("arrow-left-24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap arrow_next_24 {
            get {
                object obj = ResourceManager.GetObject("arrow-next-24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap arrow_previous_24 {
            get {
                object obj = ResourceManager.GetObject("arrow-previous-24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap arrow_right_24 {
            get {
                object obj = ResourceManager.GetObject("arrow-right-24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap arrow_up_24 {
            get {
                object obj = ResourceManager.GetObject("arrow-up-24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap bell_24 {
            get {
                object obj = ResourceManager.GetObject("bell-24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap blog_16 {
            get {
                object obj = ResourceManager.GetObject("blog-16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap calendar_24 {
            get {
                object obj = ResourceManager.GetObject("calendar-24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap checklist_16 {
            get {
                object obj = ResourceManager.GetObject("checklist-16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap class_16 {
            get {
                object obj = ResourceManager.GetObject("class-16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap class_24 {
            get {
                object obj = ResourceManager.GetObject("class-24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap classroom_16 {
            get {
                object obj = ResourceManager.GetObject("classroom-16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap classroom_24 {
            get {
                object obj = ResourceManager.GetObject("classroom-24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap clock_24 {
            get {
                object obj = ResourceManager.GetObject("clock-24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap courses_16 {
            get {
                object obj = ResourceManager.GetObject("courses-16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap courses_24 {
            get {
                object obj = ResourceManager.GetObject("courses-24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap departments_16 {
            get {
                object obj = ResourceManager.GetObject("departments-16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap departments_24 {
            get {
                object obj = ResourceManager.GetObject("departments-24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap dialog_cancel_24 {
            get {
                object obj = ResourceManager.GetObject("dialog-cancel-24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap dialog_no_24 {
            get {
                object obj = ResourceManager.GetObject("dialog-no-24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap dialog_ok_24 {
            get {
                object obj = ResourceManager.GetObject("dialog-ok-24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap dialog_yes_24 {
            get {
                object obj = ResourceManager.GetObject("dialog-yes-24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap dialog_yes_all_24 {
            get {
                object obj = ResourceManager.GetObject("dialog-yes-all-24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap dot_24 {
            get {
                object obj = ResourceManager.GetObject("dot-24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap exam3_24 {
            get {
                object obj = ResourceManager.GetObject("exam3-24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap excel_export_16 {
            get {
                object obj = ResourceManager.GetObject("excel_export_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap excel_export_24 {
            get {
                object obj = ResourceManager.GetObject("excel-export-24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap excel_import_16 {
            get {
                object obj = ResourceManager.GetObject("excel_import_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap excel_import_24 {
            get {
                object obj = ResourceManager.GetObject("excel-import-24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap excel_template_16 {
            get {
                object obj = ResourceManager.GetObject("excel_template_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap excel_template_24 {
            get {
                object obj = ResourceManager.GetObject("excel-template-24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap exclamation_24 {
            get {
                object obj = ResourceManager.GetObject("exclamation-24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap exit_16 {
            get {
                object obj = ResourceManager.GetObject("exit-16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap eye_24 {
            get {
                object obj = ResourceManager.GetObject("eye-24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap file_close_16 {
            get {
                object obj = ResourceManager.GetObject("file-close-16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap file_close_24 {
            get {
                object obj = ResourceManager.GetObject("file-close-24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap file_excel_16 {
            get {
                object obj = ResourceManager.GetObject("file-excel-16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap file_excel_24 {
            get {
                object obj = ResourceManager.GetObject("file-excel-24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap file_html_24 {
            get {
                object obj = ResourceManager.GetObject("file-html-24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap file_new_16 {
            get {
                object obj = ResourceManager.GetObject("file-new-16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap file_new_24 {
            get {
                object obj = ResourceManager.GetObject("file-new-24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap file_open_16 {
            get {
                object obj = ResourceManager.GetObject("file-open-16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap file_open_24 {
            get {
                object obj = ResourceManager.GetObject("file-open-24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap file_pdf_24 {
            get {
                object obj = ResourceManager.GetObject("file-pdf-24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap file_save_16 {
            get {
                object obj = ResourceManager.GetObject("file-save-16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap file_save_24 {
            get {
                object obj = ResourceManager.GetObject("file-save-24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap file_save_as_16 {
            get {
                object obj = ResourceManager.GetObject("file-save-as-16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap file_word_24 {
            get {
                object obj = ResourceManager.GetObject("file-word-24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap group_16 {
            get {
                object obj = ResourceManager.GetObject("group-16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap group_24 {
            get {
                object obj = ResourceManager.GetObject("group-24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap help_16 {
            get {
                object obj = ResourceManager.GetObject("help-16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap import_16 {
            get {
                object obj = ResourceManager.GetObject("import-16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap import_24 {
            get {
                object obj = ResourceManager.GetObject("import-24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap index_16 {
            get {
                object obj = ResourceManager.GetObject("index-16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap index_delete_16 {
            get {
                object obj = ResourceManager.GetObject("index-delete-16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap index_delete_24 {
            get {
                object obj = ResourceManager.GetObject("index-delete-24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap item_add_24 {
            get {
                object obj = ResourceManager.GetObject("item-add-24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap item_edit_24 {
            get {
                object obj = ResourceManager.GetObject("item-edit-24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap item_remove_24 {
            get {
                object obj = ResourceManager.GetObject("item-remove-24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap justice_24 {
            get {
                object obj = ResourceManager.GetObject("justice-24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap lecturer3_16 {
            get {
                object obj = ResourceManager.GetObject("lecturer3-16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap lecturer3_24 {
            get {
                object obj = ResourceManager.GetObject("lecturer3-24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap license_16 {
            get {
                object obj = ResourceManager.GetObject("license-16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap page_landscape {
            get {
                object obj = ResourceManager.GetObject("page-landscape", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap page_margin_24 {
            get {
                object obj = ResourceManager.GetObject("page-margin-24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap page_portrait {
            get {
                object obj = ResourceManager.GetObject("page-portrait", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap page_style_24 {
            get {
                object obj = ResourceManager.GetObject("page-style-24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap placements_16 {
            get {
                object obj = ResourceManager.GetObject("placements-16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap print_24 {
            get {
                object obj = ResourceManager.GetObject("print-24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap print_preview_24 {
            get {
                object obj = ResourceManager.GetObject("print-preview-24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap printer_24 {
            get {
                object obj = ResourceManager.GetObject("printer-24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap refresh_16 {
            get {
                object obj = ResourceManager.GetObject("refresh-16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap refresh_24 {
            get {
                object obj = ResourceManager.GetObject("refresh-24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap report_16 {
            get {
                object obj = ResourceManager.GetObject("report-16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap report_24 {
            get {
                object obj = ResourceManager.GetObject("report-24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap settings_16 {
            get {
                object obj = ResourceManager.GetObject("settings-16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap settings_24 {
            get {
                object obj = ResourceManager.GetObject("settings-24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap table_16 {
            get {
                object obj = ResourceManager.GetObject("table-16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap table_24 {
            get {
                object obj = ResourceManager.GetObject("table-24", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap update_16 {
            get {
                object obj = ResourceManager.GetObject("update-16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap zoom_actual {
            get {
                object obj = ResourceManager.GetObject("zoom-actual", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap zoom_in {
            get {
                object obj = ResourceManager.GetObject("zoom-in", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap zoom_out {
            get {
                object obj = ResourceManager.GetObject("zoom-out", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
