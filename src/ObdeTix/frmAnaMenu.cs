/*
 * Main menu for a small-screen device that shows the user's region and plate with the wireless
 * strength, checks for a newer app version, and opens a modal form for each tile. The data-update
 * and end-of-day tiles follow the same path: check clsTerminal.AslaIzinVerme, ask for
 * confirmation, check CheckWirelessStrength and ask again if the signal is weak, then lock the
 * form while the clsVeriGuncelleme call runs. The update banner starts wired to
 * btnSystemGuncelle_Click, and versiyonKontrol keeps or drops that wiring depending on the server
 * version.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.Diagnostics;
using System.Data;
using ObdeTix.Classlar;
using System.Drawing;
using System.Data.SqlServerCe;
using ObdeTix.VeriGuncelleme;
using ObdeTix.Ortak_Formlar;
using MinoDor.VeriGuncelleme;
namespace ObdeTix
{
    public partial class frmAnaMenu : Form
    {
        /// <summary>
        /// Written by CheckUpdates through its ref parameter each time versiyonKontrol reaches the
        /// server.
        /// </summary>
        private string yeniSurumBilgisi = "";

        public frmAnaMenu()
        {
            InitializeComponent();
            this.Text = string.Format("Pro Version: {0}.{1}", Assembly.GetExecutingAssembly().GetName().Version.Major, Assembly.GetExecutingAssembly().GetName().Version.Minor);
        }

        private void frmAnaMenu_Load(object sender, EventArgs e)
        {
            // A single try covers all three steps, so if GetWirelessStrength throws,
            // versiyonKontrol is skipped and the banner keeps its designer text "Versiyon Kontrolü
            // Yapılamadı".
            try
            {              
                lblBolge.Text = clsUser.Aciklama + "/" + clsUser.Plaka;
                // GetWirelessStrength returns several values, and they are shown joined by "|" on
                // one label.
                lblWifi.Text = string.Join("|", clsTerminal.GetWirelessStrength());
                versiyonKontrol();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ana Menu: " + ex.Message, "Versiyon İşlemi", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
            }
        }


        void btnVeriGuncelle_Click(object sender, EventArgs e)
        {
            // When this check is true, the method returns at once, which also skips the redraw at
            // the end of the method.
            if (clsTerminal.AslaIzinVerme())
            {
                new frmMessagaBox(frmMessagaBox.gelisTipi.Soru_YES_NO, "Cihazınızda internet bağlantısı bulunmamaktadır.\nİnternet bağlantınızı kontrol ediniz.\nİşleme devam edilmeyecektir.").ShowDialog();
                return;
            }
            if (new frmMessagaBox(frmMessagaBox.gelisTipi.Soru_YES_NO, "Verileriniz Güncellenecektir.\nBu işlem wi-fi sinyaline bağlı olarak uzunluk gösterebilir.\nOnaylıyor musunuz?").ShowDialog() == DialogResult.Yes)
            {
                frmVeriGuncellemeSecenek al;

                // Both branches run the same sequence. The only difference is an extra
                // confirmation when the signal is weak.
                if (clsTerminal.CheckWirelessStrength())
                {
                    al = new frmVeriGuncellemeSecenek();
                    al.ShowDialog();
                    // The form is disabled only after the options dialog closes, so the dialog
                    // stays usable. Enabling the form again after the catch means a failed update
                    // does not leave the menu locked.
                    this.Enabled = false;

                    // The five flags come from the options form, which has already closed, and
                    // they choose which data sets Guncelleme refreshes.
                    try { clsVeriGuncelleme.Guncelleme(al._urun, al._fiyat, al._cari, al._urunGrubu, al._kullanicilar); }
                    catch (Exception ex) { new frmMessagaBox(frmMessagaBox.gelisTipi.Hata, ex.Message).ShowDialog(); }
                    this.Enabled = true;
                }
                else
                {

                    if (new frmMessagaBox (frmMessagaBox.gelisTipi.Soru_YES_NO,"Sinyal Durumunuz zayıf. \nVeri güncellemesine devam etmek istiyor musunuz?").ShowDialog() == DialogResult.Yes)
                    {
                        al = new frmVeriGuncellemeSecenek();
                        al.ShowDialog();
                        this.Enabled = false;

                        try { clsVeriGuncelleme.Guncelleme(al._urun, al._fiyat, al._cari, al._urunGrubu, al._kullanicilar); }
                        catch (Exception ex) { new frmMessagaBox(frmMessagaBox.gelisTipi.Hata, ex.Message).ShowDialog(); }
                        this.Enabled = true;
                    }
                }

            }
            // Hiding and then showing the form forces a repaint after modal dialogs. It runs when
            // the user answers No as well as after an update.
            this.Visible = false;
            this.Visible = true;
        }



        void btnSatisIslemi_Click(object sender, EventArgs e)
        {
            new SatisIslemi.frmAnaSatisMenu(0).ShowDialog();
        }

        void mnYardim_Click(object sender, EventArgs e)
        {
            new frmYardim(0).ShowDialog();
        }

        void btnSatisListesi_Click(object sender, EventArgs e)
        {
            new SatisListesi.frmSatisListesi().ShowDialog();
        }

        void btnTalepEkle_Click(object sender, EventArgs e)
        {
            new TalepEkle.frmTalepListesi().ShowDialog();
        }

        void btnMasrafEkle_Click(object sender, EventArgs e)
        {
            new MasrafEkle.frmMasrafListesi().ShowDialog();
        }

        void mnKapat_Click(object sender, EventArgs e)
        {
            if (new frmMessagaBox(frmMessagaBox.gelisTipi.Soru_YES_NO, "OTURUMUNUZ KAPATILACAKTIR\nONAYLIYOR MUSUNUZ?").ShowDialog() == DialogResult.Yes)
                this.Close();
        }

        void btnIadeAl_Click(object sender, EventArgs e)
        {
            new IadeAlimi.frmIadeAlimListesi().ShowDialog();
        }


        /// <summary>
        /// End-of-day transfer. The pending-order check at the end runs whether the user confirms,
        /// declines, or the transfer fails. It is skipped only when there is no connection.
        /// </summary>
        void btnGunSonu_Click(object sender, EventArgs e)
        {
            if (clsTerminal.AslaIzinVerme())
            {
                new frmMessagaBox(frmMessagaBox.gelisTipi.Hata, "Terminal İnternete Bağlı Değil?").ShowDialog();
                return;
            }
            if (new frmMessagaBox(frmMessagaBox.gelisTipi.Soru_YES_NO, "Verileriniz Logo Sistemine Aktarılacaktır.\nBu işlem wi-fi sinyaline bağlı olarak uzunluk gösterebilir.\nOnaylıyor musunuz?").ShowDialog() == DialogResult.Yes)
            {
                if (clsTerminal.CheckWirelessStrength())
                    VeriAktarimi();
                else
                { 
                    if (new frmMessagaBox(frmMessagaBox.gelisTipi.Soru_YES_NO, "Sinyal Durumunuz zayıf. \nVeri aktarımına devam etmek istiyor musunuz?").ShowDialog() == DialogResult.Yes)
                        VeriAktarimi();
                }
            }

            if (clsVeriGuncelleme.MusteriSiparisiKontrol())
                new frmMessagaBox(frmMessagaBox.gelisTipi.Bilgilendirme, "Teslim etmeniz gereken sipariş var.\nSevkiyat Hareketleri=>Müşteri için talep aç bölümüne gidip görebilirsiniz.").ShowDialog();
        }

        /// <summary>
        /// Shared by the strong-signal and weak-signal paths. The form is re-enabled and repainted
        /// after clsVeriGuncelleme.VeriAktarimi, even if it throws.
        /// </summary>
        private void VeriAktarimi()
        {
            this.Enabled = false;
            try
            {
                clsVeriGuncelleme.VeriAktarimi();                                
            }
            catch (Exception ex)
            {
                new frmMessagaBox(frmMessagaBox.gelisTipi.Hata, ex.Message).ShowDialog();
            }
            this.Enabled = true;
            this.Visible = false;
            this.Visible = true;
        }

        void btnSevkiyatlar_Click(object sender, EventArgs e)
        {
            new Sevkiyatlar.frmSevkiyatlar().ShowDialog();
        }

        /// <summary>
        /// The package is launched only if DownloadFile reports success. Otherwise nothing further
        /// happens and the app stays open.
        /// </summary>
        void btnSystemGuncelle_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Versiyon Güncellenecektir. Onaylıyor musunuz?", "KULLANICI BİLGİSİ", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                if (clsTerminal.DownloadFile("https://downloads.example/Files/Products/Projects/Zennozo/VeltaLin.CAB", clsTools.Path + @"\setup.cab"))
                {
                    Process.Start(clsTools.Path + @"\setup.cab", "run");
                    // The app exits right after starting the downloaded package with the "run"
                    // argument.
                    Application.Exit();
                }
            }
        }

        /// <summary>
        /// Without a usable signal, no server call is made and the banner stays inert.
        /// </summary>
        private void versiyonKontrol()
        {
            if (clsTerminal.CheckWirelessStrength())
            {
                // Built as major + minor / 10, the way CheckUpdates reads the server's version, so
                // the two compare alike whatever the device's decimal separator.
                var uygulamaVersiyon = Assembly.GetExecutingAssembly().GetName().Version.Major + Assembly.GetExecutingAssembly().GetName().Version.Minor / 10m;
                var yeniVersiyon = clsTerminal.CheckUpdates(ref yeniSurumBilgisi);
                // Example: assembly 1.2 gives 1.2m. A server value of 1.3 shows "Yeni Sürüm: "
                // followed by 1.30 formatted by "N" with the current culture's separator.
                if (yeniVersiyon > uygulamaVersiyon)
                {
                    btnVersiyonuYenile.Text = "Yeni Sürüm: " + yeniVersiyon.ToString("N");
                    // Removing the handler before adding it keeps exactly one subscription,
                    // because the designer already wired it. A handler subscribed twice would
                    // start two downloads from a single tap.
                    btnSystemGuncelle.Click -= btnSystemGuncelle_Click;
                    btnSystemGuncelle.Click += btnSystemGuncelle_Click;
                    btnVersiyonuYenile.Click -= btnSystemGuncelle_Click;
                    btnVersiyonuYenile.Click += btnSystemGuncelle_Click;
                }
                else
                {
                    btnVersiyonuYenile.Text = "Güncel Sürüm: " + uygulamaVersiyon.ToString("N");
                    // Removing a handler that is not subscribed does nothing, so this is harmless
                    // when versiyonKontrol runs again. After it, tapping the banner does nothing.
                    btnSystemGuncelle.Click -= btnSystemGuncelle_Click;
                    btnVersiyonuYenile.Click -= btnSystemGuncelle_Click;
                }
            }
            else
            {
                btnVersiyonuYenile.Text = "Versiyon Kontrolü Yapılamadı";
                btnSystemGuncelle.Click -= btnSystemGuncelle_Click;
                btnVersiyonuYenile.Click -= btnSystemGuncelle_Click;
            }
        }

        /// <summary>
        /// When called from a thread that does not own ctl, the update is marshalled through
        /// Invoke. Otherwise it is applied directly. In both branches deger 0 is the neutral
        /// styling, and any other value switches to the highlighted colours.
        /// </summary>
        private void UpdateStatus(Control ctl, string status, int deger)
        {
            if (ctl.InvokeRequired)
                ctl.Invoke(new System.Action(delegate
                {
                    ctl.Text = status;
                    ctl.Enabled = (deger == 1);
                    ctl.BackColor = deger == 0 ? ctl.BackColor : System.Drawing.Color.Red;
                    ctl.ForeColor = deger == 0 ? System.Drawing.Color.Black : System.Drawing.Color.Yellow;
                }));
            else
            {
                ctl.Text = status;
                ctl.Enabled = deger == 0;
                ctl.BackColor = deger == 0 ? System.Drawing.Color.Transparent : System.Drawing.Color.Green;
            }
        }

        private void mtDataGonder_Click(object sender, EventArgs e)
        {

        }


    }
}
