/*
 * Tests the update form's check and download against a local Python stub server that each test
 * starts, which serves one file and its JSON description. Server writes both files into a temp
 * folder, finds the stub script, starts it, reads the port it prints and points the process-wide
 * http_proxy variable at it. Dispose undoes all of that. Private controls and the private Download
 * method are reached by reflection. Because http_proxy and the user folder are process-wide, every
 * test resets what it changed, even when an assertion fails.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace PelraVex.Tests
{
    public class UpdateTests
    {
        /// <summary>
        /// Runs stubs/UpdateServer on a free port over a temp folder holding one update, and makes
        /// it the HTTP proxy for the program's http://app.example addresses.
        /// </summary>
        sealed class Server : IDisposable
        {
            readonly Process process;
            /// <summary>
            /// A random name under the temp path; Dispose deletes it recursively, along with the
            /// user subfolder the download test points into it.
            /// </summary>
            public readonly string Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

            public Server(string version, string filename, string content)
            {
                Directory.CreateDirectory(Folder);
                File.WriteAllText(Path.Combine(Folder, filename), content);
                File.WriteAllText(Path.Combine(Folder, filename + ".json"),
                    "{\"Version\": \"" + version + "\", \"Filename\": \"" + filename + "\", \"Description\": \"Yenilikler\"}");
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                // Walks up from the test binaries' base directory, one parent at a time, until the
                // stub script is found.
                while (!File.Exists(Path.Combine(dir, "stubs/UpdateServer/update_server.py")))
                    dir = Path.GetDirectoryName(dir);
                // The trailing 0 is passed as the port; the port actually used is read back from
                // the first output line below.
                process = Process.Start(new ProcessStartInfo("python3", $"\"{Path.Combine(dir, "stubs/UpdateServer/update_server.py")}\" \"{Folder}\" 0")
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true
                });
                // Reading stderr asynchronously keeps the log pipe drained so the server does not
                // block on a full buffer.
                process.BeginErrorReadLine(); // the server's request log
                // Takes the second space-separated word of the first output line, so a line "x
                // 40123" gives the proxy port 40123.
                string port = process.StandardOutput.ReadLine().Split(' ')[1];
                Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + port);
            }

            public void Dispose()
            {
                // The server is stopped before its folder is deleted, and the proxy is cleared so
                // later tests do not reach a dead port.
                process.Kill();
                process.WaitForExit();
                Environment.SetEnvironmentVariable("http_proxy", null);
                Directory.Delete(Folder, true);
            }
        }

        /// <summary>
        /// Returns a private instance field by name; a wrong name makes GetField return null and
        /// the call throw.
        /// </summary>
        static T Field<T>(object o, string name) =>
            (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        [Fact]
        public void ANewerVersionIsReportedAndDownloadedIntoTheUserFolder()
        {
            // The real user folder is saved and redirected into the server folder so the download
            // lands in temp, then restored in finally.
            string userFolder = ayarlar.Settings.UserFolder;
            using (var server = new Server("99.0", "PelraVex-99.0.txt", "yeni sürüm"))
            using (var f = new FormUpdate())
            {
                ayarlar.Settings.UserFolder = Path.Combine(server.Folder, "user");
                try
                {
                    Assert.True(f.CheckUpdates());
                    Assert.Contains("99.0", Field<Label>(f, "label_durum").Text);
                    Assert.Equal("Yenilikler", Field<TextBox>(f, "textBox_aciklama").Text);

                    f.Show();
                    // The test pumps Windows messages itself rather than blocking on the task, so
                    // work posted to the form's thread can still run.
                    var download = (Task)f.GetType().GetMethod("Download", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, null);
                    while (!download.IsCompleted)
                        Application.DoEvents();

                    Assert.Equal("yeni sürüm", File.ReadAllText(Path.Combine(ayarlar.Settings.UserFolder, "PelraVex-99.0.txt")));
                    Assert.True(Field<Button>(f, "button_klasor").Visible);
                }
                finally
                {
                    ayarlar.Settings.UserFolder = userFolder;
                }
            }
        }

        [Fact]
        public void TheSameVersionIsUpToDate()
        {
            // Serving versiyon.Current makes the advertised version equal the running one, so no
            // update is offered.
            using (new Server(versiyon.Current, "PelraVex.txt", "aynı"))
            using (var f = new FormUpdate())
            {
                Assert.False(f.CheckUpdates());
                Assert.Contains("güncel", Field<Label>(f, "label_durum").Text);
                Assert.False(Field<Button>(f, "button_indir").Enabled);
            }
        }

        [Fact]
        public void AnUnreachableServerGivesFalseWithoutThrowing()
        {
            // Port 1 on the loopback refuses the connection.
            Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:1");
            try
            {
                using (var f = new FormUpdate())
                {
                    Assert.False(f.CheckUpdates());
                    Assert.Contains("ulaşılamadı", Field<Label>(f, "label_durum").Text);
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("http_proxy", null);
            }
        }
    }
}
