/*
 * Drives the main window through start, menu handlers and close. It checks command-line opening,
 * settings that persist across starts, the main strips after a table closes, and the About and
 * Help responses. Closing FormMain writes the settings files, so the class snapshots every file in
 * utils.AppDataDirectory when constructed and restores them in Dispose, which xUnit calls after
 * each test. Modal windows are answered by a timer that polls Application.OpenForms, and private
 * members are reached through reflection.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace PelraVex.Tests
{
    public class MainTests : IDisposable
    {
        // Closing the main window writes the settings files; each test puts them back as they were.
        readonly string[] names = Directory.Exists(utils.AppDataDirectory) ? Directory.GetFiles(utils.AppDataDirectory) : new string[0];
        readonly byte[][] contents;

        public MainTests()
        {
            // Read in the same order as names so that Dispose can pair them by index.
            contents = names.Select(File.ReadAllBytes).ToArray();
        }

        public void Dispose()
        {
            // Files the test created are deleted first, then each original is rewritten byte for
            // byte.
            foreach (string f in Directory.GetFiles(utils.AppDataDirectory).Except(names))
                File.Delete(f);
            for (int i = 0; i < names.Length; i++)
                File.WriteAllBytes(names[i], contents[i]);
            // Reloads so the in-memory settings match the restored files for the next test.
            ayarlar.LoadSettings();
        }

        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, Private).GetValue(o);

        /// <summary>
        /// Passes null for both sender and args, so the handlers called through it must not read
        /// them.
        /// </summary>
        static void Call(object o, string name) => o.GetType().GetMethod(name, Private).Invoke(o, new object[] { null, null });

        /// <summary>
        /// Runs handler on main and answers the modal form it opens (found by type name) from a
        /// timer; gives back what read found on that form.
        /// </summary>
        static string Answer(Form main, string handler, string formType, Func<Form, string> read)
        {
            string result = null;
            // Polls every 50 ms; the ticks run inside the modal loop of the window the handler
            // opens.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Only a visible form of that type counts, so a hidden one is skipped.
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.GetType().Name == formType && x.Visible);
                if (f == null) return;
                // Stopped before read and Close so that a later tick cannot act on the same form
                // again.
                timer.Stop();
                result = read(f);
                f.Close();
            };
            timer.Start();
            // Disposing the timer once the handler returns stops it even if no form appeared;
            // result then stays null.
            using (timer)
                Call(main, handler);
            return result;
        }

        static FormMain Start(string file)
        {
            var m = new FormMain(file);
            m.Show();
            Application.DoEvents(); // Shown: the command-line file or the recent-files view
            return m;
        }

        [Fact]
        public void StartOpensTheFileGivenOnTheCommandLine()
        {
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".ott");
            // The saved table file is what the command line passes to the main window.
            utils.SaveTablo(TestData.Tablo(), file);
            try
            {
                using (FormMain m = Start(file))
                {
                    // With a file argument, the only MDI child is the opened table, and its title
                    // comes from the file.
                    FormTablo t = Assert.IsType<FormTablo>(Assert.Single(m.MdiChildren));
                    Assert.Equal("Test Ders Programı", t.Tablo.Tabloadi);
                    Assert.Equal(LicenseType.ANONYMOUS_FREE, lisans.License.LicenseType);
                    m.Close();
                }
                using (FormMain m = Start(""))
                {
                    // With an empty argument, the recent-files view is the only child.
                    Assert.IsType<FormLastUsedFiles>(Assert.Single(m.MdiChildren));
                    // Save and Save As have no table to save while the recent-files view is active.
                    Call(m, "MenuFileSave");
                    // The test passes if neither handler throws or opens a dialog.
                    Call(m, "MenuFileSaveAs");
                    m.Close();
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void SettingsSavedByClosingTheMainWindowAreReadAtTheNextStart()
        {
            using (FormMain m = Start(""))
            using (var s = new FormSettings())
            {
                s.Show();
                Field<TextBox>(s, "textBox_okul").Text = "Deneme Üniversitesi";
                Field<TextBox>(s, "textBox_birim").Text = "Deneme Fakültesi";
                Field<NumericUpDown>(s, "numericUpDown_gozetmen").Value = 45;
                // OK on the settings form stores the values in memory; closing the main window
                // then writes them to disk.
                Call(s, "button_tamam_Click");
                m.Close();
            }
            // A new start begins from the built-in defaults.
            ayarlar.Settings.SchoolName = "";
            // With the values cleared in memory, the next checks can pass only if Start reads the
            // saved files.
            ayarlar.Settings.Department = "";
            ayarlar.Settings.NumStudentsPerSupervizor = 30;

            using (FormMain m = Start(""))
            {
                Assert.Equal("Deneme Üniversitesi", ayarlar.Settings.SchoolName);
                Assert.Equal(45, ayarlar.Settings.NumStudentsPerSupervizor);
                // File > New offers them as the defaults.
                using (var n = new FormTableCreateNew())
                {
                    n.Show();
                    // The new-table form takes its initial school and department from the loaded
                    // settings.
                    Assert.Equal("Deneme Üniversitesi", Field<TextBox>(n, "textBox_okuladi").Text);
                    Assert.Equal("Deneme Fakültesi", Field<TextBox>(n, "textBox_birimadi").Text);
                }
                m.Close();
            }
        }

        [Fact]
        public void ClosingATableAfterTabloBilgileriGivesTheMainStripsTheirOwnItemsBack()
        {
            // An error in a window's handler reaches Application.ThreadException; under Mono the
            // program hangs after one in a close, so the test takes them itself.
            Exception error = null;
            // Keeps only the first exception reported.
            System.Threading.ThreadExceptionEventHandler onError = (o, e) => error = error ?? e.Exception;
            Application.ThreadException += onError;
            try
            {
                using (var w = new TabloWindow(TestData.Tablo()))
                {
                    // Opens the table information dialog and presses its OK button.
                    Dialogs.Run(() => Dialogs.Call(w.Form, "ToolStripMenuItem_bilgiler_Click"), f => Dialogs.Click(f, "button_tamam"));
                    // Marks the table unchanged so that closing it asks no save question.
                    w.Form.SetDegisti(false);
                    Dialogs.Call(w.Main, "ToolStripMenuItemFileClose_Click");

                    Assert.Null(error);
                    // After the close, the recent-files view is again the only child.
                    Assert.IsType<FormLastUsedFiles>(Assert.Single(w.Main.MdiChildren));
                    var menu = Field<MenuStrip>(w.Main, "menuStrip").Items.Cast<ToolStripItem>();
                    // The table's own menus and tool buttons must be gone from the main strips,
                    // and Dosya must hold exactly one Kapat item.
                    Assert.DoesNotContain(menu, i => i.Text == "Tablo" || i.Text == "Yerleştirmeler");
                    Assert.Single(((ToolStripMenuItem)menu.Single(i => i.Text == "Dosya")).DropDownItems.Cast<ToolStripItem>(), i => i.Text == "Kapat");
                    Assert.DoesNotContain(Field<ToolStrip>(w.Main, "toolStrip").Items.Cast<ToolStripItem>(), i => i.Text == "Pazartesi" || i.Text == "Tablo Bilgileri");
                }
            }
            finally
            {
                // Removed in finally so the handler does not outlive this test.
                Application.ThreadException -= onError;
            }
        }

        [Fact]
        public void AboutShowsTheVersionAndHelpSaysWhenItsFileIsMissing()
        {
            // The Help check relies on the local help file being absent.
            Assert.False(File.Exists(utils.GetLocalHelpFile()));
            using (FormMain m = Start(""))
            {
                // The About window's title label must read the program name followed by
                // versiyon.Current.
                Assert.Equal("PelraVex v" + versiyon.Current,
                    Answer(m, "ToolStripMenuItemHelpAbout_Click", "FormHakkinda", f => Field<Label>(f, "labelTitle").Text));
                // Mono's message box keeps its text in msgbox_text.
                Assert.StartsWith("Yardım dosyadı bulunamadı.",
                    Answer(m, "ToolStripMenuItemHelpHelp_Click", "MessageBoxForm", f => Field<string>(f, "msgbox_text")));
                m.Close();
            }
        }
    }
}
