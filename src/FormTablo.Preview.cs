/*
 * Drives the preview strip and the pop-up preview window of the main form. Three toggle buttons
 * each add to toolStripPreview a separator plus one text button per lecturer, class or room entry,
 * and remove that group again by name prefix on the next click. The supervisor handlers fill the
 * shared previewForm with an HTML report from rapor and show or hide it. They act either on hover
 * or while the mouse is held down, depending on which of two menu items is checked. The keep-open
 * menu item blocks every hide path here, and the mouse-leave paths also leave the window up while
 * a FormPreview is the active form.
 */
namespace PelraVex
{
    using Microsoft.Win32;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    public partial class FormTablo : Form
    {
        /// <summary>
        /// Wired to every dynamic strip button below; it hides the preview only in hover mode, only
        /// when keep-open is off, and only while the preview is not the active form, so the window
        /// stays up once it has been activated.
        /// </summary>
        private void PreviewMouseLeave(object sender, EventArgs args)
        {
            if (toolStripMenuItemShowHover.Checked &&
                !(Form.ActiveForm is FormPreview) &&
                !toolStripMenuItemKeepOpen.Checked)
            {
                previewForm.Hide();
            }
        }

        /// <summary>
        /// The Checked state of toolStripButtonLecturer records whether the lecturer group is
        /// currently on the strip, so each click either removes the group or adds it.
        /// </summary>
        private void toolStripButtonLecturers_Click(object sender, EventArgs e)
        {
            if (toolStripButtonLecturer.Checked)
            {
                // Matching items are gathered first and removed afterwards, because removing
                // inside the first foreach would change the collection that loop is enumerating.
                List<ToolStripItem> forRemove = new List<ToolStripItem>();

                foreach (ToolStripItem item in toolStripPreview.Items)
                {
                    // The prefix catches both the separator "toolStripLecturer_Seperator" and
                    // every "toolStripLecturer_{Index}" button. The toggle button itself, named
                    // toolStripButtonLecturer, does not match and stays.
                    if (item.Name.StartsWith("toolStripLecturer"))
                    {
                        forRemove.Add(item);
                    }
                }

                foreach (var item in forRemove)
                {
                    toolStripPreview.Items.Remove(item);
                }

                toolStripButtonLecturer.Checked = false;
            }
            else
            {
                // Each group is appended at the end of the strip. Turning lecturers on, then
                // classes, then lecturers off and on again leaves the lecturer group after the
                // classes.
                ToolStripSeparator separator = new ToolStripSeparator();

                separator.Name = "toolStripLecturer_Seperator";
                toolStripPreview.Items.Add(separator);

                // Buttons follow the order of Tablo.OgrElmlarSirali; an empty list still adds the
                // separator, which the removal branch takes away again.
                foreach (ogrelm_t aux in Tablo.OgrElmlarSirali)
                {
                    ToolStripButton button = new ToolStripButton();

                    // For an entry with Index 7 the Name becomes "toolStripLecturer_7"; Tag holds
                    // the entry object itself and Text shows its Rumuz.
                    button.Name = string.Format("toolStripLecturer_{0}", aux.Index);
                    button.Tag = aux;
                    button.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    button.Text = aux.Rumuz;
                    // Every dynamic button gets the same five preview handlers, so lecturer, class
                    // and room buttons share one set of preview behaviour.
                    button.MouseDown += new MouseEventHandler(PreviewMouseDown);
                    button.MouseUp += new MouseEventHandler(PreviewMouseUp);
                    button.Click += new EventHandler(PreviewMouseClick);
                    button.MouseEnter += new EventHandler(PreviewMouseEnter);
                    button.MouseLeave += new EventHandler(PreviewMouseLeave);

                    toolStripPreview.Items.Add(button);
                }

                toolStripButtonLecturer.Checked = true;
            }
        }

        /// <summary>
        /// Same add/remove toggle as the lecturer group, keyed on the prefix "toolStripClasses" and
        /// filled from Tablo.SiniflarSirali.
        /// </summary>
        private void toolStripButtonClasses_Click(object sender, EventArgs e)
        {
            if (toolStripButtonClasses.Checked)
            {
                List<ToolStripItem> forRemove = new List<ToolStripItem>();

                foreach (ToolStripItem item in toolStripPreview.Items)
                {
                    if (item.Name.StartsWith("toolStripClasses"))
                    {
                        forRemove.Add(item);
                    }
                }

                foreach (var item in forRemove)
                {
                    toolStripPreview.Items.Remove(item);
                }

                toolStripButtonClasses.Checked = false;
            }
            else
            {
                ToolStripSeparator separator = new ToolStripSeparator();

                separator.Name = "toolStripClasses_Seperator";
                toolStripPreview.Items.Add(separator);

                foreach (sinif_t aux in Tablo.SiniflarSirali)
                {
                    ToolStripButton button = new ToolStripButton();

                    button.Name = string.Format("toolStripClasses_{0}", aux.Index);
                    button.Tag = aux;
                    button.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    button.Text = aux.Rumuz;
                    button.MouseDown += new MouseEventHandler(PreviewMouseDown);
                    button.MouseUp += new MouseEventHandler(PreviewMouseUp);
                    button.Click += new EventHandler(PreviewMouseClick);
                    button.MouseEnter += new EventHandler(PreviewMouseEnter);
                    button.MouseLeave += new EventHandler(PreviewMouseLeave);

                    toolStripPreview.Items.Add(button);
                }

                toolStripButtonClasses.Checked = true;
            }
        }

        /// <summary>
        /// Same add/remove toggle for rooms, keyed on the prefix "toolStripRooms" and filled from
        /// Tablo.DersliklerSirali.
        /// </summary>
        private void toolStripButtonRooms_Click(object sender, EventArgs e)
        {
            if (toolStripButtonRooms.Checked)
            {
                List<ToolStripItem> forRemove = new List<ToolStripItem>();

                foreach (ToolStripItem item in toolStripPreview.Items)
                {
                    if (item.Name.StartsWith("toolStripRooms"))
                    {
                        forRemove.Add(item);
                    }
                }

                foreach (var item in forRemove)
                {
                    toolStripPreview.Items.Remove(item);
                }

                toolStripButtonRooms.Checked = false;
            }
            else
            {
                ToolStripSeparator separator = new ToolStripSeparator();

                separator.Name = "toolStripRooms_Seperator";
                toolStripPreview.Items.Add(separator);

                foreach (derslik_t aux in Tablo.DersliklerSirali)
                {
                    ToolStripButton button = new ToolStripButton();

                    button.Name = string.Format("toolStripRooms_{0}", aux.Index);
                    button.Tag = aux;
                    button.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    button.Text = aux.Rumuz;
                    button.MouseDown += new MouseEventHandler(PreviewMouseDown);
                    button.MouseUp += new MouseEventHandler(PreviewMouseUp);
                    button.Click += new EventHandler(PreviewMouseClick);
                    button.MouseEnter += new EventHandler(PreviewMouseEnter);
                    button.MouseLeave += new EventHandler(PreviewMouseLeave);

                    toolStripPreview.Items.Add(button);
                }

                toolStripButtonRooms.Checked = true;
            }
        }

        /// <summary>
        /// In hover mode a click flips the preview: a hidden window is shown and passed to
        /// EnsurePreviewFormNotCoverTheToolStrip, and a shown one is hidden unless keep-open is
        /// checked. In click mode this does nothing, and MouseDown and MouseUp handle the window
        /// instead.
        /// </summary>
        private void toolStripButtonSupervisor_Click(object sender, EventArgs e)
        {
            if (toolStripMenuItemShowHover.Checked)
            {
                if (!previewForm.Visible)
                {
                    previewForm.Show();

                    EnsurePreviewFormNotCoverTheToolStrip();
                }
                else
                {
                    if (!toolStripMenuItemKeepOpen.Checked)
                    {
                        previewForm.Hide();
                    }
                }
            }
        }

        /// <summary>
        /// Hover-mode path for showing the report. previewForm is recreated when it was never made
        /// or has been disposed.
        /// </summary>
        private void toolStripButtonSupervizors_MouseEnter(object sender, EventArgs e)
        {
            if (toolStripMenuItemShowHover.Checked)
            {
                if ((previewForm == null) || (previewForm.IsDisposed))
                {
                    previewForm = new FormPreview();
                }

                // A minimized window is restored to Normal so that Show actually puts it on
                // screen.
                if (previewForm.WindowState == FormWindowState.Minimized)
                {
                    previewForm.WindowState = FormWindowState.Normal;
                }

                // The report preferences are set before the report text is generated, and HtmlDoc
                // wraps that text into a full document under the given title.
                rapor.SetPreferences(reports.GetReport(RAPOR.OGRELM_GOZETMEN_YUKU_TABLOSU));

                string str = rapor.Sinav_OgrElm_Tumu_GozetmenlikYukleri();
                string doc = rapor.HtmlDoc("Gözetmenlik Yükü", str);

                previewForm.SetHtml(doc);
                previewForm.Show();

                EnsurePreviewFormNotCoverTheToolStrip();
                // Select is called on this form last, after Show has brought up the preview.
                Select();
            }
        }

        /// <summary>
        /// Same hide rule as PreviewMouseLeave, applied to the supervisor button.
        /// </summary>
        private void toolStripButtonSupervizors_MouseLeave(object sender, EventArgs e)
        {
            if (toolStripMenuItemShowHover.Checked &&
                !(Form.ActiveForm is FormPreview) &&
                !toolStripMenuItemKeepOpen.Checked)
            {
                previewForm.Hide();
            }
        }

        /// <summary>
        /// Click-mode path. Nothing happens unless Tablo.SinavTakvimi is set; otherwise it builds
        /// the same report as the hover path and shows it while the button is held.
        /// </summary>
        private void toolStripButtonSupervizors_MouseDown(object sender, MouseEventArgs e)
        {
            if (!Tablo.SinavTakvimi)
            {
                return;
            }

            if (!toolStripMenuItemShowHover.Checked)
            {
                if ((previewForm == null) || previewForm.IsDisposed)
                {
                    previewForm = new FormPreview();
                }

                if (previewForm.WindowState == FormWindowState.Minimized)
                {
                    previewForm.WindowState = FormWindowState.Normal;
                }

                rapor.SetPreferences(reports.GetReport(RAPOR.OGRELM_GOZETMEN_YUKU_TABLOSU));

                string str = rapor.Sinav_OgrElm_Tumu_GozetmenlikYukleri();
                string doc = rapor.HtmlDoc("Gözetmenlik Yükü", str);

                previewForm.SetHtml(doc);
                previewForm.Show();

                EnsurePreviewFormNotCoverTheToolStrip();
                Select();
            }
        }

        private void toolStripButtonSupervizors_MouseUp(object sender, MouseEventArgs e)
        {
            // Ends the press started in MouseDown: in click mode the preview is hidden on release
            // unless keep-open is checked.
            if (!toolStripMenuItemShowHover.Checked && !toolStripMenuItemKeepOpen.Checked)
            {
                previewForm.Hide();
            }
        }

        /// <summary>
        /// Show-on-click and show-on-hover behave as a radio pair: choosing one clears the other,
        /// and the drop-down button takes the chosen item's text so the current mode shows on the
        /// strip.
        /// </summary>
        private void toolStripMenuItemShowClick_Click(object sender, EventArgs e)
        {
            toolStripMenuItemShowClick.Checked = true;
            toolStripMenuItemShowHover.Checked = false;
            toolStripDropDownButtonPreview.Text = toolStripMenuItemShowClick.Text;
        }

        private void toolStripMenuItemShowHover_Click(object sender, EventArgs e)
        {
            toolStripMenuItemShowClick.Checked = false;
            toolStripMenuItemShowHover.Checked = true;
            toolStripDropDownButtonPreview.Text = toolStripMenuItemShowHover.Text;
        }

        private void toolStripMenuItemKeepOpen_Click(object sender, EventArgs e)
        {
            // Keep-open is an independent toggle; while it is set, none of the hide branches in
            // these handlers run.
            toolStripMenuItemKeepOpen.Checked = !toolStripMenuItemKeepOpen.Checked;
        }
    }
}
