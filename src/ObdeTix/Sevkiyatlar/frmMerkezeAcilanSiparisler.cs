/*
 * Shows the current vehicle's orders to the centre and records new ones. On load, Listele reads
 * the MERKEZ_B headers filtered by clsUser.Plaka and binds a projection of them to the grid.
 * btnYeni_Click builds an order only in memory, by looping the product picker and the quantity
 * prompt, and nothing is written until the user confirms. Then Kaydet inserts the header, reads
 * its ID back and inserts one MERKEZ_S row per line, after which the grid is reloaded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ObdeTix.Classlar;
using ObdeTix.Ortak_Formlar;

namespace ObdeTix.Sevkiyatlar
{
    /// <summary>
    /// Aracın merkeze açtığı siparişler (MERKEZ_B / MERKEZ_S). YENİ SİPARİŞ ürün listesinden
    /// ürün ve miktar seçtirerek yeni sipariş kaydeder; gün sonu aktarılmamış siparişleri gönderir.
    /// </summary>
    public class frmMerkezeAcilanSiparisler : Form
    {
        private MainMenu mainMenu1;
        private MenuItem mnKapat;
        private DataGrid dataGrid1;
        private Button btnYeni;

        public frmMerkezeAcilanSiparisler()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns headers newest first, because of ORDER BY ID DESC. GONDERILDI is read into
        /// Gonderildi, but Listele does not show it.
        /// </summary>
        private List<MerkezB> Siparisler()
        {
            var liste = new List<MerkezB>();
            foreach (DataRow dr in MyDBJop.Ornekle.CeExecuteReader(clsTools.MyConnect, "SELECT ID, TARIH, AKTARILDI, ALINDI, GONDERILDI FROM MERKEZ_B WHERE PLAKA_ID = @PLAKA_ID ORDER BY ID DESC", CommandType.Text,
                new KomutArgumanlari_ { Parametre = clsUser.Plaka, ParametreAdi = "@PLAKA_ID" }).Rows)
            {
                // Columns are read by position, so these indexes must follow the order of the
                // SELECT list above.
                liste.Add(new MerkezB { ID = dr[0]._ToIntegerR(), Tarih = dr[1]._ToDateTimeR(), Aktarildi = dr[2]._ToIntegerR(), Alindi = dr[3]._ToIntegerR(), Gonderildi = dr[4]._ToIntegerR() });
            }
            return liste;
        }

        private void Listele()
        {
            // Aktarildi_ and Alindi_ are members of MerkezB, not the raw integers read in
            // Siparisler. The anonymous projection fixes four columns, and the header, width and
            // format arrays passed next have one entry for each of them, in the same order.
            DataTable data = Siparisler().Select(x => new { x.ID, x.Tarih, x.Aktarildi_, x.Alindi_ }).ToList().ToDataTable();
            clsTools.GridBagla(dataGrid1, data, new[] { "", "TARİH", "AKTARILDI", "ALINDI" }, new[] { -1, 80, 75, 75 }, new[] { "", "dd/MM/yyyy", "", "" });
        }

        private void btnYeni_Click(object sender, EventArgs e)
        {
            // Tarih is taken when the button is pressed, not when the order is saved, so a long
            // selection session keeps the start time.
            MerkezB siparis = new MerkezB { Tarih = DateTime.Now, Satirlar = new List<MerkezS>() };
            do
            {
                frmUrunler urunler = new frmUrunler();
                urunler.ShowDialog();
                // UrunID 0 means the picker closed without a choice. break leaves the do-while
                // without asking the "add another" question, and any lines picked before are kept.
                if (urunler.UrunID == 0)
                    break;
                frmIstenenMiktar miktar = new frmIstenenMiktar();
                miktar.ShowDialog();
                // Aynı ürün yeniden seçilirse miktarı değişir; 0 girilen ürün siparişten çıkar.
                siparis.Satirlar.RemoveAll(x => x.TMID == urunler.UrunID);
                if (miktar.Miktar > 0)
                    siparis.Satirlar.Add(new MerkezS { TMID = urunler.UrunID, Grup = urunler.Grup, Kodu = urunler.UrunKodu, Cinsi = urunler.UrunAciklama, Miktar = miktar.Miktar });
            }
            while (new frmMessagaBox(frmMessagaBox.gelisTipi.Soru_YES_NO, "Başka ürün eklemek istiyor musunuz?").ShowDialog() == DialogResult.Yes);

            // Reached both when the very first pick is cancelled and when every chosen product was
            // given quantity 0 and removed again.
            if (siparis.Satirlar.Count == 0)
            {
                new frmMessagaBox(frmMessagaBox.gelisTipi.Bilgilendirme, "Ürün seçilmemiştir.").ShowDialog();
                return;
            }
            // Count is the number of distinct products, because a repeated product replaced its
            // earlier line. For example, picking product 12 with 5 and then 12 with 3 gives one
            // line of 3 and the message says 1.
            if (new frmMessagaBox(frmMessagaBox.gelisTipi.Soru_YES_NO, siparis.Satirlar.Count + " kalem ürün merkeze sipariş edilecektir.\nOnaylıyor musunuz?").ShowDialog() == DialogResult.Yes)
            {
                Kaydet(siparis);
                Listele();
            }
        }

        /// <summary>
        /// Inserts the header with ALINDI, AKTARILDI, LOGO_ID and GONDERILDI all 0 and BOLGE taken
        /// from clsUser.Aciklama, then inserts the lines. It must run in this order, because the
        /// lines need the header's ID.
        /// </summary>
        private void Kaydet(MerkezB siparis)
        {
            MyDBJop.Ornekle.CeExecuteNonQuery(clsTools.MyConnect, "INSERT INTO MERKEZ_B (ALINDI, AKTARILDI, LOGO_ID, TARIH, PLAKA_ID, BOLGE, GONDERILDI) VALUES (0, 0, 0, @TARIH, @PLAKA_ID, @BOLGE, 0)", CommandType.Text,
                new KomutArgumanlari_ { Parametre = siparis.Tarih._ToDateTimeOnly(), ParametreAdi = "@TARIH" },
                new KomutArgumanlari_ { Parametre = clsUser.Plaka, ParametreAdi = "@PLAKA_ID" },
                new KomutArgumanlari_ { Parametre = clsUser.Aciklama, ParametreAdi = "@BOLGE" });
            // The new header's ID is taken as the largest ID in MERKEZ_B right after the insert.
            // Each line below is tied to it through SIP_ID.
            siparis.ID = MyDBJop.Ornekle.CeExecuteScalar_Int(clsTools.MyConnect, "SELECT MAX(ID) FROM MERKEZ_B", CommandType.Text);
            // Null group, code or name values are sent as empty strings. The product ID and
            // quantity go in as they are.
            foreach (MerkezS satir in siparis.Satirlar)
                MyDBJop.Ornekle.CeExecuteNonQuery(clsTools.MyConnect, "INSERT INTO MERKEZ_S (SIP_ID, TM_ID, GRUP, KODU, CINSI, MIKTAR) VALUES (@SIP_ID, @TM_ID, @GRUP, @KODU, @CINSI, @MIKTAR)", CommandType.Text,
                    new KomutArgumanlari_ { Parametre = siparis.ID, ParametreAdi = "@SIP_ID" },
                    new KomutArgumanlari_ { Parametre = satir.TMID, ParametreAdi = "@TM_ID" },
                    new KomutArgumanlari_ { Parametre = satir.Grup ?? string.Empty, ParametreAdi = "@GRUP" },
                    new KomutArgumanlari_ { Parametre = satir.Kodu ?? string.Empty, ParametreAdi = "@KODU" },
                    new KomutArgumanlari_ { Parametre = satir.Cinsi ?? string.Empty, ParametreAdi = "@CINSI" },
                    new KomutArgumanlari_ { Parametre = satir.Miktar, ParametreAdi = "@MIKTAR" });
        }

        private void mnKapat_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The grid is first filled on Load. After that it is refreshed only after a confirmed
        /// save.
        /// </summary>
        private void frmMerkezeAcilanSiparisler_Load(object sender, EventArgs e)
        {
            Listele();
        }

        private void InitializeComponent()
        {
            mainMenu1 = new MainMenu();
            mnKapat = new MenuItem();
            dataGrid1 = new DataGrid();
            btnYeni = new Button();
            SuspendLayout();

            mainMenu1.MenuItems.Add(mnKapat);

            mnKapat.Text = "KAPAT";
            mnKapat.Click += mnKapat_Click;

            dataGrid1.BackgroundColor = Color.FromArgb(192, 255, 192);
            dataGrid1.Location = new Point(3, 3);
            dataGrid1.Name = "dataGrid1";
            dataGrid1.Size = new Size(234, 223);

            btnYeni.BackColor = SystemColors.ActiveCaption;
            btnYeni.ForeColor = SystemColors.ActiveCaptionText;
            btnYeni.Location = new Point(3, 232);
            btnYeni.Name = "btnYeni";
            btnYeni.Size = new Size(234, 33);
            btnYeni.Text = "YENİ SİPARİŞ";
            btnYeni.Click += btnYeni_Click;

            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(240, 268);
            ControlBox = false;
            Controls.Add(btnYeni);
            Controls.Add(dataGrid1);
            Menu = mainMenu1;
            Name = "frmMerkezeAcilanSiparisler";
            Text = "ROMSİS / MERKEZE SİPARİŞ";
            Load += frmMerkezeAcilanSiparisler_Load;
            ResumeLayout(false);
        }
    }
}
