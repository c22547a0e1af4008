/*
 * Builds one customer order request in memory and saves it. The customer comes from a picker
 * dialog or a barcode scan. Products are added by barcode, by typed text or from a product search
 * dialog. Lines are edited by double-clicking and deleted by grid row, and discount and expense
 * amounts come from a separate dialog. All of this state lives in the `fis` object. After each
 * change to its `Urunler` list, `GridDuzenle` rebuilds the grid and then `ToplamYaz` refreshes the
 * totals. Saving needs a selected customer and hands the whole object to
 * `clsSevkiyatIslemleri.SatisKaydet`.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using HSM.Embedded.Decoding.DecodeAssembly;
using ObdeTix.Classlar;
using ObdeTix.SatisIslemi;

namespace ObdeTix.Sevkiyatlar
{
    public class frmMusteriTalepleriDuzenleme : Form
    {
        #region "defines"
        /// <summary>
        /// Scanner component; the constructor configures it through `clsTerminal.barkodAyarlayici`,
        /// and every read arrives in `decodeComponent1_DecodeEvent`.
        /// </summary>
        private HSM.Embedded.Decoding.DecodeComponent decodeComponent1;
        private PictureBox btnCariFiltre;
        private Button btnInd;
        private TextBox txtCari;
        private RadioButton radioButton1;
        private DataGrid dataGrid1;
        private Panel panel1;
        private CheckBox chkKodu;
        private Label label5;
        private Label label6;
        private ComboBox cmbPlaka;
        private DateTimePicker dateTimePicker1;
        private PictureBox btnItemSearch;
        private Button btnMas;
        private Label label4;
        private CheckBox chkGurubu;
        private PictureBox btnCariBakiye;
        private LinkLabel btnSil;
        private TextBox txtUrunBilgisi;
        private MenuItem menuItem2;
        private Panel panel2;
        private Label lblMasraf;
        private Label lblInd;
        private MenuItem mnKaydet;
        private Label label3;
        private Label label1;
        private Label label2;
        /// <summary>
        /// Starts checked, so the first scan is taken as a customer ID; `CariGetir` unchecks it so
        /// later scans add products.
        /// </summary>
        private CheckBox chkCariBarkode;
        private Label lblToplam;
        private Label lblNet;
        private MainMenu mainMenu1;
        private Label label7;

        /// <summary>
        /// Holds the components created in `InitializeComponent`, such as the scanner, so `Dispose`
        /// can release them with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMusteriTalepleriDuzenleme));
            this.decodeComponent1 = new HSM.Embedded.Decoding.DecodeComponent(this.components);
            this.btnCariFiltre = new System.Windows.Forms.PictureBox();
            this.btnInd = new System.Windows.Forms.Button();
            this.txtCari = new System.Windows.Forms.TextBox();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.dataGrid1 = new System.Windows.Forms.DataGrid();
            this.btnItemSearch = new System.Windows.Forms.PictureBox();
            this.btnMas = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.chkGurubu = new System.Windows.Forms.CheckBox();
            this.btnCariBakiye = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSil = new System.Windows.Forms.LinkLabel();
            this.chkKodu = new System.Windows.Forms.CheckBox();
            this.txtUrunBilgisi = new System.Windows.Forms.TextBox();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblMasraf = new System.Windows.Forms.Label();
            this.lblInd = new System.Windows.Forms.Label();
            this.mnKaydet = new System.Windows.Forms.MenuItem();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.chkCariBarkode = new System.Windows.Forms.CheckBox();
            this.lblToplam = new System.Windows.Forms.Label();
            this.lblNet = new System.Windows.Forms.Label();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbPlaka = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.label7 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // decodeComponent1
            // 
            this.decodeComponent1.DecodeEvent += new HSM.Embedded.Decoding.DecodeComponent.DecodeEventHandler(this.decodeComponent1_DecodeEvent);
            // 
            // btnCariFiltre
            // 
            this.btnCariFiltre.Image = ((System.Drawing.Image)(resources.GetObject("btnCariFiltre.Image")));
            this.btnCariFiltre.Location = new System.Drawing.Point(3, 44);
            this.btnCariFiltre.Name = "btnCariFiltre";
            this.btnCariFiltre.Size = new System.Drawing.Size(24, 24);
            this.btnCariFiltre.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnInd
            // 
            this.btnInd.Location = new System.Drawing.Point(200, 71);
            this.btnInd.Name = "btnInd";
            this.btnInd.Size = new System.Drawing.Size(37, 20);
            this.btnInd.TabIndex = 28;
            this.btnInd.Text = "İND.";
            this.btnInd.Click += new System.EventHandler(this.btnInd_Click);
            // 
            // txtCari
            // 
            this.txtCari.BackColor = System.Drawing.Color.Aqua;
            this.txtCari.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.txtCari.ForeColor = System.Drawing.Color.Red;
            this.txtCari.Location = new System.Drawing.Point(82, 44);
            this.txtCari.Name = "txtCari";
            this.txtCari.Size = new System.Drawing.Size(155, 24);
            this.txtCari.TabIndex = 24;
            this.txtCari.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCari_KeyPress);
            // 
            // radioButton1
            // 
            this.radioButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new System.Drawing.Point(166, 36);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(40, 20);
            this.radioButton1.TabIndex = 27;
            this.radioButton1.Text = "BR";
            // 
            // dataGrid1
            // 
            this.dataGrid1.BackgroundColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.dataGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid1.GridLineColor = System.Drawing.Color.MistyRose;
            this.dataGrid1.HeaderBackColor = System.Drawing.Color.ForestGreen;
            this.dataGrid1.Location = new System.Drawing.Point(0, 0);
            this.dataGrid1.Name = "dataGrid1";
            this.dataGrid1.Size = new System.Drawing.Size(233, 112);
            this.dataGrid1.TabIndex = 0;
            this.dataGrid1.DoubleClick += new System.EventHandler(this.dataGrid1_DoubleClick);
            // 
            // btnItemSearch
            // 
            this.btnItemSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnItemSearch.Image")));
            this.btnItemSearch.Location = new System.Drawing.Point(127, 69);
            this.btnItemSearch.Name = "btnItemSearch";
            this.btnItemSearch.Size = new System.Drawing.Size(24, 24);
            this.btnItemSearch.Click += new System.EventHandler(this.btnItemSearch_Click);
            // 
            // btnMas
            // 
            this.btnMas.Location = new System.Drawing.Point(157, 71);
            this.btnMas.Name = "btnMas";
            this.btnMas.Size = new System.Drawing.Size(37, 20);
            this.btnMas.TabIndex = 29;
            this.btnMas.Text = "MSF";
            this.btnMas.Click += new System.EventHandler(this.btnMas_Click);
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.label4.Location = new System.Drawing.Point(5, 4);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 16);
            this.label4.Text = "SİPARİŞLER";
            // 
            // chkGurubu
            // 
            this.chkGurubu.Location = new System.Drawing.Point(79, 1);
            this.chkGurubu.Name = "chkGurubu";
            this.chkGurubu.Size = new System.Drawing.Size(60, 20);
            this.chkGurubu.TabIndex = 7;
            this.chkGurubu.Text = "GRP";
            // 
            // btnCariBakiye
            // 
            this.btnCariBakiye.Image = ((System.Drawing.Image)(resources.GetObject("btnCariBakiye.Image")));
            this.btnCariBakiye.Location = new System.Drawing.Point(33, 44);
            this.btnCariBakiye.Name = "btnCariBakiye";
            this.btnCariBakiye.Size = new System.Drawing.Size(24, 24);
            this.btnCariBakiye.Click += new System.EventHandler(this.btnCariBakiye_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.panel1.Controls.Add(this.btnSil);
            this.panel1.Controls.Add(this.chkKodu);
            this.panel1.Controls.Add(this.chkGurubu);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Location = new System.Drawing.Point(3, 97);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(234, 136);
            // 
            // btnSil
            // 
            this.btnSil.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSil.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
            this.btnSil.Location = new System.Drawing.Point(236, 4);
            this.btnSil.Name = "btnSil";
            this.btnSil.Size = new System.Drawing.Size(51, 20);
            this.btnSil.TabIndex = 0;
            this.btnSil.Text = "SEÇ. SİL";
            this.btnSil.Click += new System.EventHandler(this.btnSil_Click);
            // 
            // chkKodu
            // 
            this.chkKodu.Location = new System.Drawing.Point(134, 1);
            this.chkKodu.Name = "chkKodu";
            this.chkKodu.Size = new System.Drawing.Size(46, 20);
            this.chkKodu.TabIndex = 7;
            this.chkKodu.Text = "KD";
            this.chkKodu.CheckStateChanged += new System.EventHandler(this.chkKodu_CheckStateChanged);
            // 
            // txtUrunBilgisi
            // 
            this.txtUrunBilgisi.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtUrunBilgisi.BackColor = System.Drawing.Color.Aqua;
            this.txtUrunBilgisi.ForeColor = System.Drawing.Color.Red;
            this.txtUrunBilgisi.Location = new System.Drawing.Point(3, 71);
            this.txtUrunBilgisi.Name = "txtUrunBilgisi";
            this.txtUrunBilgisi.Size = new System.Drawing.Size(118, 21);
            this.txtUrunBilgisi.TabIndex = 26;
            this.txtUrunBilgisi.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtUrunBilgisi_KeyDown);
            // 
            // menuItem2
            // 
            this.menuItem2.Text = "KAPAT";
            this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.Controls.Add(this.dataGrid1);
            this.panel2.Controls.Add(this.radioButton1);
            this.panel2.Location = new System.Drawing.Point(4, 120);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(233, 112);
            // 
            // lblMasraf
            // 
            this.lblMasraf.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMasraf.Location = new System.Drawing.Point(63, 251);
            this.lblMasraf.Name = "lblMasraf";
            this.lblMasraf.Size = new System.Drawing.Size(67, 15);
            this.lblMasraf.Text = "99,999.99";
            // 
            // lblInd
            // 
            this.lblInd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInd.Location = new System.Drawing.Point(169, 236);
            this.lblInd.Name = "lblInd";
            this.lblInd.Size = new System.Drawing.Size(68, 15);
            this.lblInd.Text = "99,999.99";
            // 
            // mnKaydet
            // 
            this.mnKaydet.Text = "KAYDET";
            this.mnKaydet.Click += new System.EventHandler(this.mnKaydet_Click);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.Location = new System.Drawing.Point(3, 251);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(55, 15);
            this.label3.Text = "MASRAF =";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.Location = new System.Drawing.Point(129, 236);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 15);
            this.label1.Text = "IND =";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.Location = new System.Drawing.Point(3, 236);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 15);
            this.label2.Text = "TOPLAM =";
            // 
            // chkCariBarkode
            // 
            this.chkCariBarkode.Checked = true;
            this.chkCariBarkode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCariBarkode.Location = new System.Drawing.Point(59, 46);
            this.chkCariBarkode.Name = "chkCariBarkode";
            this.chkCariBarkode.Size = new System.Drawing.Size(20, 20);
            this.chkCariBarkode.TabIndex = 39;
            // 
            // lblToplam
            // 
            this.lblToplam.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblToplam.Location = new System.Drawing.Point(63, 236);
            this.lblToplam.Name = "lblToplam";
            this.lblToplam.Size = new System.Drawing.Size(67, 15);
            this.lblToplam.Text = "99,999.99";
            // 
            // lblNet
            // 
            this.lblNet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNet.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblNet.Location = new System.Drawing.Point(167, 251);
            this.lblNet.Name = "lblNet";
            this.lblNet.Size = new System.Drawing.Size(70, 15);
            this.lblNet.Text = "99,999.99";
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.mnKaydet);
            this.mainMenu1.MenuItems.Add(this.menuItem2);
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label5.Location = new System.Drawing.Point(129, 251);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(67, 15);
            this.label5.Text = "NET = ";
            // 
            // cmbPlaka
            // 
            this.cmbPlaka.BackColor = System.Drawing.Color.Aqua;
            this.cmbPlaka.DisplayMember = "PLAKA";
            this.cmbPlaka.ForeColor = System.Drawing.Color.Red;
            this.cmbPlaka.Location = new System.Drawing.Point(3, 18);
            this.cmbPlaka.Name = "cmbPlaka";
            this.cmbPlaka.Size = new System.Drawing.Size(91, 22);
            this.cmbPlaka.TabIndex = 44;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(7, 2);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(87, 21);
            this.label6.Text = "ARAÇ PLAKASI";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker1.Location = new System.Drawing.Point(100, 18);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(137, 22);
            this.dateTimePicker1.TabIndex = 46;
            this.dateTimePicker1.ValueChanged += new System.EventHandler(this.dateTimePicker1_ValueChanged);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(122, 2);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(93, 21);
            this.label7.Text = "TESLİM TARİHİ";
            // 
            // frmMusteriTalepleriDuzenleme
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Info;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.ControlBox = false;
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.cmbPlaka);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lblMasraf);
            this.Controls.Add(this.lblToplam);
            this.Controls.Add(this.btnCariFiltre);
            this.Controls.Add(this.btnInd);
            this.Controls.Add(this.txtCari);
            this.Controls.Add(this.btnItemSearch);
            this.Controls.Add(this.btnMas);
            this.Controls.Add(this.btnCariBakiye);
            this.Controls.Add(this.txtUrunBilgisi);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.lblInd);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.chkCariBarkode);
            this.Controls.Add(this.lblNet);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Menu = this.mainMenu1;
            this.Name = "frmMusteriTalepleriDuzenleme";
            this.Text = "BRINOLOR / MÜŞTERİ TALEPLERİ";
            this.Load += new System.EventHandler(this.frmMusteriTalepleriDuzenleme_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #region "Codes"

        /// <summary>
        /// A value of 0 takes the new-request branch in `Load`, which creates empty product and
        /// payment lists; it also picks the window title.
        /// </summary>
        private int _ID = 0;
        /// <summary>
        /// The order being built; its `Urunler` list is shown in the grid in list order, so a grid
        /// row number is used directly as a list index.
        /// </summary>
        private clsFisBaslik fis = new clsFisBaslik();

        /// <summary>
        /// If scanner setup fails, an error box with the returned message is shown, but the form
        /// still opens and manual entry keeps working.
        /// </summary>
        public frmMusteriTalepleriDuzenleme(int ID)
        {
            InitializeComponent();
            this.Text = ID > 0 ? "MÜŞTERİ TALEP GÜNCELLE" : "MÜŞTERİ TALEP EKLE";
            // Fills the plate combo from `PERSON` rows whose `PLAKA` matches `LIKE '34%'`; on
            // save, the combo text becomes `fis.AracID`.
            cmbPlaka.DataSource = MyDBJop.Ornekle.CeExecuteReader(clsTools.MyConnect, "SELECT PLAKA FROM PERSON WHERE PLAKA LIKE '34%'", CommandType.Text);
            _ID = ID;
            string mesaj;

            if (!clsTerminal.barkodAyarlayici(decodeComponent1, out mesaj))
                new frmMessagaBox(frmMessagaBox.gelisTipi.Hata, mesaj).ShowDialog();
        }

        private void frmMusteriTalepleriDuzenleme_Load(object sender, EventArgs e)
        {
            if (_ID == 0)
            {
                fis.Urunler = new List<clsUrun>();
                fis.Odemeler = new List<clsOdemeler>();
            }
            else
            {

            }

            // The grid and totals are drawn once here, then again after each list or amount
            // change.
            GridDuzenle();
            ToplamYaz();
        }

        /// <summary>
        /// Each call turns the current list into a fresh `DataTable` and rebuilds the column style.
        /// Clearing `DataSource` first makes the grid rebind even when the same list is shown
        /// again.
        /// </summary>
        private void GridDuzenle()
        {
            dataGrid1.DataSource = null;
            DataTable dt = clsTools.ToDataTable(fis.Urunler);
            dataGrid1.DataSource = dt;
            dataGrid1.TableStyles.Clear();

            DataGridTableStyle dgTableStyle = new DataGridTableStyle();
            // The style only applies when its `MappingName` equals the bound table's name.
            dgTableStyle.MappingName = dt.TableName;
            // Columns are styled by position `k`, so this depends on the column order
            // `ToDataTable` produces for `clsUrun`. Columns 0 and 1 are hidden with width -1,
            // columns 2 and 3 show only when their check boxes are ticked, and 4–9 get headers.
            int k = 0;

            foreach (DataColumn dc in dt.Columns)
            {
                DataGridTextBoxColumn textCol = new DataGridTextBoxColumn();
                if (k == 0 || k==1)
                    textCol.Width = -1;
                else if (k == 2)
                {
                    // `chkGurubu` has no change handler, so toggling it shows up only on the next
                    // rebuild.
                    if (chkGurubu.Checked)
                    {
                        textCol.HeaderText = "GRUBU";
                        textCol.Width = 70;
                    }
                    else textCol.Width = -1;
                }
                else if (k == 3)
                {
                    if (chkKodu.Checked)
                    {
                        textCol.HeaderText = "KODU";
                        textCol.Width = 70;
                    }
                    else textCol.Width = -1;
                }
                else if (k == 4)
                {
                    textCol.HeaderText = "AÇIKLAMASI";
                    textCol.Width = 120;
                }
                else if (k == 5)
                {
                    textCol.HeaderText = "MKT";
                    textCol.Width = 50;
                }
                else if (k == 6)
                {
                    textCol.HeaderText = "B. FYT";
                    textCol.Width = 50;
                    // Format "n" shows the value with group separators and two decimals in the
                    // current culture.
                    textCol.Format = "n";
                }
                else if (k == 7)
                {
                    textCol.HeaderText = "TOPLAM";
                    textCol.Width = 60;
                    textCol.Format = "n";
                }
                else if (k == 8)
                {
                    textCol.HeaderText = "KDV";
                    textCol.Width = 30;
                    textCol.Format = "n";
                }
                else if (k == 9)
                {
                    textCol.HeaderText = "NET";
                    textCol.Width = 60;
                    textCol.Format = "n";
                }


                textCol.MappingName = dc.ColumnName;
                dgTableStyle.GridColumnStyles.Add(textCol);

                k += 1;
            }


            dataGrid1.TableStyles.Add(dgTableStyle);

        }

        private void txtUrunBilgisi_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs the same product lookup that a barcode scan uses, with the typed text.
            if (e.KeyCode == Keys.Enter)
                UrunGetir(txtUrunBilgisi.Text);
        }

        private void mnKaydet_Click(object sender, EventArgs e)
        {

            // The customer ID lives in `txtCari.Tag`; 0 means none was chosen, so saving stops
            // with a warning.
            if (txtCari.Tag._ToIntegerR() == 0 )
            {
                new frmMessagaBox(frmMessagaBox.gelisTipi.Uyari, "Cari Seçimi Yapmadınız.").ShowDialog(); return;
            }
            fis.CariID = txtCari.Tag._ToIntegerR();
            // `SatisPersoneli` and `Plaka` both take the logged-in user's `clsUser.Plaka`; the
            // vehicle is stored separately in `AracID`.
            fis.SatisPersoneli = clsUser.Plaka;
            fis.Tarih = dateTimePicker1.Value;
            fis.Unvan = txtCari.Text;
            fis.Plaka = clsUser.Plaka;
            fis.Bolge = clsUser.Aciklama;
            fis.AracID = cmbPlaka.Text;
            fis.Type_ = 0;
            // The form closes only when saving succeeds; otherwise it stays open with the entered
            // data.
            if(clsSevkiyatIslemleri.Ornekle.SatisKaydet(fis))
            {
                new frmMessagaBox(frmMessagaBox.gelisTipi.Bilgilendirme, "Müşterinize Sipariş Talebiniz Alınmıştır.").ShowDialog();
                this.Close();
            }

        }

        private void menuItem2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {

            ObdeTix.Ortak_Formlar.frmCariler sc1 = new ObdeTix.Ortak_Formlar.frmCariler();
            sc1.ShowDialog();
            // `CariID` 0 means the picker was left without a choice, so the current customer
            // stays.
            if (sc1.CariID != 0)
            {
                txtCari.Tag = sc1.CariID;
                txtCari.Text = sc1.CariUnvan;
                // The customer code is kept in `fis.Kodu` because every product dialog receives
                // it.
                fis.Kodu = sc1.CariKodu;
                KaraListeKontrol(sc1.CariID);
            }
        }

        /// <summary>
        /// Looks the customer up by ID and reads column 3 of the first row; "K" only shows a
        /// warning and does not block the order.
        /// </summary>
        private void KaraListeKontrol(int cID)
        {
            if (clsGenelVeriler.Ornekle.CarilerWithID(cID).Rows[0][3]._ToString() == "K")
                new frmMessagaBox(frmMessagaBox.gelisTipi.Uyari, "Seçilen Cari Kara Listededir.\nLütfen Tahsilatı Arttırınız.").ShowDialog();
        }

        private void btnCariBakiye_Click(object sender, EventArgs e)
        {
            if (txtCari.Tag._ToIntegerR() != 0)
                new ObdeTix.Ortak_Formlar.frmCariBakiye(txtCari.Tag._ToIntegerR(), txtCari.Text).ShowDialog();
            else
                new frmMessagaBox(frmMessagaBox.gelisTipi.Uyari, "Cari Seçimi Yapmadınız.").ShowDialog();
        }

        /// <summary>
        /// A successful read goes to `CariGetir` or `UrunGetir`, depending on `chkCariBarkode`. A
        /// user cancel is silent, and other failures are shown. Any exception thrown while
        /// handling, such as from the lookups, is caught and shown in a box titled "OKUTMA HATASI".
        /// </summary>
        private void decodeComponent1_DecodeEvent(object sender, DecodeEventArgs e)
        {
            try
            {
                if (e.ResultCode == ResultCodes.Success)
                {
                    if (chkCariBarkode.Checked)
                        CariGetir(e.Message);
                    else
                        UrunGetir(e.Message);
                }

                else if (e.DecodeException != null)
                {
                    switch (e.DecodeException.ResultCode)
                    {
                        case ResultCodes.UserCancelled:
                            break;

                        case ResultCodes.ScanTimeout:
                            new frmMessagaBox(frmMessagaBox.gelisTipi.Hata, "Scan Timeout Exceeded").ShowDialog();
                            break;

                        default:
                            new frmMessagaBox(frmMessagaBox.gelisTipi.Hata, e.DecodeException.Message).ShowDialog();
                            break;
                    }
                }
                else
                    new frmMessagaBox(frmMessagaBox.gelisTipi.Hata, e.Exception.Message).ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "OKUTMA HATASI");
            }
        }

        /// <summary>
        /// Parses the scanned text as a customer ID and reads ID, code and title from columns 0, 1
        /// and 2 of the first row.
        /// </summary>
        private void CariGetir(string p)
        {
            DataTable dt = clsGenelVeriler.Ornekle.CarilerWithID(p._ToIntegerR());
            txtCari.Tag = dt.Rows[0][0]._ToIntegerR();
            txtCari.Text = dt.Rows[0][2]._ToString();
            fis.Kodu = dt.Rows[0][1]._ToString();
            chkCariBarkode.Checked = false;
            KaraListeKontrol(dt.Rows[0][0]._ToIntegerR());
        }

        private void UrunGetir(string p)
        {
            frmUrunSatisBilgisiEkrani secilenUrun;
            // Finds the product whose `BARKOD` contains the scanned text, doubling single quotes
            // so they stay inside the SQL string literal.
            int urunID = MyDBJop.Ornekle.CeExecuteScalar_Int(clsTools.MyConnect, string.Format("SELECT URUNREF FROM URUN WHERE BARKOD LIKE '%{0}%'", (p ?? "").Replace("'", "''")), CommandType.Text);
            // The first order line already holding this product is passed to the dialog, or null
            // if there is none.
            secilenUrun = new frmUrunSatisBilgisiEkrani(p, 0, fis.Kodu, fis.Urunler.Where(x => x.ItemID == urunID).ToList().FirstOrDefault(), 1, 0);

            secilenUrun.ShowDialog();
            if (secilenUrun.secilen != null)
            {
                if (secilenUrun.secilen.ItemID != 0)
                {
                    // The new line gets `SatirID` = count + 1; with 3 lines it becomes 4. The line
                    // is appended even if the product is already on the order.
                    secilenUrun.secilen.SatirID = fis.Urunler.Count + 1;
                    fis.Urunler.Add(secilenUrun.secilen);
                    GridDuzenle();
                    ToplamYaz();
                }
            }
        }


        private void btnSil_Click(object sender, EventArgs e)
        {
            if (fis.Urunler.Count > 0)
            {
                // Removes the list item at the grid's current row index; this relies on the grid
                // showing `Urunler` in list order.
                fis.Urunler.RemoveAt(dataGrid1.CurrentCell.RowNumber);
                GridDuzenle();
                ToplamYaz();
            }
        }

        private void ToplamYaz()
        {
            // The "N" format shows group separators and two decimals in the current culture, for
            // example 1234.5 as "1,234.50" under en-US.
            lblToplam.Text = fis.Toplam.ToString("N");
            lblInd.Text = fis.IndMiktar.ToString("N");
            lblMasraf.Text = fis.MasMiktar.ToString("N");
            lblNet.Text = fis.Net.ToString("N");
        }

        private void chkKodu_CheckStateChanged(object sender, EventArgs e)
        {
            // Rebuilds the grid so the code column appears or disappears straight away.
            GridDuzenle();
        }

        private void btnInd_Click(object sender, EventArgs e)
        {
            // Mode 0 edits the discount, starting from the current value; `Secilen` -1 means the
            // dialog was cancelled and nothing changes.
            frmSatisIndirimi frm = new frmSatisIndirimi(fis.IndMiktar, 0);
            frm.ShowDialog();
            if (frm.Secilen != -1)
            {
                fis.IndMiktar = frm.Miktar;
                ToplamYaz();
            }
        }

        private void btnMas_Click(object sender, EventArgs e)
        {
            // Same dialog in mode 1 for the expense amount; `Miktar` replaces the old amount only
            // when not cancelled.
            frmSatisIndirimi frm = new frmSatisIndirimi(fis.MasMiktar, 1);
            frm.ShowDialog();
            if (frm.Secilen != -1)
            {
                fis.MasMiktar = frm.Miktar;
                ToplamYaz();
            }
        }

        private void btnItemSearch_Click(object sender, EventArgs e)
        {
            frmUrunSatisBilgisiEkrani secilenUrun;
            ObdeTix.Ortak_Formlar.frmUrunler urn1 = new ObdeTix.Ortak_Formlar.frmUrunler();
            urn1.ShowDialog();
            if (urn1.UrunID != 0)
            {
                // Passes the first existing line for the product and the total quantity already
                // ordered for it; lines of 2 and 3 give 5.
                secilenUrun = new frmUrunSatisBilgisiEkrani(urn1.UrunKodu, 1, fis.Kodu, fis.Urunler.Where(x => x.ItemID == urn1.UrunID).ToList().FirstOrDefault(),
                    1, fis.Urunler.Where(x => x.ItemID == urn1.UrunID).Sum(x => x.Miktar));

                secilenUrun.ShowDialog();
                if (secilenUrun.secilen != null)
                {
                    if (secilenUrun.secilen.ItemID != 0)
                    {
                        secilenUrun.secilen.SatirID = fis.Urunler.Count + 1;
                        fis.Urunler.Add(secilenUrun.secilen);
                        GridDuzenle();
                        ToplamYaz();
                    }
                }
            }
            else
            {
                new frmMessagaBox(frmMessagaBox.gelisTipi.Bilgilendirme, "Ürün seçilmemiştir.").ShowDialog();
            }
        }

        private void dataGrid1_DoubleClick(object sender, EventArgs e)
        {
            frmUrunSatisBilgisiEkrani secilenUrun;
            // The guard stops an empty list from being indexed by the grid's current row.
            if (fis.Urunler.Count > 0)
            {
                // The dialog gets the double-clicked line and, as already added, the quantity of
                // the other lines of the same product.
                secilenUrun = new frmUrunSatisBilgisiEkrani("", 0, fis.Kodu,
                     fis.Urunler[dataGrid1.CurrentCell.RowNumber],
                 1, fis.Urunler.Where(x => x.ItemID == fis.Urunler[dataGrid1.CurrentCell.RowNumber].ItemID).Sum(x => x.Miktar) - fis.Urunler[dataGrid1.CurrentCell.RowNumber].Miktar);

                secilenUrun.ShowDialog();
                if (secilenUrun.secilen != null && secilenUrun.secilen.ItemID != 0)
                {
                    // Only the double-clicked line is replaced by the returned item, keeping its
                    // own SatirID, so the other lines and the row order shown in the grid stay.
                    if (fis.Urunler.Select(x => x.ItemID).Contains(secilenUrun.secilen.ItemID))
                    {
                        // The loop changes only the index equal to the grid's current row; all
                        // other lines are left as they are.
                        for (int i = 0; i < fis.Urunler.Count; i++)
                        {
                            if (i == dataGrid1.CurrentCell.RowNumber)
                            {
                                secilenUrun.secilen.SatirID = fis.Urunler[i].SatirID;
                                fis.Urunler[i] = secilenUrun.secilen;
                            }
                        }
                    }
                    else
                    {
                        // If the dialog returns a product that is not yet on the order, it is
                        // appended as a new line and the clicked line stays unchanged.
                        secilenUrun.secilen.SatirID = fis.Urunler.Count + 1;
                        fis.Urunler.Add(secilenUrun.secilen);
                    }
                    GridDuzenle();
                    ToplamYaz();
                }
            }

        }

        private void txtCari_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typing is blocked, so the customer text changes only through the picker or a scan,
            // which keeps it matching the ID in `Tag`.
            e.Handled = true;
        }

        private void dateTimePicker1_ValueChanged(object sender, EventArgs e)
        {
            // A date before today is reset to today; this raises `ValueChanged` once more, but the
            // new value passes the check, so it stops there.
            if (dateTimePicker1.Value._ToDateTimeOnly() < clsExtension._ToDateTimeOnly( DateTime.Now))
                dateTimePicker1.Value = clsExtension._ToDateTimeOnly(DateTime.Now);
        }

        #endregion
    }

}
