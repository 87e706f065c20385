/*
 * Tests the table model and its file format. It covers saving and loading a table file, refusing a
 * file with no header or one of a newer version, and upgrading an older file on Save while backing
 * it up. It also covers tablo_t's lookups, index generation, version comparison, room bookings,
 * supervisor and clash checks, sorted views, day names and tablet images. Most tests start from
 * TestData.Tablo, whose true form is used by the booking and supervisor tests. File tests use
 * random names in the temp folder and delete them in finally; window tests start FormMain with no
 * file and close it at the end.
 */
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PelraVex;
using Xunit;

namespace PelraVex.Tests
{
    public class ModelTests
    {
        static string TempFile()
        {
            // A random name in the temp folder, so repeated runs never meet an old file.
            return Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + utils.FILENAME_EXT);
        }

        // Every public field and property of the table, hours apart: saat_t keeps only the time.
        static JObject Fields(tablo_t t)
        {
            // Json.NET serializes the public members, so comparing the two strings compares every
            // such value at once.
            JObject o = JObject.FromObject(t);
            // Saatler is compared separately by the callers through Saat_TekSatir, Birinci, Ikinci
            // and Index.
            o.Remove("Saatler");
            return o;
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void SavedTableIsReadBackWithEveryListAndField(bool sinav)
        {
            tablo_t t = TestData.Tablo(sinav);
            string file = TempFile();
            try
            {
                // Run once with each table form; every list and field must survive the round trip
                // through the file.
                utils.SaveTablo(t, file);
                tablo_t r = utils.LoadTablo(file);
                Assert.NotNull(r);
                Assert.Equal(Fields(t).ToString(), Fields(r).ToString());
                Assert.Equal(t.Saatler.Select(s => s.Saat_TekSatir() + s.Birinci + s.Ikinci + s.Index),
                             r.Saatler.Select(s => s.Saat_TekSatir() + s.Birinci + s.Ikinci + s.Index));
                Assert.Equal(versiyon.Current, r.Versiyon);
            }
            finally { File.Delete(file); }
        }

        [Fact]
        public void AFileWithoutTheHeaderIsRefused()
        {
            string file = TempFile();
            try
            {
                // Plain XML with no file header makes LoadTablo return null rather than a table.
                File.WriteAllText(file, "<tablo></tablo>");
                Assert.Null(utils.LoadTablo(file));
            }
            finally { File.Delete(file); }
        }

        static FormMain Start()
        {
            var m = new FormMain("");
            m.Show();
            Application.DoEvents();
            return m;
        }

        [Fact]
        public void SaveAsThenOpenInTheMainWindowKeepsTheTable()
        {
            string file = TempFile();
            try
            {
                using (FormMain m = Start())
                {
                    // A table with an empty file name opens unsaved, and Save then writes it to
                    // the given path.
                    m.OpenTableFile(TestData.Tablo(true), "");
                    FormTablo f = m.MdiChildren.OfType<FormTablo>().Single();
                    f.Save(file);

                    // Null with a path makes the window load the table from that file.
                    m.OpenTableFile(null, file);
                    FormTablo g = m.MdiChildren.OfType<FormTablo>().Single();
                    // Single together with NotSame shows that the loaded window replaced the first
                    // one rather than opening beside it.
                    Assert.NotSame(f, g);
                    Assert.Equal(file, g.Filename);
                    Assert.Equal(Fields(TestData.Tablo(true)).ToString(), Fields(g.Tablo).ToString());
                    m.Close();
                }
            }
            finally { File.Delete(file); }
        }

        [Fact]
        public void TheMainWindowRefusesAFileOfANewerFormat()
        {
            string file = TempFile();
            try
            {
                utils.SaveTablo(TestData.Tablo(), file);
                // The same file as a later program version would write it.
                string xml = Encoding.UTF8.GetString(utils.DeCompress(utils.LoadFromFile(file)).ToArray()).TrimEnd('\0');
                // Only the version tag is rewritten, to 1.10, which compares newer than the
                // current 1.02.
                xml = xml.Replace("<tablo_versiyon>" + versiyon.Current + "</tablo_versiyon>", "<tablo_versiyon>1.10</tablo_versiyon>");
                utils.SaveToFile(file, utils.Compress(new MemoryStream(Encoding.UTF8.GetBytes(xml))));
                // LoadTablo still reads this file, so the refusal has to come from the main
                // window.
                Assert.Equal("1.10", utils.LoadTablo(file).Versiyon);

                using (FormMain m = Start())
                {
                    // Exactly one box with this caption must appear, and no table window may open.
                    string[] boxes = LicenseTests.AnsweringMessageBoxes(() => m.OpenTableFile(null, file), "OK", "Tamam");
                    Assert.Equal("Dosya Sürüm Uyumsuzluğu", Assert.Single(boxes));
                    Assert.Empty(m.MdiChildren.OfType<FormTablo>());
                    m.Close();
                }
            }
            finally { File.Delete(file); }
        }

        [Fact]
        public void AnOlderTableSavedUnderANewNameIsUpgradedAndItsOwnFileBackedUp()
        {
            string file = TempFile(), dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            try
            {
                utils.SaveTablo(TestData.Tablo(), file);
                string xml = Encoding.UTF8.GetString(utils.DeCompress(utils.LoadFromFile(file)).ToArray()).TrimEnd('\0');
                // 1.01 compares older than the current 1.02.
                xml = xml.Replace("<tablo_versiyon>" + versiyon.Current + "</tablo_versiyon>", "<tablo_versiyon>1.01</tablo_versiyon>");
                utils.SaveToFile(file, utils.Compress(new MemoryStream(Encoding.UTF8.GetBytes(xml))));

                using (FormMain m = Start())
                {
                    m.OpenTableFile(null, file);
                    FormTablo f = m.MdiChildren.OfType<FormTablo>().Single();
                    string target = Path.Combine(dir, "yeni.ott");
                    // Answers Yes to the question that saving the older table raises.
                    LicenseTests.AnsweringMessageBoxes(() => f.Save(target), "Yes", "Evet");

                    // The backup name is the target's base name plus the old version with its dot
                    // turned into an underscore: yeni + _v1_01_yedek + .ott. Its bytes must equal
                    // the opened file's.
                    Assert.Equal(File.ReadAllBytes(file), File.ReadAllBytes(Path.Combine(dir, "yeni_v1_01_yedek.ott")));
                    // The new file holds the current version, and the window now points to it.
                    Assert.Equal(versiyon.Current, utils.LoadTablo(target).Versiyon);
                    Assert.Equal(target, f.Filename);
                    m.Close();
                }
            }
            finally { File.Delete(file); Directory.Delete(dir, true); }
        }

        [Fact]
        public void ATableWhoseSaveIsCancelledOnClosingStaysOpenWithItsChanges()
        {
            using (FormMain m = Start())
            {
                m.OpenTableFile(TestData.Tablo(true), "");
                FormTablo f = m.MdiChildren.OfType<FormTablo>().Single();
                // Marks unsaved changes so closing asks whether to save.
                f.SetDegisti(true);
                // Yes to the question; the save dialog that follows is cancelled.
                Dialogs.Run(() => f.Close(), Dialogs.Yes);

                // Cancelling the save dialog cancels the close, so the same window stays open and
                // is still marked changed.
                Assert.False(f.IsDisposed);
                Assert.Same(f, m.MdiChildren.OfType<FormTablo>().Single());
                Assert.True(f.Degisti);
                // Cleared so that closing the main window asks nothing.
                f.SetDegisti(false);
                m.Close();
            }
        }

        [Fact]
        public void LookupsGiveNullForAnUnknownIndex()
        {
            tablo_t t = TestData.Tablo();
            // Each lookup gives null for an index no item has, here 99 or -1.
            Assert.Null(t.Gun(99));
            Assert.Null(t.Saat(-1));
            Assert.Null(t.Bolum(99));
            Assert.Null(t.Sinif(99));
            Assert.Null(t.OgrElm(99));
            Assert.Null(t.Ders(-1));
            Assert.Null(t.Derslik(99));
            Assert.Null(t.Kosul(99));
            // A known index finds its item: the first tablet's course has the code BIL101.
            Assert.Equal("BIL101", t.Ders(t.Tabletler[0].DersIndex).Kodu);
        }

        [Fact]
        public void GenerateIndexFollowsTheList()
        {
            tablo_t t = new tablo_t();
            // With an empty list the next index is 0.
            Assert.Equal(0, t.BolumGenerateIndex);
            // bolum_t.Seed is static and shared by every bolum_t, so it is set from this table
            // before an item is added.
            bolum_t.Seed = t.BolumGenerateIndex;
            t.Bolumler.Add(new bolum_t { Index = 7 });
            // An item with Index 7 makes the next generated index 8, one past the highest.
            Assert.Equal(8, t.BolumGenerateIndex);
        }

        [Fact]
        public void VersionsCompareAsNumbers()
        {
            Assert.Equal("1.02", versiyon.Current);
            // 1.10 must be newer than 1.02. An empty version counts as older than 1.01, and a null
            // one is never equal or newer.
            Assert.True(versiyon.IsFirstNewerThanSecond("1.10", "1.02"));
            Assert.True(versiyon.IsFirstOlderThanSecond("", "1.01"));
            Assert.True(versiyon.IsFirstEqualOrNewerThanSecond("1.02", "1.02"));
            Assert.False(versiyon.IsFirstEqualOrNewerThanSecond(null, "1.01"));
        }

        [Fact]
        public void ExamBookingIsRemovedOnlyWhenTheLastTabletLeaves()
        {
            tablo_t t = TestData.Tablo(true);
            tablet_t a = t.Tabletler[0], b = t.Tabletler[1];
            derslik_t d1 = t.Derslikler[0];
            // b joins a's slot and room D1, as a drop does (FormTablo.Menus.cs).
            b.Ata(a.GunIndex, a.SaatIndex);
            b.DersliklerIndex.Add(d1.Index);
            // The table's bookings must then number two.
            t.TabletDersligiYoksaEkle(d1.Index, b.GunIndex, b.SaatIndex);
            Assert.Equal(2, t.TabletDerslikleri.Count);

            // a leaves D1: b still uses it, the booking and its supervisor stay.
            t.TabletDersligiTekseYoksaSil(a.GunIndex, a.SaatIndex, d1.Index);
            a.DersliklerIndex.Remove(d1.Index);
            Assert.NotNull(t.TabletDersligi(a.GunIndex, a.SaatIndex, d1.Index));

            // b leaves too: the booking goes.
            t.TabletDersligiTekseYoksaSil(b.GunIndex, b.SaatIndex, d1.Index);
            b.DersliklerIndex.Remove(d1.Index);
            // With no tablet left on D1 in that slot, the lookup gives null.
            Assert.Null(t.TabletDersligi(a.GunIndex, a.SaatIndex, d1.Index));
        }

        [Fact]
        public void BookingsNoTabletRefersToAreCleared()
        {
            tablo_t t = TestData.Tablo(true);
            // Adds a booking on day 2, hour 1, then removes tablet 0's assignment; the cleanup
            // must then leave no booking at all.
            t.TabletDersligiYoksaEkle(t.Derslikler[0].Index, t.Gunler[2].Index, t.Saatler[1].Index);
            t.Tabletler[0].AtamayiKaldir();
            t.TabletDersligiReferansiOlmayanlariTemizle();
            Assert.Empty(t.TabletDerslikleri);
        }

        [Fact]
        public void ExamStudentsFillRoomsUpToTheirCapacity()
        {
            tablo_t t = TestData.Tablo(true);
            tablet_t a = t.Tabletler[0];
            // 40 students: D1 takes 30, D2 the other 10.
            Assert.Equal(30, t.TabletDerslikToplamYerlesen(a.GunIndex, a.SaatIndex, t.Derslikler[0].Index));
            Assert.Equal(10, t.TabletDerslikToplamYerlesen(a.GunIndex, a.SaatIndex, t.Derslikler[1].Index));
            // Kalan is 0 when 30 + 10 seats cover all 40 students.
            Assert.Equal(0, a.Kalan);

            a.DersliklerIndex.Remove(t.Derslikler[1].Index);
            // With D2 dropped and the slot recomputed, D1 still seats 30 of 40, so Kalan becomes
            // 40 - 30 = 10, and D1's total reads 40.
            t.DerslikMevcutlariniGuncelle(a.GunIndex, a.SaatIndex);
            Assert.Equal(10, a.Kalan);
            Assert.Equal(40, t.TabletDerslikToplamMevcut(a.GunIndex, a.SaatIndex, t.Derslikler[0].Index));
        }

        [Fact]
        public void SupervisorChecks()
        {
            tablo_t t = TestData.Tablo(true);
            tablet_t a = t.Tabletler[0];
            int d1 = t.Derslikler[0].Index, d2 = t.Derslikler[1].Index;
            int ay = t.OgrElmlar[0].Index, mk = t.OgrElmlar[1].Index;

            // MK supervises D1 in a's slot.
            Assert.True(t.GozetmenlikVarMi(a.GunIndex, a.SaatIndex, mk));
            // The same hour on day 1 has no duty for MK.
            Assert.False(t.GozetmenlikVarMi(t.Gunler[1].Index, a.SaatIndex, mk));
            Assert.True(t.BuDerslikGozetmenlikVarMi(a.GunIndex, a.SaatIndex, d1, mk));
            Assert.False(t.BuDerslikHaricindeGozetmenlikVarMi(a.GunIndex, a.SaatIndex, d1, mk));
            // MK's only duty is in D1, so asking about rooms other than D1 finds none, while
            // asking about rooms other than D2 finds it.
            Assert.True(t.BuDerslikHaricindeGozetmenlikVarMi(a.GunIndex, a.SaatIndex, d2, mk));

            // AY's own exam is in that slot; as a reserve she counts once more.
            Assert.True(t.KontrolSinaviVarMi(a.GunIndex, a.SaatIndex, ay));
            Assert.False(t.YedekGozetmenlikVarMi(a.GunIndex, a.SaatIndex, mk));
            a.YedekGozetmenlerIndex.Add(mk);
            Assert.True(t.YedekGozetmenlikVarMi(a.GunIndex, a.SaatIndex, mk));
            // MK's total counts the D1 duty and the reserve, 1 + 1 = 2; AY, whose own exam is in
            // that slot, has 0.
            Assert.Equal(2, t.GozetmenlikToplamSayi(mk));
            Assert.Equal(0, t.GozetmenlikToplamSayi(ay));
        }

        [Fact]
        public void RoomAndLecturerClashesSpareASharedGroup()
        {
            tablo_t t = TestData.Tablo();
            tablet_t placed = t.Tabletler[0];
            int g = placed.GunIndex, s = placed.SaatIndex;
            // -1 as the group argument matches no group, so the room and lecturer clash only in
            // the placed tablet's day and hour.
            Assert.True(t.KontrolDerslik(g, s, placed.DerslikIndex, -1));
            Assert.False(t.KontrolDerslik(g, s, t.Derslikler[1].Index, -1));
            Assert.False(t.KontrolDerslik(t.Gunler[1].Index, s, placed.DerslikIndex, -1));
            Assert.True(t.KontrolOgrElm(g, s, placed.OgrelmIndex, -1));
            Assert.False(t.KontrolOgrElm(g, s, t.OgrElmlar[1].Index, -1));

            placed.OrtakIndex = 5;
            // Once placed has OrtakIndex 5, a query for group 5 no longer clashes with it, while
            // group 6 still does.
            Assert.False(t.KontrolDerslik(g, s, placed.DerslikIndex, 5));
            Assert.False(t.KontrolOgrElm(g, s, placed.OgrelmIndex, 5));
            Assert.True(t.KontrolOgrElm(g, s, placed.OgrelmIndex, 6));
        }

        [Fact]
        public void TermTabletsAndSortedViews()
        {
            tablo_t t = TestData.Tablo();
            t.Dersler[1].Donem = 1;
            // DonemTabletleri must give three tablets once the second course is set to Donem 1.
            Assert.Equal(3, t.DonemTabletleri().Count());
            // Raising the first department's Sira to 5 puts it last in BolumlerSirali.
            t.Bolumler[0].Sira = 5;
            Assert.Equal(new[] { "ELK", "BIL" }, t.BolumlerSirali.Select(b => b.Rumuz).ToArray());
        }

        [Fact]
        public void DaysGiveTheirNames()
        {
            tablo_t t = TestData.Tablo(true);
            // The text is the date as dd.MM.yyyy followed by the day name.
            Assert.Equal("15.01.2024 Pazartesi", t.Gunler[0].TarihGunText());
            Assert.Equal("Salı", t.Gunler[1].Adi);
            Assert.Equal("Pazar", gun_t.GetGun((int)System.DayOfWeek.Sunday));
            // A day built only from Gun.CARSAMBA gives just the name.
            Assert.Equal("Çarşamba", new gun_t((int)Gun.CARSAMBA).TarihGunText());
        }

        [Fact]
        public void TabletImageHasTheCellSize()
        {
            tablo_t t = TestData.Tablo(true);
            t.HucreResimBoyutu = new System.Drawing.Size(90, 45);
            // TabletImage must return a bitmap of HucreResimBoyutu, 90 by 45 here; the using block
            // disposes it after the check.
            using (var b = t.TabletImage(t.Tabletler[0], true))
                Assert.Equal(new System.Drawing.Size(90, 45), b.Size);
        }
    }
}
