/*
 * A form for entering a new expense (a MASRAF row) or editing an existing one, with a description
 * and an amount. On load it fills the fields when editing, then builds a list of quick-pick
 * buttons: five fixed captions plus the current plate's saved OZEL rows with TYP 3. Clicking a
 * pick button copies its caption into the description. A SİL button deletes its saved row, and the
 * picture button saves the typed description as a new pick and rebuilds the list. KAYDET inserts
 * or updates the MASRAF row and closes the form only when the database call reports success.
 */
namespace ObdeTix.MasrafEkle
{
    using ObdeTix.Classlar;
    using ObdeTix.Ortak_Formlar;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;

    public class frmMasrafEkle : Form
    {
        /// <summary>
        /// Zero when adding; otherwise the MASRAF ID that Load reads from and the UPDATE writes to.
        /// </summary>
        private int gelenID;
        private IContainer components = null;
        private Button btnKaydet;
        private PictureBox btnHizliEkle;
        private Label label2;
        private Label label1;
        private MainMenu mainMenu1;
        private MenuItem mnKapat;
        private MenuItem mnYardim;
        private TextBox txtMasraf;
        private TextBox txtTutar;

        public frmMasrafEkle(int ID)
        {
            this.InitializeComponent();
            this.gelenID = ID;
        }

        /// <summary>
        /// Shared by every quick-pick button, fixed and saved alike; the button's caption becomes
        /// the description.
        /// </summary>
        private void btnSec_Click(object sender, EventArgs e)
        {
            this.txtMasraf.Text = (sender as Button).Text;
            // Focus moves to the amount and its text is selected, so the next keystrokes replace
            // the old value.
            this.txtTutar.Focus();
            this.txtTutar.SelectAll();
        }

        private void btnSil_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Seçilen Kayıt Hızlı Aramadan Çıkarılacaktır.\nOnaylıyor musunuz?", "Kullanıcı Bilgisi", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                // The SİL button's Tag holds the OZEL row ID, so the delete and the hiding both
                // key on it.
                Button btnSil = sender as Button;
                MyDBJop.Ornekle.CeExecuteNonQuery(clsTools.MyConnect, String.Format("DELETE FROM OZEL WHERE ID = {0}", btnSil.Tag._ToIntegerR()), System.Data.CommandType.Text, new KomutArgumanlari_[0]);
                foreach (Control ctl in this.Controls)
                {
                    // The pick button and its SİL button share that ID as Tag, so both disappear;
                    // the fixed buttons carry Tag 0.
                    if (ctl.Tag._ToIntegerR() == btnSil.Tag._ToIntegerR()) ctl.Visible = false;
                }

            }

        }

        private void btnHizliEkle_Click(object sender, EventArgs e)
        {
            // An empty description does nothing and shows no message. Rows are written with TYP 3
            // and the user's plate, which is exactly what butonlariGetir selects back.
            if (!string.IsNullOrEmpty(this.txtMasraf.Text))
                if (MyDBJop.Ornekle.CeExecuteNonQuery(clsTools.MyConnect, "INSERT INTO OZEL (REF, TYP, KODU, UNVAN, PLAKA) VALUES (0, 3, '', @UNVAN, @PLAKA)", System.Data.CommandType.Text, new KomutArgumanlari_[] { new KomutArgumanlari_ { Parametre = txtMasraf.Text, ParametreAdi = "@UNVAN" }, new KomutArgumanlari_ { Parametre = clsUser.Plaka, ParametreAdi = "@PLAKA" } }))
                {
                    MessageBox.Show("Masraf Hızlı Aramaya Eklendi");
                    // The list is rebuilt so the new entry appears as a button at once.
                    this.butonlariGetir();
                }
                else
                    MessageBox.Show("Masraf Hızlı Aramaya Eklenemedi", "KULLANICI BİLGİSİ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        }

        private void btnKaydet_Click(object sender, EventArgs e)
        {
            // Text that converts to zero blocks the save with a warning and leaves the form open.
            if (this.txtTutar.Text._ToDoubleR() == 0.0)
            {
                new frmMessagaBox(frmMessagaBox.gelisTipi.Uyari, "Tutar 0'dan büyük olmalıdır.").ShowDialog();
            }
            else
            {
                // gelenID 0 means a new expense; any other value is the MASRAF ID being edited,
                // and only its description and amount change. A save that fails keeps the screen
                // open.
                bool kaydedildi;
                if (this.gelenID == 0)
                {
                    // New rows start with AKTARILDI 0 and take the current date plus the user's
                    // Plaka and Aciklama; the UPDATE branch leaves those columns as they were.
                    kaydedildi = MyDBJop.Ornekle.CeExecuteNonQuery(clsTools.MyConnect, "INSERT INTO MASRAF (TARIH, ACIKLAMA, TUTAR, PLAKA_ID, AKTARILDI, BOLGE) VALUES (@TARIH, @ACIKLAMA, @TUTAR, @PLAKA_ID, 0, @BOLGE)", System.Data.CommandType.Text, new KomutArgumanlari_[] { new KomutArgumanlari_ { Parametre = DateTime.Now._ToDateTimeOnly(), ParametreAdi = "@TARIH" }, new KomutArgumanlari_ { Parametre = this.txtMasraf.Text, ParametreAdi = "@ACIKLAMA" }, new KomutArgumanlari_ { Parametre = this.txtTutar.Text._ToDoubleR(), ParametreAdi = "@TUTAR" }, new KomutArgumanlari_ { Parametre = clsUser.Aciklama, ParametreAdi = "@BOLGE" }, new KomutArgumanlari_ { Parametre = clsUser.Plaka, ParametreAdi = "@PLAKA_ID" } });
                }
                else
                {
                    kaydedildi = MyDBJop.Ornekle.CeExecuteNonQuery(clsTools.MyConnect, "UPDATE MASRAF SET ACIKLAMA = @ACIKLAMA, TUTAR = @TUTAR WHERE ID = @ID", System.Data.CommandType.Text, new KomutArgumanlari_[] { new KomutArgumanlari_ { Parametre = this.txtMasraf.Text, ParametreAdi = "@ACIKLAMA" }, new KomutArgumanlari_ { Parametre = this.txtTutar.Text._ToDoubleR(), ParametreAdi = "@TUTAR" }, new KomutArgumanlari_ { Parametre = this.gelenID, ParametreAdi = "@ID" } });
                }
                if (!kaydedildi)
                {
                    new frmMessagaBox(frmMessagaBox.gelisTipi.Hata, "Hata: Masraf kaydedilemedi.").ShowDialog();
                    return;
                }
                base.Close();
            }
        }

        /// <summary>
        /// Each call hides the existing buttons and adds a fresh set. The old buttons stay in
        /// Controls, only invisible.
        /// </summary>
        private void butonlariGetir()
        {
            foreach (Control ctl in this.Controls)
            {
                // Designer controls carry Tag "-2", so they stay visible while every generated
                // button from an earlier build is hidden.
                if (ctl.Tag._ToIntegerR() != -2) ctl.Visible = false;
            }
            int sayac = 0;
            List<string> Sabits = new List<string>();
            Sabits.Add("Otel");
            Sabits.Add("Yakıt");
            Sabits.Add("Yemek");
            Sabits.Add("Otopark");
            Sabits.Add("Feribot");
            foreach (string Kodu in Sabits)
            {
                Button buton = new Button();
                buton.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
                // Rows start below KAYDET and are 20 px tall with a 1 px gap. The fifth fixed
                // button sits at y = 81 + 4×21 = 165, and the first saved row at 81 + 5×21 = 186.
                buton.Location = new Point(3, 81 + (sayac * 21));
                buton.Size = new Size(234, 20);
                buton.Tag = 0;
                buton.Text = Kodu;
                buton.Click += btnSec_Click;
                this.Controls.Add(buton);
                sayac++;
            }
            foreach (DataRow Kodu in MyDBJop.Ornekle.CeExecuteReader(clsTools.MyConnect, "SELECT ID, UNVAN FROM OZEL WHERE TYP = 3 AND PLAKA = @PLAKA", System.Data.CommandType.Text, new KomutArgumanlari_[] { new KomutArgumanlari_ { Parametre = clsUser.Plaka, ParametreAdi = "@PLAKA" } }).Rows)
            {
                Button buton = new Button();
                buton.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
                buton.Location = new Point(3, 81 + (sayac * 21));
                // It is narrower than the fixed buttons (198 vs 234) to leave room for the 30 px
                // SİL button at x = 207 on the same row.
                buton.Size = new Size(198, 20);
                buton.Tag = Kodu[0]._ToIntegerR();
                buton.Text = Kodu[1]._ToString();
                buton.Click += btnSec_Click;
                Button buton2 = new Button();
                buton2.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
                buton2.Location = new Point(207, 81 + (sayac * 21));
                buton2.Size = new Size(30, 20);
                buton2.Tag = Kodu[0]._ToIntegerR();
                buton2.Text = "SİL";
                buton2.Click += btnSil_Click;
                this.Controls.Add(buton);
                this.Controls.Add(buton2);
                sayac++;
            }
        }

        private void frmMasrafEkle_Load(object sender, EventArgs e)
        {
            if (gelenID != 0)
            {
                // With no matching row the loop body never runs, and the fields keep the designer
                // defaults: an empty description and "0,00".
                foreach (DataRow Dr in MyDBJop.Ornekle.CeExecuteReader(clsTools.MyConnect, "SELECT ACIKLAMA, TUTAR FROM MASRAF WHERE ID = " + this.gelenID, CommandType.Text, new KomutArgumanlari_[] { }).Rows)
                {
                    this.txtMasraf.Text = Dr[0]._ToString();
                    // "N" formats with the current culture's separators and two decimals by
                    // default, so 12.5 shows as "12,50" under Turkish settings.
                    this.txtTutar.Text = Dr[1]._ToDoubleR().ToString("N");
                }
            }

            // Called after the fields are filled, so the pick list appears for both new and edited
            // expenses.
            this.butonlariGetir();
        }

        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(frmMasrafEkle));
            this.mainMenu1 = new MainMenu();
            this.mnYardim = new MenuItem();
            this.mnKapat = new MenuItem();
            this.label1 = new Label();
            this.txtMasraf = new TextBox();
            this.btnHizliEkle = new PictureBox();
            this.label2 = new Label();
            this.txtTutar = new TextBox();
            this.btnKaydet = new Button();
            base.SuspendLayout();
            this.mainMenu1.MenuItems.Add(this.mnYardim);
            this.mainMenu1.MenuItems.Add(this.mnKapat);
            this.mnYardim.Text = "YARDIM";
            this.mnYardim.Click += new EventHandler(this.mnYardim_Click);
            this.mnKapat.Text = "KAPAT";
            this.mnKapat.Click += new EventHandler(this.mnKapat_Click);
            this.label1.Location = new Point(3, 8);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x57, 15);
            this.label1.Tag = "-2";
            this.label1.Text = "MASRAF ŞEKLİ";
            this.txtMasraf.BackColor = Color.Aqua;
            this.txtMasraf.Location = new Point(0x60, 5);
            this.txtMasraf.Name = "txtMasraf";
            this.txtMasraf.Size = new Size(0x6f, 0x15);
            this.txtMasraf.TabIndex = 1;
            this.txtMasraf.Tag = "-2";
            this.btnHizliEkle.Image = (Image)manager.GetObject("btnHizliEkle.Image");
            this.btnHizliEkle.Location = new Point(0xd5, 3);
            this.btnHizliEkle.Name = "btnHizliEkle";
            this.btnHizliEkle.Size = new Size(0x18, 0x18);
            this.btnHizliEkle.Tag = "-2";
            this.btnHizliEkle.Click += new EventHandler(this.btnHizliEkle_Click);
            this.label2.Location = new Point(3, 0x23);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x57, 15);
            this.label2.Tag = "-2";
            this.label2.Text = "TUTAR";
            this.txtTutar.BackColor = Color.Aqua;
            this.txtTutar.Location = new Point(0x60, 0x20);
            this.txtTutar.Name = "txtTutar";
            this.txtTutar.Size = new Size(0x6f, 0x15);
            this.txtTutar.TabIndex = 1;
            this.txtTutar.Tag = "-2";
            this.txtTutar.Text = "0,00";
            this.txtTutar.KeyPress += new KeyPressEventHandler(this.txtTutar_KeyPress);
            this.btnKaydet.BackColor = Color.LimeGreen;
            this.btnKaydet.Location = new Point(3, 0x3b);
            this.btnKaydet.Name = "btnKaydet";
            this.btnKaydet.Size = new Size(0xea, 20);
            this.btnKaydet.TabIndex = 5;
            this.btnKaydet.Tag = "-2";
            this.btnKaydet.Text = "KAYDET";
            this.btnKaydet.Click += new EventHandler(this.btnKaydet_Click);
            base.AutoScaleDimensions = new SizeF(96f, 96f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            base.AutoScroll = true;
            this.BackColor = Color.Linen;
            base.ClientSize = new Size(240, 268);
            base.ControlBox = false;
            base.Controls.Add(this.btnKaydet);
            base.Controls.Add(this.btnHizliEkle);
            base.Controls.Add(this.txtTutar);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.txtMasraf);
            base.Controls.Add(this.label1);
            base.Menu = this.mainMenu1;
            base.Name = "frmMasrafEkle";
            this.Text = "BRINOLOR / MASRAF EKLE";
            base.Load += new EventHandler(this.frmMasrafEkle_Load);
            base.ResumeLayout(false);
        }

        private void mnKapat_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void mnYardim_Click(object sender, EventArgs e)
        {
            new frmYardim(11).ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Filters typing in the amount box only; text that is already there is not checked.
        /// </summary>
        private void txtTutar_KeyPress(object sender, KeyPressEventArgs e)
        {
            char ayrac = Convert.ToChar(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            // Control characters such as backspace pass, along with digits and the culture's
            // decimal separator. Any other key is swallowed by setting Handled.
            if (!char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != ayrac)
                e.Handled = true;

        }
    }
}
