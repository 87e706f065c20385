/*
 * Exercises the licence code path: decoding a stored key, encoding the current licence back to the
 * same code, and refusing changed or foreign codes. It also drives the register and licence
 * windows that read and write ayarlar.Settings.LicenseKey. xUnit builds a new instance for each
 * test, so the constructor reloads the settings and resets the global lisans state to the
 * anonymous free licence every time. Private controls and handlers are reached through reflection.
 * Modal message boxes are answered by a WinForms timer whose ticks run inside the modal loop while
 * the blocking call waits.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using PelraVex;
using Xunit;

namespace PelraVex.Tests
{
    public class LicenseTests
    {
        public LicenseTests()
        {
            ayarlar.LoadSettings(); // as FormMain does at start, before anything saves them
            // Each test starts from the anonymous free licence, whatever an earlier test decoded
            // into the shared lisans state.
            lisans.RegisterToAnonymousFree();
        }

        static T Field<T>(object o, string name)
        {
            // GetField returns null for an unknown name, so a misspelt field ends in a
            // NullReferenceException here.
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        static void Call(object o, string name)
        {
            // Invokes a private handler with a null sender and empty EventArgs, as a click would,
            // on the calling thread.
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// Runs the action while a timer answers each message box it shows with the button whose
        /// text starts with one of the answers (or closes it); returns the captions of the boxes.
        /// </summary>
        internal static string[] AnsweringMessageBoxes(Action action, params string[] answers)
        {
            // Filled by the tick handler on the UI thread and read only after action has returned.
            var texts = new System.Collections.Generic.List<string>();
            // A WinForms timer ticks through the message loop, and a modal box runs its own loop,
            // so the handler still fires while action is blocked.
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // ToList copies the matching forms first, because clicking or closing a box
                    // changes Application.OpenForms during the loop.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                    {
                        texts.Add(f.Text);
                        // The leading & of a mnemonic is trimmed so "&OK" matches "OK"; callers
                        // pass both English and Turkish texts. A box with no matching button is
                        // closed instead.
                        Button b = f.Controls.OfType<Button>().FirstOrDefault(x => answers.Any(a => x.Text.TrimStart('&').StartsWith(a)));
                        if (b != null) b.PerformClick(); else f.Close();
                    }
                };
                // The timer keeps running after a match, so every box shown during action is
                // answered until the using block disposes it.
                timer.Start();
                action();
            }
            return texts.ToArray();
        }

        [Fact]
        public void AStartWithAStoredKeyThatDoesNotDecodeGivesTheAnonymousFreeLicence()
        {
            // An undecodable key is saved to disk so that FormMain's start has to fall back.
            ayarlar.Settings.LicenseKey = "damaged-key";
            ayarlar.SaveSettings();
            try
            {
                using (var m = new FormMain(""))
                {
                    m.Show();
                    Application.DoEvents();
                    // The stored key is left untouched. The in-memory licence becomes anonymous
                    // free, is still valid, and has ExamsTimeLimit set to lisans.InvalidDateTime.
                    Assert.Equal("damaged-key", ayarlar.Settings.LicenseKey);
                    Assert.Equal(LicenseType.ANONYMOUS_FREE, lisans.License.LicenseType);
                    Assert.True(lisans.IsValid());
                    Assert.Equal(lisans.InvalidDateTime, lisans.License.ExamsTimeLimit);
                    m.Close();
                }
            }
            finally
            {
                // An empty key is written back in finally so later tests and starts never read the
                // damaged one.
                ayarlar.Settings.LicenseKey = "";
                ayarlar.SaveSettings();
            }
        }

        [Fact]
        public void TheStoredFreeCodeDecodesToTheSameLicence()
        {
            // Encoding the free licence set by the constructor, decoding it and encoding again
            // must give the same string.
            string code = lisans.EncodeLicenseCode();
            Assert.True(lisans.DecodeLicenseCode(code));
            Assert.Equal(LicenseType.ANONYMOUS_FREE, lisans.License.LicenseType);
            Assert.Equal(code, lisans.EncodeLicenseCode());
        }

        [Fact]
        public void ADamagedCodeOrOneForAnotherMachineIsRefused()
        {
            string code = lisans.EncodeLicenseCode();
            // The code is split at its last dash into the base64 body and the suffix that follows.
            int dash = code.LastIndexOf('-');
            // A changed character in the record, a changed signature, a cut code, garbage.
            string body = code.Substring(0, dash);
            // The body is base64 of UTF-8 text. One word of it is changed, and the result is
            // re-encoded and joined to the old suffix.
            string record = Encoding.UTF8.GetString(Convert.FromBase64String(body)).Replace("Anonim", "Anonym");
            string changed = Convert.ToBase64String(Encoding.UTF8.GetBytes(record)) + code.Substring(dash);
            Assert.False(lisans.DecodeLicenseCode(changed));
            // The real body with a suffix of sixteen zeros.
            Assert.False(lisans.DecodeLicenseCode(body + "-0000000000000000"));
            // The valid code cut by its last three characters.
            Assert.False(lisans.DecodeLicenseCode(code.Substring(0, code.Length - 3)));
            Assert.False(lisans.DecodeLicenseCode("not a licence"));
            // A paid licence with every privilege, hashed as the free one is: only the publisher can sign it.
            string paid = Newtonsoft.Json.JsonConvert.SerializeObject(new LicenseInfo { LicenseType = LicenseType.REGISTERED_PAID, LicenseName = "Okul",
                Rooms = true, Supervisors = true, Courses = true, Exams = true });
            // A SHA-256 over a prefix, the local machine code and the JSON is cut to its first 8
            // bytes and written as 16 hex digits to form the suffix; the decode must still fail.
            byte[] hash = System.Security.Cryptography.SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes("PelraVex|" + lisans.LocalMachineCode() + "|" + paid));
            Assert.False(lisans.DecodeLicenseCode(Convert.ToBase64String(Encoding.UTF8.GetBytes(paid)) + "-" + string.Concat(hash.Take(8).Select(b => b.ToString("X2")))));
            // A refused decode leaves the licence decoded before it, with the name Anonim, in
            // place.
            Assert.Equal("Anonim", lisans.License.LicenseName);
        }
    
        [Fact]
        public void RegisterRefusesAWrongCodeAndKeepsTheLicence()
        {
            // Cleared in memory so the test can tell whether the form stored anything.
            ayarlar.Settings.LicenseKey = "";
            using (var f = new FormRegister())
            {
                f.Show();
                Field<TextBox>(f, "textBoxLicenseCode").Text = "WRONG-CODE";
                // Exactly one box with this caption must appear. The dialog must not close with
                // OK, and the key and licence type must stay as they were.
                string[] boxes = AnsweringMessageBoxes(() => Call(f, "buttonOK_Click"), "OK", "Tamam");
                Assert.Equal("Lisans Kodu Geçersiz", Assert.Single(boxes));
                Assert.NotEqual(DialogResult.OK, f.DialogResult);
                Assert.Equal("", ayarlar.Settings.LicenseKey);
                Assert.Equal(LicenseType.ANONYMOUS_FREE, lisans.License.LicenseType);
                f.Close();
            }
        }

        [Fact]
        public void RegisterStoresACodeOfThisMachine()
        {
            // A code encoded on this machine, matching the machine code the register form shows.
            string code = lisans.EncodeLicenseCode();
            ayarlar.Settings.LicenseKey = "";
            using (var f = new FormRegister())
            {
                f.Show();
                Assert.Equal(lisans.LocalMachineCode(), Field<TextBox>(f, "textBoxMachineCode").Text);
                Field<TextBox>(f, "textBoxLicenseCode").Text = code;
                // No timer answers boxes here, so a box raised for a valid code would block this
                // call.
                Call(f, "buttonOK_Click");
                Assert.Equal(DialogResult.OK, f.DialogResult);
                Assert.Equal(code, ayarlar.Settings.LicenseKey);
            }
        }

        [Fact]
        public void LisansYukleDisposesTheRegisterDialogItShowed()
        {
            // As a user: a made-up code, Tamam, the warning, İptal. Left to the finalizer, Mono's Dispose lays the
            // dialog out with fonts already freed and ends the program.
            ayarlar.Settings.LicenseKey = "";
            // Set by the dialog callback so the register form can be checked after all windows are
            // closed.
            Form shown = null;
            using (var l = new FormLisans())
            {
                l.Show();
                // The callbacks fill the register dialog with a made-up code and press its OK
                // button, then set DialogResult.OK on the box that follows.
                Dialogs.Run(() => Call(l, "buttonAddLicense_Click"),
                    f => { shown = f; Dialogs.Set(f, "textBoxLicenseCode", "ABCD-EFGH-1234-5678"); Dialogs.Click(f, "buttonOK"); },
                    box => box.DialogResult = DialogResult.OK);
                l.Close();
            }
            Assert.IsType<FormRegister>(shown);
            // buttonAddLicense_Click must dispose the register dialog itself once it is closed.
            Assert.True(shown.IsDisposed);
        }

        [Fact]
        public void LicenceWindowShowsTheLicenceAndRemovingStoresTheFreeCode()
        {
            ayarlar.Settings.LicenseKey = "";
            using (var f = new FormLisans())
            {
                f.Show();
                // The Shown handler is invoked directly so that it fills the licence text box.
                Call(f, "FormLisans_Shown");
                Assert.Contains("Ücretsiz Kullanım", Field<TextBox>(f, "textBoxLicenseInfo").Text);
                // Confirms the removal question and dismisses the notice that follows it.
                AnsweringMessageBoxes(() => Call(f, "buttonRemoveLicense_Click"), "Yes", "Evet", "OK", "Tamam");
                // The key written on removal must decode to the anonymous free licence.
                Assert.True(lisans.DecodeLicenseCode(ayarlar.Settings.LicenseKey));
                Assert.Equal(LicenseType.ANONYMOUS_FREE, lisans.License.LicenseType);
                f.Close();
            }
        }
    }
}
