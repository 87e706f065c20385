using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace PelraVex.Tests
{
    public class ProgressTests
    {
        static Timer Every(System.Action act)
        {
            var timer = new Timer { Interval = 10 };
            timer.Tick += (s, e) => act();
            timer.Start();
            return timer;
        }

        [Fact]
        public void CancelInTheProgressWindowStopsAnExport()
        {
            ayarlar.LoadSettings();
            string excelDir = Path.Combine(Path.GetTempPath(), "Excel");
            Directory.CreateDirectory(excelDir);
            var before = Directory.GetFiles(excelDir);
            string message = null;

            // Enough rows that the export is still running when the timer first ticks.
            tablo_t t = TestData.Tablo();
            for (int i = 0; i < 300; i++)
                t.Derslikler.Add(new derslik_t { Index = 100 + i, Sira = 100 + i, Adi = "Derslik " + i, Rumuz = "R" + i });
            var f = new FormTablo(t, "");
            f.Show();
            // Presses İptal once the progress window shows, then answers the error box that the
            // export ends with.
            using (Every(() =>
            {
                FormProgress p = Application.OpenForms.OfType<FormProgress>().FirstOrDefault(x => x.Visible);
                if (p != null && !p.Cancel)
                {
                    ((Button)typeof(FormProgress).GetField("button_cancel", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(p)).PerformClick();
                }
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.GetType().Name == "MessageBoxForm");
                if (box != null)
                {
                    // Mono's message box keeps its text in this field.
                    message = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                    box.Close();
                }
            }))
            {
                typeof(FormTablo).GetMethod("ToolStripMenuItemExportToExcel_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(f, new object[] { null, null });
            }
            f.SetDegisti(false);
            f.Close();
            f.Dispose();

            Assert.Equal("İşlem İptal Edildi", message);
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), x => x is FormProgress);
            // The workbook is never shown, so nothing is written for the user to open.
            Assert.Equal(before, Directory.GetFiles(excelDir));
        }
    }
}
