/*
 * Shows one product for a sale line and returns what the user picked. Load fills the labels from a
 * passed clsUrun or from a local URUN lookup, then lists the customer's quantity price tiers that
 * are valid today. Typing a quantity moves the unit price to the matching tier, or back to the
 * base price in tekFiyat. EKLE, from the menu or the Enter key, checks quantity, price and stock,
 * copies the product into secilen and closes the form. The GNC button pulls code, name, price and
 * stock for this product from the central server into URUN and redisplays them. Label Tag
 * properties carry the product ref, group and Kdv value between these steps.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using ObdeTix.Classlar;
using ObdeTix.SatisIslemi;

namespace ObdeTix
{
    public class frmUrunSatisBilgisiEkrani : Form
    {
        private System.ComponentModel.IContainer components = null;

        private MainMenu mainMenu1;
        private Panel panel1;
        private Label lblMiktar;
        private Label label3;
        private Label lblAciklamasi;
        private Label lblKodu;
        private Label label2;
        private Label label1;
        private Label label7;
        private TextBox txtMiktar;
        private Label label8;
        private TextBox txtBirimFiyat;
        private Panel panel2;
        private MenuItem mnEkle;
        private MenuItem mnKapat;
        private Panel panel3;
        private DataGrid dataGrid1;
        private Label label9;
        private Button btnOnlineFiyatGuncelle;
        private Label lblKalan;
        private Label lblEklenen;
        private Label label6;
        private Label label4;

        /// <summary>
        /// Customer code; it filters both special-price queries, and null is sent as an empty
        /// string.
        /// </summary>
        private string _cariKodu;
        /// <summary>
        /// Search text; with _typ 0 it is matched inside BARKOD, otherwise compared to KODU
        /// exactly.
        /// </summary>
        private string _veri;
        /// <summary>
        /// Zero selects the barcode search and the simpler stock check in EKLE; any other value
        /// selects the code search and a fresh stock read.
        /// </summary>
        private int _typ;
        /// <summary>
        /// Quantity of this product already added; it is shown only when a clsUrun is passed in.
        /// </summary>
        private int _toplamEklenen;
        private int _nerden;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wiring here matters to the handlers: txtMiktar's KeyUp event goes to txtMiktar_KeyDown,
        /// txtBirimFiyat starts disabled, and lblKodu.Tag starts at "-1", which EKLE reads as no
        /// product found.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.mnEkle = new System.Windows.Forms.MenuItem();
            this.mnKapat = new System.Windows.Forms.MenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblKalan = new System.Windows.Forms.Label();
            this.lblEklenen = new System.Windows.Forms.Label();
            this.lblMiktar = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblAciklamasi = new System.Windows.Forms.Label();
            this.lblKodu = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtMiktar = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtBirimFiyat = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.dataGrid1 = new System.Windows.Forms.DataGrid();
            this.label9 = new System.Windows.Forms.Label();
            this.btnOnlineFiyatGuncelle = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.mnEkle);
            this.mainMenu1.MenuItems.Add(this.mnKapat);
            // 
            // mnEkle
            // 
            this.mnEkle.Text = "EKLE";
            this.mnEkle.Click += new System.EventHandler(this.mnEkle_Click);
            // 
            // mnKapat
            // 
            this.mnKapat.Text = "KAPAT";
            this.mnKapat.Click += new System.EventHandler(this.mnKapat_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.MediumTurquoise;
            this.panel1.Controls.Add(this.lblKalan);
            this.panel1.Controls.Add(this.lblEklenen);
            this.panel1.Controls.Add(this.lblMiktar);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.lblAciklamasi);
            this.panel1.Controls.Add(this.lblKodu);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(240, 93);
            // 
            // lblKalan
            // 
            this.lblKalan.Location = new System.Drawing.Point(84, 68);
            this.lblKalan.Name = "lblKalan";
            this.lblKalan.Size = new System.Drawing.Size(150, 16);
            this.lblKalan.Text = "0";
            // 
            // lblEklenen
            // 
            this.lblEklenen.Location = new System.Drawing.Point(84, 52);
            this.lblEklenen.Name = "lblEklenen";
            this.lblEklenen.Size = new System.Drawing.Size(150, 16);
            this.lblEklenen.Text = "0";
            // 
            // lblMiktar
            // 
            this.lblMiktar.Location = new System.Drawing.Point(84, 36);
            this.lblMiktar.Name = "lblMiktar";
            this.lblMiktar.Size = new System.Drawing.Size(150, 16);
            this.lblMiktar.Text = "0";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(3, 68);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(75, 16);
            this.label6.Text = "KALAN MKT";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(3, 52);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(75, 16);
            this.label4.Text = "EKLENEN MKT";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(3, 36);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 16);
            this.label3.Text = "STOK MKT";
            // 
            // lblAciklamasi
            // 
            this.lblAciklamasi.Location = new System.Drawing.Point(84, 20);
            this.lblAciklamasi.Name = "lblAciklamasi";
            this.lblAciklamasi.Size = new System.Drawing.Size(150, 16);
            this.lblAciklamasi.Text = "BULUNAMADI";
            // 
            // lblKodu
            // 
            this.lblKodu.Location = new System.Drawing.Point(84, 4);
            this.lblKodu.Name = "lblKodu";
            this.lblKodu.Size = new System.Drawing.Size(150, 16);
            this.lblKodu.Tag = "-1";
            this.lblKodu.Text = "BULUNAMADI";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(3, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(75, 16);
            this.label2.Text = "AÇIKLAMASI";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(3, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 16);
            this.label1.Text = "KODU";
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label7.Location = new System.Drawing.Point(41, 100);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(56, 20);
            this.label7.Text = "MİKTAR";
            // 
            // txtMiktar
            // 
            this.txtMiktar.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtMiktar.BackColor = System.Drawing.SystemColors.Info;
            this.txtMiktar.ForeColor = System.Drawing.Color.Red;
            this.txtMiktar.Location = new System.Drawing.Point(90, 99);
            this.txtMiktar.Name = "txtMiktar";
            this.txtMiktar.Size = new System.Drawing.Size(110, 21);
            this.txtMiktar.TabIndex = 2;
            this.txtMiktar.Tag = "";
            this.txtMiktar.Text = "0";
            this.txtMiktar.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMiktar_KeyDown);
            this.txtMiktar.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMiktar_KeyPress);
            // 
            // label8
            // 
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label8.Location = new System.Drawing.Point(41, 127);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(56, 20);
            this.label8.Text = "BİRİM F";
            // 
            // txtBirimFiyat
            // 
            this.txtBirimFiyat.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtBirimFiyat.BackColor = System.Drawing.SystemColors.Info;
            this.txtBirimFiyat.Enabled = false;
            this.txtBirimFiyat.ForeColor = System.Drawing.Color.Red;
            this.txtBirimFiyat.Location = new System.Drawing.Point(90, 126);
            this.txtBirimFiyat.Name = "txtBirimFiyat";
            this.txtBirimFiyat.Size = new System.Drawing.Size(58, 21);
            this.txtBirimFiyat.TabIndex = 2;
            this.txtBirimFiyat.Text = "0,000";
            this.txtBirimFiyat.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBirimFiyat_KeyPress_1);
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Location = new System.Drawing.Point(3, 153);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(234, 112);
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.Controls.Add(this.dataGrid1);
            this.panel3.Location = new System.Drawing.Point(3, 20);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(228, 89);
            // 
            // dataGrid1
            // 
            this.dataGrid1.BackgroundColor = System.Drawing.Color.GreenYellow;
            this.dataGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid1.Location = new System.Drawing.Point(0, 0);
            this.dataGrid1.Name = "dataGrid1";
            this.dataGrid1.Size = new System.Drawing.Size(228, 89);
            this.dataGrid1.TabIndex = 0;
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label9.Location = new System.Drawing.Point(3, 3);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(153, 14);
            this.label9.Text = "ÖZEL FİYAT LİSTESİ";
            // 
            // btnOnlineFiyatGuncelle
            // 
            this.btnOnlineFiyatGuncelle.BackColor = System.Drawing.Color.FromArgb(255, 192, 255);
            this.btnOnlineFiyatGuncelle.Location = new System.Drawing.Point(154, 126);
            this.btnOnlineFiyatGuncelle.Name = "btnOnlineFiyatGuncelle";
            this.btnOnlineFiyatGuncelle.Size = new System.Drawing.Size(46, 21);
            this.btnOnlineFiyatGuncelle.TabIndex = 6;
            this.btnOnlineFiyatGuncelle.Text = "GNC";
            this.btnOnlineFiyatGuncelle.Click += new System.EventHandler(this.btnOnlineFiyatGuncelle_Click);
            // 
            // frmUrunSatisBilgisiEkrani
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.ControlBox = false;
            this.Controls.Add(this.btnOnlineFiyatGuncelle);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.txtBirimFiyat);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtMiktar);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.panel1);
            this.KeyPreview = true;
            this.Menu = this.mainMenu1;
            this.Name = "frmUrunSatisBilgisiEkrani";
            this.Text = "ROMSİS / ÜRÜN SATIŞ BİLGİ";
            this.Load += new System.EventHandler(this.frmUrunSatisBilgisiEkrani_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmUrunSatisBilgisiEkrani_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Only stores the arguments. No data is read until Load runs.
        /// </summary>
        public frmUrunSatisBilgisiEkrani(string veri, int typ, string cariKodu, clsUrun gelen, int nerden, int toplamEklenen)
        {
            InitializeComponent();
            if (gelen != null) this._gelen = gelen; else _gelen = null;
            _cariKodu = cariKodu;
            _typ = typ;
            _veri = veri;
            _nerden = nerden;
            _toplamEklenen = toplamEklenen;
        }


        /// <summary>
        /// Result read after the form closes. After either menu item closes the form it is
        /// non-null, and it is empty when the user chose KAPAT.
        /// </summary>
        public clsUrun secilen { get; set; }
        public clsUrun _gelen { get; set; }
        /// <summary>
        /// Base unit price of the product. The quantity handler falls back to it when no tier
        /// matches, and Load and UrunGuncelle set it.
        /// </summary>
        string tekFiyat = string.Empty;
        private void frmUrunSatisBilgisiEkrani_Load(object sender, EventArgs e)
        {
            if (_gelen != null)
            {
                // Tags hold values that have no visible field: the product ref here, the group on
                // lblAciklamasi and the Kdv value on lblMiktar.
                lblKodu.Tag = _gelen.ItemID._ToIntegerR();
                lblKodu.Text = _gelen.Kodu._ToString();
                lblAciklamasi.Text = _gelen.Aciklamasi._ToString();
                // Stock comes from the local URUN row, not from the passed object, so it reflects
                // the last refresh.
                lblMiktar.Text = MyDBJop.Ornekle.CeExecuteScalar_Int
                    (clsTools.MyConnect, $"SELECT KALAN FROM URUN WHERE URUNREF = {lblKodu.Tag._ToIntegerR()}",
                    CommandType.Text).ToString();
                lblEklenen.Text = _toplamEklenen.ToString();
                txtBirimFiyat.Text = tekFiyat = _gelen.BirimF.ToString("N");
                lblAciklamasi.Tag = _gelen.Grup;
                lblMiktar.Tag = _gelen.Kdv;
            }
            else
            { 
                // A barcode LIKE search can match several rows. Each row overwrites the labels, so
                // the last row returned wins. With no match the labels keep "BULUNAMADI" and Tag
                // -1.
                foreach (DataRow o in MyDBJop.Ornekle.CeExecuteReader(clsTools.MyConnect, 
                    $"SELECT URUNREF, KODU, CINSI, KALAN, FIYAT, GURUP, KDV FROM URUN WHERE {(_typ == 0 ? " BARKOD LIKE @VERI" : " KODU = @VERI")}",
                    CommandType.Text, new KomutArgumanlari_() { Parametre = (_typ == 0 ? "%" + _veri + "%" : (_veri ?? string.Empty)), ParametreAdi = "@VERI" }).Rows)
                {
                    lblKodu.Tag = o[0]._ToIntegerR();
                    lblKodu.Text = o[1]._ToString();
                    lblAciklamasi.Text = o[2]._ToString();
                    lblMiktar.Text = o[3]._ToIntegerR()._ToString();
                    txtBirimFiyat.Text = tekFiyat = o[4]._ToFloatR().ToString("F3");
                    lblAciklamasi.Tag = o[5]._ToString();
                    lblMiktar.Tag = o[6]._ToFloatR();
                    lblEklenen.Text = "0";
                }

            }

            // Remaining quantity is stock minus already added, for example 30 - 8 = 22.
            lblKalan.Text = (lblMiktar.Text._ToIntegerR() - lblEklenen.Text._ToIntegerR())._ToString();
            // Only tiers for this customer and product code whose date range contains today are
            // listed. The table is kept in fiyatKademeleri so GridDuzenle can map its columns.
            dataGrid1.DataSource = fiyatKademeleri = MyDBJop.Ornekle.CeExecuteReader(clsTools.MyConnect, "SELECT MIN_, MAX_, U_PRC FROM OZEL_FIYAT WHERE CARI_KODU = @CARI_KODU AND TM_KODU = @TM_KODU AND @TARIH BETWEEN TARIH_1 AND TARIH_2", CommandType.Text, new KomutArgumanlari_() { Parametre = _cariKodu ?? string.Empty, ParametreAdi = "@CARI_KODU" }, new KomutArgumanlari_() { Parametre = lblKodu.Text, ParametreAdi = "@TM_KODU" }, new KomutArgumanlari_() { Parametre = System.DateTime.Now._ToDateTimeOnly(), ParametreAdi = "@TARIH" });
            GridDuzenle(fiyatKademeleri);
            txtMiktar.Focus();
            txtMiktar.SelectAll();
        }
        DataTable fiyatKademeleri;
        /// <summary>
        /// Builds a column style for the tier table. The first three columns get fixed headers and
        /// widths, and any later column keeps only its mapping.
        /// </summary>
        private void GridDuzenle(DataTable t)
        {
            dataGrid1.TableStyles.Clear();
            DataGridTableStyle detailsTableStyle = new DataGridTableStyle();
            // DataGrid applies a table style only when MappingName equals the bound table's name.
            detailsTableStyle.MappingName = t.TableName;
            int i = 0;
            foreach (DataColumn dc in t.Columns)
            {
                DataGridTextBoxColumn coll = new DataGridTextBoxColumn();
                if (i == 0)
                {
                    coll.HeaderText = "MİN";
                    coll.Width = 50;
                }
                else if (i == 1)
                {
                    coll.HeaderText = "MAX";
                    coll.Width = 50;
                }
                else if (i == 2)
                {
                    coll.HeaderText = "BİRİM F.";
                    coll.Width = 70;
                    // The "n" format shows the tier price with group separators and two decimals
                    // in the current culture.
                    coll.Format = "n";
                }
                coll.MappingName = dc.ColumnName;
                detailsTableStyle.GridColumnStyles.Add(coll);
                i++;
            }
            dataGrid1.TableStyles.Add(detailsTableStyle);
        }

        private void mnEkle_Click(object sender, EventArgs e)
        {
            // A zero quantity is refused before anything else, and the form stays open.
            if (txtMiktar.Text._ToIntegerR() == 0)
            {
                new frmMessagaBox(frmMessagaBox.gelisTipi.Uyari, "Miktar 0'dan büyük olmalıdır.").ShowDialog();
            }
            else if (txtBirimFiyat.Text._ToFloatR() == 0)
            {
                new frmMessagaBox(frmMessagaBox.gelisTipi.Uyari, "Birim Fiyatı 0'dan büyük olmalıdır.\nÜrün İçin Güncelleme Yapın.").ShowDialog();
            }
            else
            {
                if (_typ == 0)
                {
                    // For barcode searches only the typed quantity is compared with the displayed
                    // stock.
                    if (txtMiktar.Text._ToIntegerR() > lblMiktar.Text._ToIntegerR())
                    {
                        new frmMessagaBox(frmMessagaBox.gelisTipi.Uyari, "Depo Miktarından Fazla Ürün Satışı Yapamazsınız!!!").ShowDialog();
                        return;
                    }
                }
                else
                {
                    // For code searches stock is read again, and the quantity already added counts
                    // too. With depo 20 and 15 added, typing 6 gives 21 > 20, so it is refused.
                    int depo = MyDBJop.Ornekle.CeExecuteScalar_Int(clsTools.MyConnect, $"SELECT KALAN FROM URUN WHERE URUNREF = {lblKodu.Tag._ToIntegerR()}",
                        CommandType.Text);
                    if (txtMiktar.Text._ToIntegerR() + lblEklenen.Text._ToIntegerR() > depo)
                    {
                        new frmMessagaBox(frmMessagaBox.gelisTipi.Uyari, "Depo Miktarından Fazla Ürün Satışı Yapamazsınız!!!\nDepo Miktarı : " + depo.ToString()).ShowDialog();
                        return;
                    }
                }



                if (secilen == null) secilen = new clsUrun();
                // When no product was found, secilen keeps no product data, but the form still
                // closes.
                if (!int.Equals(lblKodu.Tag._ToIntegerR(), -1))
                {
                    secilen.ItemID = lblKodu.Tag._ToIntegerR();
                    secilen.Kodu = lblKodu.Text;
                    secilen.Aciklamasi = lblAciklamasi.Text;
                    secilen.BirimF = txtBirimFiyat.Text._ToFloatR();
                    secilen.Miktar = txtMiktar.Text._ToIntegerR();
                    secilen.Grup = lblAciklamasi.Tag.ToString();
                    secilen.Kdv = lblMiktar.Tag._ToFloatR();
                }
                this.Close();
            }
        }

        private void mnKapat_Click(object sender, EventArgs e)
        {
            // Sets an empty object so that secilen is non-null when the form closes through KAPAT.
            if (secilen == null) secilen = new clsUrun();
            this.Close();
        }

        private void txtMiktar_KeyDown(object sender, KeyEventArgs e)
        {
            // Runs on KeyUp, once the typed key is in the box. The tier price is looked up only
            // when the customer has at least one tier for this product.
            if (dataGrid1.DataSource != null)
                if (dataGrid1.BindingContext[dataGrid1.DataSource].Count > 0)
                {
                    // The quantity picks the tier whose MIN_..MAX_ range contains it. With tiers
                    // 1–10 at 5 and 11–50 at 4.5, typing 12 shows 4.50.
                    txtBirimFiyat.Text = MyDBJop.Ornekle.CeExecuteScalar(clsTools.MyConnect, "SELECT U_PRC FROM OZEL_FIYAT WHERE CARI_KODU = @CARI_KODU AND TM_KODU = @TM_KODU AND @MIKTAR BETWEEN MIN_ AND MAX_ AND @TARIH BETWEEN TARIH_1 AND TARIH_2", CommandType.Text, new KomutArgumanlari_() { Parametre = _cariKodu ?? string.Empty, ParametreAdi = "@CARI_KODU" }, new KomutArgumanlari_() { Parametre = lblKodu.Text, ParametreAdi = "@TM_KODU" }, new KomutArgumanlari_() { Parametre = txtMiktar.Text._ToIntegerR(), ParametreAdi = "@MIKTAR" }, new KomutArgumanlari_() { Parametre = System.DateTime.Now._ToDateTimeOnly(), ParametreAdi = "@TARIH" })._ToFloatR()
                        .ToString("N");
                    // A result of zero, such as typing 60 with the tiers above, restores the base
                    // price.
                    txtBirimFiyat.Text = (txtBirimFiyat.Text._ToFloatR() == 0 ? tekFiyat : txtBirimFiyat.Text);
                }
        }

        private void txtMiktar_KeyPress(object sender, KeyPressEventArgs e)
        {
            char decimalSeparator = Convert.ToChar(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator); 
            char decimalSeparator2;
            if (decimalSeparator == '.')
                decimalSeparator2 = ',';
            else
                decimalSeparator2 = '.';
            // Backspace (code 8) and other control keys pass. Every other non-digit is blocked, so
            // the quantity stays a whole number.
            if (e.KeyChar._ToIntegerR() == 8)
                e.Handled = false;
            else if (!char.IsControl(e.KeyChar)
                && !char.IsDigit(e.KeyChar))
                e.Handled = true;

        }

        private void txtBirimFiyat_KeyPress_1(object sender, KeyPressEventArgs e)
        {
            char decimalSeparator = Convert.ToChar(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator); 
            char decimalSeparator2;
            if (decimalSeparator == '.')
                decimalSeparator2 = ',';
            else
                decimalSeparator2 = '.';
            // The same filter applies, except that the current culture's decimal separator also
            // passes. Under a comma culture a typed '.' is blocked.
            if (e.KeyChar._ToIntegerR() == 8)
                e.Handled = false;
            else if (!char.IsControl(e.KeyChar)
                && !char.IsDigit(e.KeyChar)
                && e.KeyChar != decimalSeparator)
                e.Handled = true;
        }

        private void frmUrunSatisBilgisiEkrani_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so Enter pressed in any control reaches this handler and acts as
            // EKLE.
            if (e.KeyCode == Keys.Enter)
                mnEkle_Click(null, null);
        }

        private void btnOnlineFiyatGuncelle_Click(object sender, EventArgs e)
        {
            try
            {
                // When this returns true, only the no-connection notice is shown and nothing is
                // refreshed.
                if (clsTerminal.AslaIzinVerme())
                {
                    new frmMessagaBox(frmMessagaBox.gelisTipi.Soru_YES_NO, "Cihazınızda internet bağlantısı bulunmamaktadır.\nİnternet bağlantınızı kontrol ediniz.\nİşleme devam edilmeyecektir.").ShowDialog();
                }
                else if (new frmMessagaBox(frmMessagaBox.gelisTipi.Soru_YES_NO, "İlgili Ürünün Fiyatı Güncellenecektir.\nOnaylıyor musunuz?").ShowDialog() == DialogResult.Yes)
                    if (clsTerminal.CheckWirelessStrength())
                        UrunGuncelle();
                    else if (new frmMessagaBox(frmMessagaBox.gelisTipi.Soru_YES_NO, "Sinyal Durumunuz zayıf. \nFiyat güncellemmesine devam etmek istiyor musunuz?").ShowDialog() == DialogResult.Yes)
                        UrunGuncelle();
            }
            catch (Exception ex)
            {
                // A server read that fails stops the refresh, and the message says why.
                new frmMessagaBox(frmMessagaBox.gelisTipi.Hata, ex.Message).ShowDialog();
            }
        }

        private void UrunGuncelle()
        {
            foreach (DataRow dr in MyDBJop.Ornekle.ExecuteReader(clsTools.YouConnect, $@"SELECT I.LOGICALREF R, I.SPECODE, LOWER(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(I.CODE,'Ğ','G'),'Ü','U'),'Ş','S'),'I','İ'),'Ö','O'),'Ç','C'),'  ', ' '),'  ', ' ')) C, LOWER(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(I.NAME,'Ğ','G'),'Ü','U'),'Ş','S'),'I','İ'),'Ö','O'),'Ç','C'),'  ', ' '),'  ', ' ')) N, ISNULL((SELECT TOP 1 BARCODE FROM LG_{clsTools.FrmNo}_UNITBARCODE WITH(NOLOCK) WHERE ITEMREF=I.LOGICALREF),'') B FROM LG_{clsTools.FrmNo}_ITEMS I WITH(NOLOCK) WHERE I.LOGICALREF = {lblKodu.Tag._ToIntegerR()}",
               CommandType.Text).Rows)
                MyDBJop.Ornekle.CeExecuteNonQuery(clsTools.MyConnect, "UPDATE URUN SET GURUP = @GURUP, KODU = @KODU, CINSI = @CINSI, BARKOD = @BARKOD, FIYAT = 0, KALAN = 0 WHERE URUNREF = @URUNREF", CommandType.Text, new KomutArgumanlari_() { Parametre = Convert.ToInt32(dr[0]), ParametreAdi = "@URUNREF" }, new KomutArgumanlari_() { Parametre = dr[1].ToString().Trim(), ParametreAdi = "@GURUP" },
                   new KomutArgumanlari_() { Parametre = dr[2].ToString(), ParametreAdi = "@KODU" },
                   new KomutArgumanlari_() { Parametre = dr[3].ToString(), ParametreAdi = "@CINSI" },
                   new KomutArgumanlari_() { Parametre = dr[4].ToString(), ParametreAdi = "@BARKOD" });


            // Price rows for the user's Aciklama code come oldest first, and each one overwrites
            // FIYAT and the price box, so the newest row is kept.
            foreach (DataRow dr in MyDBJop.Ornekle.ExecuteReader(clsTools.YouConnect, $"SELECT PRICE FROM LG_{clsTools.FrmNo}_PRCLIST WHERE PTYPE=2 AND ACTIVE = 0 AND CYPHCODE = @CYPHCODE AND CARDREF = {lblKodu.Tag._ToIntegerR()} ORDER BY CAPIBLOCK_CREADEDDATE ASC",
               CommandType.Text, new KomutArgumanlari_() { Parametre = clsUser.Aciklama ?? string.Empty, ParametreAdi = "@CYPHCODE" }).Rows)
            {
                txtBirimFiyat.Text = tekFiyat = dr[0]._ToFloatR().ToString("N");
                MyDBJop.Ornekle.CeExecuteNonQuery(clsTools.MyConnect, "UPDATE URUN SET FIYAT = @FIYAT WHERE URUNREF = @URUNREF", CommandType.Text, new KomutArgumanlari_() { Parametre = lblKodu.Tag._ToIntegerR(), ParametreAdi = "@URUNREF" },
                   new KomutArgumanlari_() { Parametre = dr[0]._ToDoubleR(), ParametreAdi = "@FIYAT" });
            }


            // Only positive on-hand stock in the user's warehouse is copied. With no such row
            // KALAN stays 0.
            foreach (DataRow dr in MyDBJop.Ornekle.ExecuteReader(clsTools.YouConnect, $"SELECT STOCKREF, ONHAND FROM LV_{clsTools.FrmNo}_{clsTools.DnmNo}_GNTOTST AS TST WITH(NOLOCK) LEFT OUTER JOIN L_CAPIWHOUSE AS WH ON TST.INVENNO = WH.NR WHERE WH.FIRMNR = {clsTools.FrmNo} AND WH.NR = {clsUser.AmbarNo} AND ONHAND > 0 AND STOCKREF = {lblKodu.Tag._ToIntegerR()}",
               CommandType.Text).Rows)
                MyDBJop.Ornekle.CeExecuteNonQuery(clsTools.MyConnect, "UPDATE URUN SET KALAN = @KALAN WHERE URUNREF = @URUNREF", CommandType.Text, new KomutArgumanlari_() { Parametre = dr[0]._ToIntegerR(), ParametreAdi = "@URUNREF" },
                   new KomutArgumanlari_() { Parametre = dr[1]._ToIntegerR(), ParametreAdi = "@KALAN" });


            // Quantities sent to this plate but not yet received are subtracted. ONHAND 40 with 15
            // pending leaves KALAN at 25. If the earlier step left KALAN at 0, it becomes -15.
            foreach (DataRow dr in MyDBJop.Ornekle.ExecuteReader(clsTools.YouConnect, $"SELECT TM_ID, SUM(GONDERILEN) FROM MERKEZ_B AS FB LEFT OUTER JOIN MERKEZ_S AS FS ON FB.ID = FS.SIP_ID WHERE ALINDI = 0 AND FB.PLAKA_ID = @PLAKA_ID AND TM_ID = {lblKodu.Tag._ToIntegerR()} GROUP BY TM_ID",
               CommandType.Text, new KomutArgumanlari_() { Parametre = clsUser.Plaka, ParametreAdi = "@PLAKA_ID" }).Rows)
                MyDBJop.Ornekle.CeExecuteNonQuery(clsTools.MyConnect, "UPDATE URUN SET KALAN = KALAN - @KALAN WHERE URUNREF = @URUNREF", CommandType.Text, new KomutArgumanlari_() { Parametre = dr[0]._ToIntegerR(), ParametreAdi = "@URUNREF" },
                   new KomutArgumanlari_() { Parametre = dr[1]._ToIntegerR(), ParametreAdi = "@KALAN" });


            // The stock, the remaining quantity and the price are read again from the local
            // table after all updates, so a product left with no active price shows 0 and EKLE
            // refuses it.
            lblMiktar.Text = MyDBJop.Ornekle.CeExecuteScalar_Int(clsTools.MyConnect, "SELECT KALAN FROM URUN WHERE URUNREF = " + lblKodu.Tag._ToIntegerR(),
                        CommandType.Text).ToString();
            lblKalan.Text = (lblMiktar.Text._ToIntegerR() - lblEklenen.Text._ToIntegerR())._ToString();
            txtBirimFiyat.Text = tekFiyat = MyDBJop.Ornekle.CeExecuteScalar(clsTools.MyConnect, "SELECT FIYAT FROM URUN WHERE URUNREF = @URUNREF", CommandType.Text,
                        new KomutArgumanlari_() { Parametre = lblKodu.Tag._ToIntegerR(), ParametreAdi = "@URUNREF" })._ToFloatR().ToString("N");
        }
    }
}
