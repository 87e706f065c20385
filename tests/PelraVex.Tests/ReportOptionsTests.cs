/*
 * Drives the reports window's options dialog and its style menu, opening FormRapor through
 * ReportTests.Open and answering each modal dialog with the callback passed to Dialogs.Run. Each
 * test checks the report twice: as text through ReportTests.Text, and as raw HTML through Html, so
 * that tags such as <b> and the page's CSS can be matched. Both tests change shared static state
 * (the stored report preferences, a CSS file in the Styles folder and the style held by rapor) and
 * put it back in finally, so later tests see the defaults.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PelraVex.Tests
{
    /// <summary>The reports window's options dialog (Seçenekler) and its style menu.</summary>
    public class ReportOptionsTests
    {
        /// <summary>
        /// DocumentText is the markup as loaded, tags and embedded style included, unlike the
        /// collapsed inner text ReportTests.Text returns.
        /// </summary>
        static string Html(Form f) => Dialogs.Get<WebBrowser>(f, "webBrowser1").DocumentText;

        [Fact]
        public void OptionsChosenWithOkChangeTheReport()
        {
            // Closing the reports window stores its preferences: they are put back afterwards.
            var saved = ayarlar.ReportPreferences;
            // ToList gives the settings a new list, so the list object kept in saved stays
            // untouched if the preferences list is changed in place; finally restores that
            // original object.
            ayarlar.ReportPreferences = saved.ToList();
            try
            {
                using (FormRapor f = ReportTests.Open(TestData.Tablo()))
                {
                    Dialogs.Get<ComboBox>(f, "comboBox_kategori").SelectedIndex = 0; // Tüm Program, Pazartesi
                    // These baseline checks (full lecturer name, bold course code) are what make
                    // the DoesNotContain checks after the dialog meaningful.
                    Assert.Contains("Dr. Ayşe Yılmaz", ReportTests.Text(f));
                    Assert.Contains("<b>BIL101", Html(f));

                    // Setting DialogResult on the dialog closes it as if OK were pressed, and the
                    // report is rebuilt with the new choices.
                    Dialogs.Run(() => Dialogs.Call(f, "toolStripButtonPreferences_Click"), d =>
                    {
                        Dialogs.Get<RadioButton>(d, "radioButtonLecturerAcronym").Checked = true;
                        Dialogs.Get<CheckBox>(d, "checkBoxCourseBold").Checked = false;
                        d.DialogResult = DialogResult.OK;
                    });
                    Assert.DoesNotContain("Ayşe Yılmaz", ReportTests.Text(f));
                    // With the acronym option the lecturer appears by her Rumuz, "AY", instead of
                    // her name.
                    Assert.Contains("AY", ReportTests.Text(f));
                    Assert.DoesNotContain("<b>BIL101", Html(f));

                    // Cancel leaves the report as it was.
                    Dialogs.Run(() => Dialogs.Call(f, "toolStripButtonPreferences_Click"), d =>
                    {
                        Dialogs.Get<RadioButton>(d, "radioButtonLecturerNameSurname").Checked = true;
                        d.DialogResult = DialogResult.Cancel;
                    });
                    // The name is still missing: the radio button changed before Cancel was
                    // discarded, and the acronym setting from the OK above remains.
                    Assert.DoesNotContain("Ayşe Yılmaz", ReportTests.Text(f));
                }
            }
            finally
            {
                ayarlar.ReportPreferences = saved;
            }
        }

        [Fact]
        public void StyleMenuSwitchesTheReportsCss()
        {
            // The file must exist before the window opens, since the menu checked below already
            // lists it.
            string css = Path.Combine(utils.ExecutablePath, "Styles", "Deneme.css");
            File.WriteAllText(css, ".course_text { color: #123456; }");
            try
            {
                using (FormRapor f = ReportTests.Open(TestData.Tablo()))
                {
                    Dialogs.Get<ComboBox>(f, "comboBox_kategori").SelectedIndex = 0;
                    var menu = Dialogs.Get<ToolStripDropDownButton>(f, "toolStripDropDownButtonCSS");
                    // OrderBy makes the check independent of menu order; it expects Default.css
                    // and the new file to be the only styles present.
                    Assert.Equal(new[] { "Default", "Deneme" }, menu.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text).OrderBy(s => s));
                    Assert.DoesNotContain("#123456", Html(f));

                    menu.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Deneme").PerformClick();
                    Assert.Equal("Deneme", menu.Text);
                    Assert.Contains(".course_text { color: #123456; }", Html(f));
                    Assert.Contains("BIL101", ReportTests.Text(f));

                    menu.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Default").PerformClick();
                    Assert.DoesNotContain("#123456", Html(f));
                    // Switching back embeds the whole text of Default.css again.
                    Assert.Contains(File.ReadAllText(Path.Combine(utils.ExecutablePath, "Styles", "Default.css")), Html(f));
                }
            }
            finally
            {
                File.Delete(css);
                // rapor keeps the last chosen style statically, so it is reset from the CSS file
                // after Deneme.css is gone.
                rapor.SetStyle(utils.LoadCSSFile());
            }
        }
    }
}
