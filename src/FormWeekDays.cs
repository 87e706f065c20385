using System;
using System.Windows.Forms;

namespace PelraVex
{
    public partial class FormWeekDays : Form
    {
        //
        // içeriride form da bu nesne kullanılabilsin diye tanımlandı, iki form arası bağlantı
        //
        tablo_t Tablo;
        ToolTip toolTip;

        //
        // constructor, yapıcı
        //------------------------------------------------------------------
        public FormWeekDays(tablo_t _tablo)
        {
            InitializeComponent();

            //
            // içeriride form da bu nesne kullanılabilsin diye tanımlandı, iki form arası bağlantı
            //
            Tablo = _tablo;

            //
            // ToolTip is a robust WinForms class for creating tooltips for 
            // controls and components. It provides a flexible API for 
            // creating tooltips with different styles and behaviors while
            // also being streamlined enough for quickly adding simple
            // tooltips to controls.
            //
            toolTip = new ToolTip();
            toolTip.UseAnimation = true;
            toolTip.UseFading = true;
            toolTip.IsBalloon = true;
            toolTip.Active = true;
        }//FormWeekDays()

        //
        // haftalık günler ekranı açıldığında yapılacak işlemler
        //-------------------------------------------------
        private void FormGunler_Load(object sender, EventArgs e)
        {
            // StartPosition is Manual in the designer, so a location set here is not replaced by
            // centering.
            ayarlar.LoadFormPositionSize(this);

            checkBox_pazartesi.Checked = true;
            checkBox_sali.Checked = true;
            checkBox_carsamba.Checked = true;
            checkBox_persembe.Checked = true;
            checkBox_cuma.Checked = true;
            checkBox_cumaretsi.Checked = false;
            checkBox_pazar.Checked = false;

            //
            // kayıtlı gün varsa yalnızca onlar seçili gösterilir
            //
            if (Tablo.Gunler.Count > 0)
            {
                // Saturday and Sunday are already unchecked, so only the weekday defaults need
                // clearing. With an empty list, Monday to Friday stay checked.
                checkBox_pazartesi.Checked = false;
                checkBox_sali.Checked = false;
                checkBox_carsamba.Checked = false;
                checkBox_persembe.Checked = false;
                checkBox_cuma.Checked = false;
            }

            foreach (gun_t gun in Tablo.Gunler)
            {
                // GunId 0 to 6 maps Monday to Sunday; any other value checks no box.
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

            }//foreach

        }//FormGunler_Load()

        //
        // haftalık ders programı günler  formu kapatılmadan önce yapılmsı gereken kontroller ve sonrasında yapılacak işlemler
        //------------------------------------------------------------------
        private void FormGunler_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only OK writes days back; closing any other way leaves Tablo.Gunler untouched but
            // still saves the window position.
            if (DialogResult == DialogResult.OK)
            {
                //İÇ KONTROL: Seçili gün kalmadı mı ?
                int toplamGun = 0;
                if (checkBox_pazartesi.Checked) toplamGun++;
                if (checkBox_sali.Checked) toplamGun++;
                if (checkBox_carsamba.Checked) toplamGun++;
                if (checkBox_persembe.Checked) toplamGun++;
                if (checkBox_cuma.Checked) toplamGun++;
                if (checkBox_cumaretsi.Checked) toplamGun++;
                if (checkBox_pazar.Checked) toplamGun++;
                if (toplamGun == 0)
                {
                    toolTip.Show("", checkBox_pazartesi);
                    toolTip.Show("Program oluşturabilmek için en az bir gün seçili olmalıdır", checkBox_pazartesi, 3000);
                    // Cancelling keeps the dialog open and returning skips both the write-back and
                    // SaveFormPositionSize, so the timetable keeps its old days.
                    e.Cancel = true;
                    return;
                }

                //
                // değer aktarma 
                //
                Tablo.Gunler.Clear();
                // Seed is reset after the list is cleared and before any new gun_t is built, so
                // every rebuilt day is created from a Seed of 0.
                gun_t.Seed = 0;
                // Days are added in Monday to Sunday order, whatever order they were saved in.
                if (checkBox_pazartesi.Checked) { Tablo.Gunler.Add(new gun_t((int)Gun.PAZARTESI)); }
                if (checkBox_sali.Checked) { Tablo.Gunler.Add(new gun_t((int)Gun.SALI)); }
                if (checkBox_carsamba.Checked) { Tablo.Gunler.Add(new gun_t((int)Gun.CARSAMBA)); }
                if (checkBox_persembe.Checked) { Tablo.Gunler.Add(new gun_t((int)Gun.PERSEMBE)); }
                if (checkBox_cuma.Checked) { Tablo.Gunler.Add(new gun_t((int)Gun.CUMA)); }
                if (checkBox_cumaretsi.Checked) { Tablo.Gunler.Add(new gun_t((int)Gun.CUMARTESI)); }
                if (checkBox_pazar.Checked) { Tablo.Gunler.Add(new gun_t((int)Gun.PAZAR)); }
            }

            ayarlar.SaveFormPositionSize(this);

        }//FormGunler_FormClosing()


        //
        // Form da herhangi bir yerde tuşa basınca ENTER, ESC 
        //-------------------------------------------
        private void FormWeekDays_KeyDown(object sender, KeyEventArgs e)
        {
            //ENTER tuşuna basıldı
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                // On a modal dialog, setting DialogResult closes it through FormClosing, so Enter
                // gets the same at-least-one-day check as the button. KeyPreview lets the form see
                // keys pressed in any child control.
                DialogResult = DialogResult.OK;
                return;
            }

            //ESC tuşuna basıldı
            if (e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
                DialogResult = DialogResult.Cancel;
                return;
            }

        }//FormWeekDays_KeyDown()
    }//class
}//namespace
