using System;
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace PelraVex
{
    /// <summary>
    /// Yardım > Güncellemeleri Denetle, and the check at start when AutoCheckUpdate is set.
    /// CheckUpdates asks the update server for the newest UpdateInfo and fills the dialog; İndir
    /// fetches that file into the user folder with progress.
    /// </summary>
    public partial class FormUpdate : Form
    {
        private UpdateInfo info;
        private string downloadedFile;

        public FormUpdate()
        {
            InitializeComponent();
        }

        /// <summary>
        /// True when the server offers a version newer than this program's. Otherwise the dialog
        /// says that the program is up to date, or that the server could not be reached.
        /// </summary>
        public bool CheckUpdates()
        {
            info = null;
            button_indir.Enabled = false;
            try
            {
                using (HttpClient client = new HttpClient())
                {
                    client.Timeout = TimeSpan.FromSeconds(15);
                    // Run off the UI thread so that waiting for the answer cannot deadlock it.
                    string json = Task.Run(() => client.GetStringAsync(utils.UpdateCheckUrl())).Result;
                    info = JsonConvert.DeserializeObject<UpdateInfo>(json);
                }
            }
            catch (Exception)
            {
                label_durum.Text = "Güncelleme sunucusuna ulaşılamadı.";
                return false;
            }

            if (info != null && versiyon.IsFirstNewerThanSecond(info.Version, versiyon.Current))
            {
                label_durum.Text = "Yeni sürüm var: PelraVex v" + info.Version;
                textBox_aciklama.Text = info.Description;
                button_indir.Enabled = true;
                return true;
            }

            label_durum.Text = "PelraVex v" + versiyon.Current + " güncel.";
            return false;
        }

        private async void button_indir_Click(object sender, EventArgs e)
        {
            await Download();
        }

        /// <summary>
        /// Saves the offered file into the user folder under its own name. The bar shows the
        /// share of the announced length received so far.
        /// </summary>
        private async Task Download()
        {
            button_indir.Enabled = false;
            string folder = ayarlar.Settings.UserFolder;
            string filename = Path.Combine(folder, Path.GetFileName(info.Filename));
            try
            {
                Directory.CreateDirectory(folder);
                label_durum.Text = Path.GetFileName(filename) + " indiriliyor...";
                using (HttpClient client = new HttpClient())
                using (HttpResponseMessage response = await client.GetAsync(utils.UpdateDownloadUrl(), HttpCompletionOption.ResponseHeadersRead))
                {
                    response.EnsureSuccessStatusCode();
                    long length = response.Content.Headers.ContentLength ?? 0;
                    progressBar1.Value = 0;
                    progressBar1.Style = length > 0 ? ProgressBarStyle.Continuous : ProgressBarStyle.Marquee;
                    Progress<long> progress = new Progress<long>(n =>
                    {
                        if (length > 0) progressBar1.Value = (int)Math.Min(100, n * 100 / length);
                    });
                    using (Stream source = await response.Content.ReadAsStreamAsync())
                    using (FileStream destination = new FileStream(filename, FileMode.Create, FileAccess.Write))
                    {
                        await source.CopyToAsync(destination, 81920, progress);
                    }
                }
                progressBar1.Style = ProgressBarStyle.Continuous;
                progressBar1.Value = 100;
                downloadedFile = filename;
                label_durum.Text = "İndirildi: " + filename;
                button_klasor.Visible = true;
            }
            catch (Exception ex)
            {
                progressBar1.Style = ProgressBarStyle.Continuous;
                label_durum.Text = "İndirilemedi: " + ex.Message;
                button_indir.Enabled = true;
            }
        }

        private void button_klasor_Click(object sender, EventArgs e)
        {
            Process.Start(Path.GetDirectoryName(downloadedFile));
        }
    }
}
