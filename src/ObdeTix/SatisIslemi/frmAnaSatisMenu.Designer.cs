// ReSharper disable CheckNamespace
namespace ObdeTix.SatisIslemi
// ReSharper restore CheckNamespace
{
    partial class frmAnaSatisMenu
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAnaSatisMenu));
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.mnKaydet = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.txtUrunBilgisi = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSil = new System.Windows.Forms.LinkLabel();
            this.chkKodu = new System.Windows.Forms.CheckBox();
            this.chkGurubu = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblToplam = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dataGrid1 = new System.Windows.Forms.DataGrid();
            this.txtCari = new System.Windows.Forms.TextBox();
            this.btnCariBakiye = new System.Windows.Forms.PictureBox();
            this.btnInd = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lblInd = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblNet = new System.Windows.Forms.Label();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.btnMas = new System.Windows.Forms.Button();
            this.btnItemSearch = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lblMasraf = new System.Windows.Forms.Label();
            this.chkCariBarkode = new System.Windows.Forms.CheckBox();
            this.btnCariFiltre = new System.Windows.Forms.PictureBox();
            this.decodeComponent1 = new HSM.Embedded.Decoding.DecodeComponent(this.components);
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.mnKaydet);
            this.mainMenu1.MenuItems.Add(this.menuItem2);
            // 
            // mnKaydet
            // 
            this.mnKaydet.Text = "KAYDET";
            this.mnKaydet.Click += new System.EventHandler(this.mnKaydet_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Text = "KAPAT";
            this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
            // 
            // txtUrunBilgisi
            // 
            this.txtUrunBilgisi.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtUrunBilgisi.BackColor = System.Drawing.Color.LightCyan;
            this.txtUrunBilgisi.Location = new System.Drawing.Point(3, 30);
            this.txtUrunBilgisi.Name = "txtUrunBilgisi";
            this.txtUrunBilgisi.Size = new System.Drawing.Size(118, 21);
            this.txtUrunBilgisi.TabIndex = 1;
            this.txtUrunBilgisi.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtUrunBilgisi_KeyDown);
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
            this.panel1.Location = new System.Drawing.Point(3, 53);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(234, 178);
            // 
            // btnSil
            // 
            this.btnSil.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSil.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
            this.btnSil.Location = new System.Drawing.Point(179, 4);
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
            // chkGurubu
            // 
            this.chkGurubu.Location = new System.Drawing.Point(79, 1);
            this.chkGurubu.Name = "chkGurubu";
            this.chkGurubu.Size = new System.Drawing.Size(60, 20);
            this.chkGurubu.TabIndex = 7;
            this.chkGurubu.Text = "GRP";
            this.chkGurubu.CheckStateChanged += new System.EventHandler(this.chkKodu_CheckStateChanged);
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.label4.Location = new System.Drawing.Point(5, 4);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 16);
            this.label4.Text = "SİPARİŞLER";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.Location = new System.Drawing.Point(3, 234);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 15);
            this.label2.Text = "TOPLAM =";
            // 
            // lblToplam
            // 
            this.lblToplam.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblToplam.Location = new System.Drawing.Point(63, 234);
            this.lblToplam.Name = "lblToplam";
            this.lblToplam.Size = new System.Drawing.Size(68, 15);
            this.lblToplam.Text = "99,999.99";
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.Controls.Add(this.dataGrid1);
            this.panel2.Location = new System.Drawing.Point(4, 75);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(231, 155);
            // 
            // dataGrid1
            // 
            this.dataGrid1.BackgroundColor = System.Drawing.Color.Cyan;
            this.dataGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid1.Location = new System.Drawing.Point(0, 0);
            this.dataGrid1.Name = "dataGrid1";
            this.dataGrid1.Size = new System.Drawing.Size(231, 155);
            this.dataGrid1.TabIndex = 0;
            this.dataGrid1.DoubleClick += new System.EventHandler(this.dataGrid1_DoubleClick);
            // 
            // txtCari
            // 
            this.txtCari.BackColor = System.Drawing.Color.LightCyan;
            this.txtCari.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.txtCari.Location = new System.Drawing.Point(82, 3);
            this.txtCari.Name = "txtCari";
            this.txtCari.Size = new System.Drawing.Size(155, 24);
            this.txtCari.TabIndex = 0;
            this.txtCari.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCari_KeyPress);
            // 
            // btnCariBakiye
            // 
            this.btnCariBakiye.Image = ((System.Drawing.Image)(resources.GetObject("btnCariBakiye.Image")));
            this.btnCariBakiye.Location = new System.Drawing.Point(33, 3);
            this.btnCariBakiye.Name = "btnCariBakiye";
            this.btnCariBakiye.Size = new System.Drawing.Size(24, 24);
            this.btnCariBakiye.Click += new System.EventHandler(this.btnCariBakiye_Click);
            // 
            // btnInd
            // 
            this.btnInd.Location = new System.Drawing.Point(200, 30);
            this.btnInd.Name = "btnInd";
            this.btnInd.Size = new System.Drawing.Size(37, 20);
            this.btnInd.TabIndex = 7;
            this.btnInd.Text = "İND.";
            this.btnInd.Click += new System.EventHandler(this.btnInd_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.Location = new System.Drawing.Point(129, 234);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 15);
            this.label1.Text = "IND =";
            // 
            // lblInd
            // 
            this.lblInd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInd.Location = new System.Drawing.Point(169, 234);
            this.lblInd.Name = "lblInd";
            this.lblInd.Size = new System.Drawing.Size(68, 15);
            this.lblInd.Text = "99,999.99";
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label5.Location = new System.Drawing.Point(129, 249);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(46, 15);
            this.label5.Text = "NET = ";
            // 
            // lblNet
            // 
            this.lblNet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNet.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblNet.Location = new System.Drawing.Point(167, 249);
            this.lblNet.Name = "lblNet";
            this.lblNet.Size = new System.Drawing.Size(68, 15);
            this.lblNet.Text = "99,999.99";
            // 
            // radioButton1
            // 
            this.radioButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new System.Drawing.Point(113, 31);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(40, 20);
            this.radioButton1.TabIndex = 2;
            this.radioButton1.Text = "BR";
            // 
            // btnMas
            // 
            this.btnMas.Location = new System.Drawing.Point(157, 30);
            this.btnMas.Name = "btnMas";
            this.btnMas.Size = new System.Drawing.Size(37, 20);
            this.btnMas.TabIndex = 7;
            this.btnMas.Text = "MSF";
            this.btnMas.Click += new System.EventHandler(this.btnMas_Click);
            // 
            // btnItemSearch
            // 
            this.btnItemSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnItemSearch.Image")));
            this.btnItemSearch.Location = new System.Drawing.Point(127, 28);
            this.btnItemSearch.Name = "btnItemSearch";
            this.btnItemSearch.Size = new System.Drawing.Size(24, 24);
            this.btnItemSearch.Click += new System.EventHandler(this.btnItemSearch_Click);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.Location = new System.Drawing.Point(3, 249);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 15);
            this.label3.Text = "MASRAF =";
            // 
            // lblMasraf
            // 
            this.lblMasraf.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMasraf.Location = new System.Drawing.Point(63, 249);
            this.lblMasraf.Name = "lblMasraf";
            this.lblMasraf.Size = new System.Drawing.Size(68, 15);
            this.lblMasraf.Text = "99,999.99";
            // 
            // chkCariBarkode
            // 
            this.chkCariBarkode.Checked = true;
            this.chkCariBarkode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCariBarkode.Location = new System.Drawing.Point(59, 5);
            this.chkCariBarkode.Name = "chkCariBarkode";
            this.chkCariBarkode.Size = new System.Drawing.Size(20, 20);
            this.chkCariBarkode.TabIndex = 20;
            // 
            // btnCariFiltre
            // 
            this.btnCariFiltre.Image = ((System.Drawing.Image)(resources.GetObject("btnCariFiltre.Image")));
            this.btnCariFiltre.Location = new System.Drawing.Point(3, 3);
            this.btnCariFiltre.Name = "btnCariFiltre";
            this.btnCariFiltre.Size = new System.Drawing.Size(24, 24);
            this.btnCariFiltre.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // decodeComponent1
            // 
            this.decodeComponent1.DecodeEvent += new HSM.Embedded.Decoding.DecodeComponent.DecodeEventHandler(this.decodeComponent1_DecodeEvent);
            // 
            // frmAnaSatisMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Info;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.ControlBox = false;
            this.Controls.Add(this.btnCariFiltre);
            this.Controls.Add(this.btnItemSearch);
            this.Controls.Add(this.btnMas);
            this.Controls.Add(this.btnInd);
            this.Controls.Add(this.txtCari);
            this.Controls.Add(this.btnCariBakiye);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtUrunBilgisi);
            this.Controls.Add(this.lblMasraf);
            this.Controls.Add(this.lblInd);
            this.Controls.Add(this.lblNet);
            this.Controls.Add(this.lblToplam);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.chkCariBarkode);
            this.KeyPreview = true;
            this.Menu = this.mainMenu1;
            this.Name = "frmAnaSatisMenu";
            this.Text = "ROMSİS / ANA SATIŞ İŞLEMİ";
            this.Load += new System.EventHandler(this.frmAnaSatisMenu_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.TextBox txtUrunBilgisi;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.MenuItem mnKaydet;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.LinkLabel btnSil;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblToplam;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.DataGrid dataGrid1;
        private System.Windows.Forms.PictureBox btnCariBakiye;
        private System.Windows.Forms.TextBox txtCari;
        private System.Windows.Forms.CheckBox chkKodu;
        private System.Windows.Forms.Button btnInd;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblInd;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblNet;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.Button btnMas;
        private System.Windows.Forms.PictureBox btnItemSearch;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblMasraf;
        private System.Windows.Forms.CheckBox chkGurubu;
        private System.Windows.Forms.CheckBox chkCariBarkode;
        private System.Windows.Forms.PictureBox btnCariFiltre;
        private HSM.Embedded.Decoding.DecodeComponent decodeComponent1;
    }
}
