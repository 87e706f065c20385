/*
 * A dialog that edits which weekdays the given table's Gunler list holds, using seven checkboxes
 * for ids 0 (Monday) to 6 (Sunday). On load it restores the saved window position and ticks the
 * boxes from the list. When closing with OK, it demands at least one ticked day and then rebuilds
 * the list. Any other close leaves the list untouched. The Tamam and İptal buttons set
 * DialogResult, which the closing handler reads.
 */
using System;
using System.Windows.Forms;

namespace PelraVex
{
    public partial class FormGunler : Form
    {
        /// <summary>
        /// The table handed in by the caller; its Gunler list is edited in place rather than
        /// returned.
        /// </summary>
        tablo_t Tablo;
        ToolTip toolTip;


        public FormGunler(tablo_t _tablo)
        {
            InitializeComponent();
            Tablo = _tablo;

            // Balloon tooltip used only to warn, beside the Monday box, that no day is selected.
            toolTip = new ToolTip();
            toolTip.UseAnimation = true;
            toolTip.UseFading = true;
            toolTip.IsBalloon = true;
            toolTip.Active = true;
        }

        private void FormGunler_Load(object sender, EventArgs e)
        {
            ayarlar.LoadFormPosition(this);

            // Defaults are Monday to Friday when Tablo.Gunler is empty; the loop below then ticks
            // each GunId 0–6 found in Tablo.Gunler.
            bool varsayilan = Tablo.Gunler.Count == 0;
            checkBox_pazartesi.Checked = varsayilan;
            checkBox_sali.Checked = varsayilan;
            checkBox_carsamba.Checked = varsayilan;
            checkBox_persembe.Checked = varsayilan;
            checkBox_cuma.Checked = varsayilan;
            checkBox_cumaretsi.Checked = false;
            checkBox_pazar.Checked = false;

            foreach (gun_t gun in Tablo.Gunler)
            {
                if (gun.GunId == 0)
                    checkBox_pazartesi.Checked = true;
                if (gun.GunId == 1)
                    checkBox_sali.Checked = true;
                if (gun.GunId == 2)
                    checkBox_carsamba.Checked = true;
                if (gun.GunId == 3)
                    checkBox_persembe.Checked = true;
                if (gun.GunId == 4)
                    checkBox_cuma.Checked = true;
                if (gun.GunId == 5)
                    checkBox_cumaretsi.Checked = true;
                if (gun.GunId == 6)
                    checkBox_pazar.Checked = true;
            }
            
        }

        private void FormGunler_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only the Tamam button yields OK, so cancelling or closing the window skips both
            // validation and the rewrite.
            if (DialogResult == DialogResult.OK)
            {
                int goster = 0;

                if (checkBox_pazartesi.Checked)
                    goster++;
                if (checkBox_sali.Checked)
                    goster++;
                if (checkBox_carsamba.Checked)
                    goster++;
                if (checkBox_persembe.Checked)
                    goster++;
                if (checkBox_cuma.Checked)
                    goster++;
                
                if (checkBox_cumaretsi.Checked)
                    goster++;
                if (checkBox_pazar.Checked)
                    goster++;

                // Setting e.Cancel keeps the dialog open so the user can tick a day. The return
                // also skips saving the window position.
                if (goster == 0)
                {
                    toolTip.Show("", checkBox_pazartesi);
                    toolTip.Show("Program oluşturabilmek için en az bir gün seçili olmalıdır", checkBox_pazartesi, 3000);
                    e.Cancel = true;
                    return;
                }

                // The list is rebuilt from scratch in Monday-to-Sunday order, so ids stay
                // ascending. For example, ticking Tuesday and Saturday yields ids 1 then 5.
                Tablo.Gunler.Clear();
                gun_t.Seed = 0;

                if(checkBox_pazartesi.Checked)
                    Tablo.Gunler.Add(new gun_t(0));
                if (checkBox_sali.Checked)
                    Tablo.Gunler.Add(new gun_t(1));
                if (checkBox_carsamba.Checked)
                    Tablo.Gunler.Add(new gun_t(2));
                if (checkBox_persembe.Checked)
                    Tablo.Gunler.Add(new gun_t(3));
                if (checkBox_cuma.Checked)
                    Tablo.Gunler.Add(new gun_t(4));

                if (checkBox_cumaretsi.Checked)
                   Tablo.Gunler.Add(new gun_t(5));
                if (checkBox_pazar.Checked)
                    Tablo.Gunler.Add(new gun_t(6));
            }

            // Runs for every close that is not vetoed, whether accepted or cancelled.
            ayarlar.SaveFormPosition(this);
        }

    }
}
