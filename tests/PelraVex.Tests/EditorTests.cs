using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace PelraVex.Tests
{
    /// <summary>
    /// Runs code that opens modal dialogs (ShowDialog, MessageBox) without blocking: a timer
    /// in the dialog's own message loop hands each newly shown modal window, in turn, to the
    /// next step, which fills it and closes it (or leaves it open to be handed on again).
    /// </summary>
    static class Dialogs
    {
        public static void Run(Action open, params Action<Form>[] steps)
        {
            var queue = new Queue<Action<Form>>(steps);
            Exception error = null;
            bool posted = false;
            var timer = new Timer { Interval = 30 };
            timer.Tick += (s, e) =>
            {
                if (posted) return;
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal && x.Visible && x.DialogResult == DialogResult.None);
                if (f == null) return;
                if (queue.Count == 0 || error != null) { f.DialogResult = DialogResult.Cancel; return; }
                // Posted, so that a step which opens a further dialog runs outside this tick and
                // the timer can hand that dialog to the next step.
                Action<Form> step = queue.Dequeue();
                posted = true;
                f.BeginInvoke((Action)(() =>
                {
                    posted = false;
                    try { step(f); }
                    catch (Exception ex) { error = error ?? ex; f.DialogResult = DialogResult.Cancel; }
                }));
            };
            timer.Start();
            try { open(); }
            finally { timer.Stop(); timer.Dispose(); }
            if (error != null) throw new Exception("dialog step failed", error);
            Assert.Empty(queue);
        }

        public static T Get<T>(object o, string name) =>
            (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        public static void Set(Form f, string name, string text) => Get<Control>(f, name).Text = text;

        public static void Click(Form f, string name) => Get<Button>(f, name).PerformClick();

        public static void Call(object o, string name) =>
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { o, EventArgs.Empty });

        /// <summary>Answers a MessageBox (a modal form under Mono) with Yes.</summary>
        public static void Yes(Form f) => f.DialogResult = DialogResult.Yes;
    }

    public class EditorTests
    {
        [Fact]
        public void ARecordWithoutRumuzIsRefused()
        {
            tablo_t t = TestData.Tablo();
            bolum_t bolum = t.Bolumler[0];
            sinif_t sinif = t.Siniflar[0];
            ogrelm_t ogrelm = t.OgrElmlar[0];
            derslik_t derslik = t.Derslikler[0];
            var results = new List<DialogResult>();
            Action<Form> emptyRumuzThenOk = f => { Dialogs.Set(f, "textBox_rumuz", " "); Dialogs.Click(f, "button_tamam"); };
            Action<Form> cancel = f => Dialogs.Click(f, "button_iptal");
            Dialogs.Run(() =>
            {
                results.Add(new FormBolumlerEdit(bolum).ShowDialog());
                results.Add(new FormSiniflarEdit(t, sinif).ShowDialog());
                results.Add(new FormLecturerEdit(t, ogrelm).ShowDialog());
                results.Add(new FormDersliklerEdit(t, derslik).ShowDialog());
            }, emptyRumuzThenOk, cancel, emptyRumuzThenOk, cancel, emptyRumuzThenOk, cancel, emptyRumuzThenOk, cancel);

            // OK left each dialog open; the records keep their short names.
            Assert.All(results, r => Assert.Equal(DialogResult.Cancel, r));
            Assert.Equal(new[] { "BIL", "BIL1", "AY", "D1" }, new[] { bolum.Rumuz, sinif.Rumuz, ogrelm.Rumuz, derslik.Rumuz });
        }

        [Fact]
        public void AnUnavailableSlotRefusesADropThroughTheModelsCheck()
        {
            tablo_t t = TestData.Tablo();
            ogrelm_t mk = t.OgrElmlar.Single(o => o.Rumuz == "MK");
            ogrelm_t ay = t.OgrElmlar.Single(o => o.Rumuz == "AY");
            int ayKosul = ay.Xref_kosul;
            Dialogs.Run(() =>
            {
                new FormLecturerEdit(t, mk).ShowDialog();
                new FormLecturerEdit(t, ay).ShowDialog();
            }, f =>
            {
                // MK gets a condition with day 1, hour 1 unticked.
                Dialogs.Get<CheckBox>(f, "checkBox_kosul").Checked = true;
                Dialogs.Get<DataGridView>(f, "dataGridView_kosul")[1, 1].Value = false;
                Dialogs.Click(f, "button_tamam");
            }, f =>
            {
                // AY's condition is dropped.
                Dialogs.Get<CheckBox>(f, "checkBox_kosul").Checked = false;
                Dialogs.Click(f, "button_tamam");
            });

            kosul_t kosul = t.Kosul(mk.Xref_kosul);
            Assert.NotNull(kosul);
            // The check FormTablo's drop runs for the lecturer of a tablet.
            Assert.False(kosul.Uygun(t.Gunler[1], t.Saatler[1]));
            Assert.True(kosul.Uygun(t.Gunler[0], t.Saatler[1]));
            Assert.True(kosul.Uygun(t.Gunler[2], t.Saatler[2]));
            Assert.Equal(-1, ay.Xref_kosul);
            Assert.Null(t.Kosul(ayKosul));
        }
    }
}
