using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PelraVex.Tests
{
    /// <summary>
    /// The recent-files view (FormLastUsedFiles) FormMain shows when no table is open, and its
    /// "Son Kullanılanlar" menu.
    /// </summary>
    public class RecentFilesTests
    {
        static FormLastUsedFiles View(FormMain m) => m.MdiChildren.OfType<FormLastUsedFiles>().Single();

        static Button[] Buttons(FormLastUsedFiles l) =>
            Dialogs.Get<FlowLayoutPanel>(l, "flowLayoutPanelItems").Controls.OfType<Button>().ToArray();

        static Button Entry(FormMain m, string file) =>
            Buttons(View(m)).Single(b => b.Text.Contains(Path.GetFileName(file)));

        [Fact]
        public void OpenedAndSavedFilesAreListedAndChoosingOneOpensIt()
        {
            string saved = Path.Combine(Path.GetTempPath(), "pelravex-kayit-" + Guid.NewGuid().ToString("N") + ".ott");
            using (var w = new TabloWindow(TestData.Tablo()))
            {
                string opened = w.Form.Filename;
                try
                {
                    // Closing the table brings back the recent-files view, with the file on it.
                    w.Form.Close();
                    Application.DoEvents();
                    Entry(w.Main, opened).PerformClick();
                    FormTablo t = Assert.IsType<FormTablo>(Assert.Single(w.Main.MdiChildren));
                    Assert.Equal(opened, t.Filename);
                    Assert.Equal("Test Ders Programı", t.Tablo.Tabloadi);

                    // A table saved under a new name is listed under that name, newest first.
                    t.Save(saved);
                    t.Close();
                    Application.DoEvents();
                    Assert.Same(Buttons(View(w.Main))[0], Entry(w.Main, saved));
                    Entry(w.Main, saved).PerformClick();
                    Assert.Equal(saved, Assert.IsType<FormTablo>(Assert.Single(w.Main.MdiChildren)).Filename);
                }
                finally
                {
                    File.Delete(saved);
                }
            }
        }

        [Fact]
        public void AMissingFileChosenIsDroppedAndTheMenuClearsTheList()
        {
            string kept = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".ott");
            string gone = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".ott");
            utils.SaveTablo(TestData.Tablo(), kept);
            utils.SaveTablo(TestData.Tablo(true), gone);
            var m = new FormMain("");
            try
            {
                m.Show();
                Application.DoEvents();
                // The list as FormTablo leaves it on closing; the view rebuilds it when activated.
                ayarlar.AddLastUsedFile("ders", false, kept);
                ayarlar.AddLastUsedFile("sinav", true, gone);
                File.Delete(gone);
                FormLastUsedFiles l = View(m);
                Dialogs.Call(l, "FormLastUsedFiles_Activated");
                Assert.Contains("Dosya Bulunamadı", Entry(m, gone).Text);

                // Choosing it warns (a message box, answered) and drops it; nothing opens.
                Dialogs.Run(() => Entry(m, gone).PerformClick(), Dialogs.Yes);
                Assert.DoesNotContain(ayarlar.LastUsedFiles, f => f.FileName == gone);
                Assert.DoesNotContain(Buttons(l), b => b.Text.Contains(Path.GetFileName(gone)));
                Assert.Same(l, Assert.Single(m.MdiChildren));

                // Son Kullanılanlar > Listeyi Temizle, merged into the main window's menu.
                Dialogs.Get<MenuStrip>(m, "menuStrip").Items.OfType<ToolStripMenuItem>().Single(i => i.Text == "Son Kullanılanlar")
                    .DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Listeyi Temizle").PerformClick();
                Assert.Empty(ayarlar.LastUsedFiles);
                Assert.Empty(Buttons(l));
            }
            finally
            {
                m.Close();
                m.Dispose();
                File.Delete(kept);
            }
        }
    }
}
