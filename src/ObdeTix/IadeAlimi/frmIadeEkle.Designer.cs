namespace ObdeTix.IadeAlimi
{
    partial class frmIadeEkle
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem mnYardim;
        private System.Windows.Forms.MenuItem mnKapat;
        private System.Windows.Forms.TextBox txtCari;
        private System.Windows.Forms.PictureBox btnItemSearch;
        private System.Windows.Forms.TextBox txtUrunBilgisi;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.LinkLabel btnSil;
        private System.Windows.Forms.CheckBox chkKodu;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.DataGrid dataGrid1;
        private HSM.Embedded.Decoding.DecodeComponent decodeComponent1;
        private System.Windows.Forms.Button btnKaydet;
        private System.Windows.Forms.CheckBox chkCariBarkode;
        private System.Windows.Forms.PictureBox btnCariFiltre;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmIadeEkle));
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.mnYardim = new System.Windows.Forms.MenuItem();
            this.mnKapat = new System.Windows.Forms.MenuItem();
            this.txtCari = new System.Windows.Forms.TextBox();
            this.btnItemSearch = new System.Windows.Forms.PictureBox();
            this.txtUrunBilgisi = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dataGrid1 = new System.Windows.Forms.DataGrid();
            this.btnSil = new System.Windows.Forms.LinkLabel();
            this.chkKodu = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.decodeComponent1 = new HSM.Embedded.Decoding.DecodeComponent(this.components);
            this.btnKaydet = new System.Windows.Forms.Button();
            this.chkCariBarkode = new System.Windows.Forms.CheckBox();
            this.btnCariFiltre = new System.Windows.Forms.PictureBox();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.mnYardim);
            this.mainMenu1.MenuItems.Add(this.mnKapat);
            // 
            // mnYardim
            // 
            this.mnYardim.Text = "YARDIM";
            this.mnYardim.Click += new System.EventHandler(this.mnYardim_Click);
            // 
            // mnKapat
            // 
            this.mnKapat.Text = "KAPAT";
            this.mnKapat.Click += new System.EventHandler(this.mnKapat_Click);
            // 
            // txtCari
            // 
            this.txtCari.BackColor = System.Drawing.Color.LightGreen;
            this.txtCari.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.txtCari.Location = new System.Drawing.Point(59, 3);
            this.txtCari.Name = "txtCari";
            this.txtCari.Size = new System.Drawing.Size(178, 24);
            this.txtCari.TabIndex = 0;
            this.txtCari.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCari_KeyPress);
            // 
            // btnItemSearch
            // 
            this.btnItemSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnItemSearch.Image")));
            this.btnItemSearch.Location = new System.Drawing.Point(213, 32);
            this.btnItemSearch.Name = "btnItemSearch";
            this.btnItemSearch.Size = new System.Drawing.Size(24, 24);
            this.btnItemSearch.Click += new System.EventHandler(this.btnItemSearch_Click);
            // 
            // txtUrunBilgisi
            // 
            this.txtUrunBilgisi.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtUrunBilgisi.BackColor = System.Drawing.Color.LightGreen;
            this.txtUrunBilgisi.Location = new System.Drawing.Point(3, 33);
            this.txtUrunBilgisi.Name = "txtUrunBilgisi";
            this.txtUrunBilgisi.Size = new System.Drawing.Size(204, 21);
            this.txtUrunBilgisi.TabIndex = 1;
            this.txtUrunBilgisi.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtUrunBilgisi_KeyDown);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.Beige;
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.btnSil);
            this.panel1.Controls.Add(this.chkKodu);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Location = new System.Drawing.Point(3, 59);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(233, 182);
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.Controls.Add(this.dataGrid1);
            this.panel2.Location = new System.Drawing.Point(2, 23);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(230, 156);
            // 
            // dataGrid1
            // 
            this.dataGrid1.BackgroundColor = System.Drawing.Color.LimeGreen;
            this.dataGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid1.Location = new System.Drawing.Point(0, 0);
            this.dataGrid1.Name = "dataGrid1";
            this.dataGrid1.Size = new System.Drawing.Size(230, 156);
            this.dataGrid1.TabIndex = 0;
            this.dataGrid1.DoubleClick += new System.EventHandler(this.dataGrid1_DoubleClick);
            // 
            // btnSil
            // 
            this.btnSil.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSil.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
            this.btnSil.Location = new System.Drawing.Point(178, 4);
            this.btnSil.Name = "btnSil";
            this.btnSil.Size = new System.Drawing.Size(51, 20);
            this.btnSil.TabIndex = 1;
            this.btnSil.Text = "SEÇ. SİL";
            this.btnSil.Click += new System.EventHandler(this.btnSil_Click);
            // 
            // chkKodu
            // 
            this.chkKodu.Location = new System.Drawing.Point(90, 1);
            this.chkKodu.Name = "chkKodu";
            this.chkKodu.Size = new System.Drawing.Size(46, 20);
            this.chkKodu.TabIndex = 0;
            this.chkKodu.Text = "KD";
            this.chkKodu.CheckStateChanged += new System.EventHandler(this.chkKodu_CheckStateChanged);
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.label4.Location = new System.Drawing.Point(5, 4);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 16);
            this.label4.Text = "SİPARİŞLER";
            // 
            // decodeComponent1
            // 
            this.decodeComponent1.DecodeEvent += new HSM.Embedded.Decoding.DecodeComponent.DecodeEventHandler(this.decodeComponent1_DecodeEvent);
            // 
            // btnKaydet
            // 
            this.btnKaydet.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnKaydet.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnKaydet.Location = new System.Drawing.Point(3, 244);
            this.btnKaydet.Name = "btnKaydet";
            this.btnKaydet.Size = new System.Drawing.Size(233, 23);
            this.btnKaydet.TabIndex = 11;
            this.btnKaydet.Text = "KAYDET";
            this.btnKaydet.Click += new System.EventHandler(this.btnKaydet_Click);
            // 
            // chkCariBarkode
            // 
            this.chkCariBarkode.Checked = true;
            this.chkCariBarkode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCariBarkode.Location = new System.Drawing.Point(33, 3);
            this.chkCariBarkode.Name = "chkCariBarkode";
            this.chkCariBarkode.Size = new System.Drawing.Size(20, 24);
            this.chkCariBarkode.TabIndex = 23;
            // 
            // btnCariFiltre
            // 
            this.btnCariFiltre.Image = ((System.Drawing.Image)(resources.GetObject("btnCariFiltre.Image")));
            this.btnCariFiltre.Location = new System.Drawing.Point(3, 3);
            this.btnCariFiltre.Name = "btnCariFiltre";
            this.btnCariFiltre.Size = new System.Drawing.Size(24, 24);
            this.btnCariFiltre.Click += new System.EventHandler(this.btnCariFiltre_Click);
            // 
            // frmIadeEkle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Info;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.ControlBox = false;
            this.Controls.Add(this.btnCariFiltre);
            this.Controls.Add(this.chkCariBarkode);
            this.Controls.Add(this.btnKaydet);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnItemSearch);
            this.Controls.Add(this.txtUrunBilgisi);
            this.Controls.Add(this.txtCari);
            this.Menu = this.mainMenu1;
            this.Name = "frmIadeEkle";
            this.Text = "BRINOLOR / İADE EKLE";
            this.Load += new System.EventHandler(this.frmIadeEkle_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
