namespace ObdeTix.Sevkiyatlar
{
    partial class frmAraclarArasiSevkiyat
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAraclarArasiSevkiyat));
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.mnYardim = new System.Windows.Forms.MenuItem();
            this.mnKapat = new System.Windows.Forms.MenuItem();
            this.cmbPlaka = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dataGrid1 = new System.Windows.Forms.DataGrid();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSil = new System.Windows.Forms.LinkLabel();
            this.chkEksilt = new System.Windows.Forms.CheckBox();
            this.chkKodu = new System.Windows.Forms.CheckBox();
            this.chkGurubu = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnSevkiyatYap = new System.Windows.Forms.Button();
            this.decodeComponent1 = new HSM.Embedded.Decoding.DecodeComponent(this.components);
            this.btnItemSearch = new System.Windows.Forms.PictureBox();
            this.txtUrunBilgisi = new System.Windows.Forms.TextBox();
            this.panel1.SuspendLayout();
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
            // cmbPlaka
            // 
            this.cmbPlaka.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbPlaka.BackColor = System.Drawing.Color.LightCyan;
            this.cmbPlaka.DisplayMember = "CODE";
            this.cmbPlaka.Location = new System.Drawing.Point(97, 3);
            this.cmbPlaka.Name = "cmbPlaka";
            this.cmbPlaka.Size = new System.Drawing.Size(140, 22);
            this.cmbPlaka.TabIndex = 0;
            this.cmbPlaka.ValueMember = "DEFINITION_";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(3, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 20);
            this.label1.Text = "ARAÇ PLAKASI";
            // 
            // dataGrid1
            // 
            this.dataGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGrid1.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.dataGrid1.Location = new System.Drawing.Point(0, 19);
            this.dataGrid1.Name = "dataGrid1";
            this.dataGrid1.Size = new System.Drawing.Size(234, 163);
            this.dataGrid1.TabIndex = 2;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.dataGrid1);
            this.panel1.Controls.Add(this.btnSil);
            this.panel1.Controls.Add(this.chkEksilt);
            this.panel1.Controls.Add(this.chkKodu);
            this.panel1.Controls.Add(this.chkGurubu);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Location = new System.Drawing.Point(3, 52);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(234, 182);
            // 
            // btnSil
            // 
            this.btnSil.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSil.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
            this.btnSil.Location = new System.Drawing.Point(180, 2);
            this.btnSil.Name = "btnSil";
            this.btnSil.Size = new System.Drawing.Size(51, 20);
            this.btnSil.TabIndex = 5;
            this.btnSil.Text = "SEÇ. SİL";
            this.btnSil.Click += new System.EventHandler(this.btnSil_Click);
            // 
            // chkEksilt
            // 
            this.chkEksilt.Location = new System.Drawing.Point(138, 1);
            this.chkEksilt.Name = "chkEksilt";
            this.chkEksilt.Size = new System.Drawing.Size(46, 20);
            this.chkEksilt.TabIndex = 9;
            this.chkEksilt.Text = "E";
            this.chkEksilt.CheckStateChanged += new System.EventHandler(this.chkKodu_CheckStateChanged);
            // 
            // chkKodu
            // 
            this.chkKodu.Location = new System.Drawing.Point(94, 1);
            this.chkKodu.Name = "chkKodu";
            this.chkKodu.Size = new System.Drawing.Size(46, 20);
            this.chkKodu.TabIndex = 9;
            this.chkKodu.Text = "KD";
            this.chkKodu.CheckStateChanged += new System.EventHandler(this.chkKodu_CheckStateChanged);
            // 
            // chkGurubu
            // 
            this.chkGurubu.Location = new System.Drawing.Point(37, 1);
            this.chkGurubu.Name = "chkGurubu";
            this.chkGurubu.Size = new System.Drawing.Size(60, 20);
            this.chkGurubu.TabIndex = 8;
            this.chkGurubu.Text = "GRP";
            this.chkGurubu.CheckStateChanged += new System.EventHandler(this.chkKodu_CheckStateChanged);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(3, 2);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(155, 20);
            this.label2.Text = "ÜRN";
            // 
            // btnSevkiyatYap
            // 
            this.btnSevkiyatYap.BackColor = System.Drawing.Color.DarkSlateGray;
            this.btnSevkiyatYap.ForeColor = System.Drawing.Color.White;
            this.btnSevkiyatYap.Location = new System.Drawing.Point(3, 236);
            this.btnSevkiyatYap.Name = "btnSevkiyatYap";
            this.btnSevkiyatYap.Size = new System.Drawing.Size(234, 31);
            this.btnSevkiyatYap.TabIndex = 4;
            this.btnSevkiyatYap.Text = "SEVKİYAT YAP";
            this.btnSevkiyatYap.Click += new System.EventHandler(this.btnSevkiyatYap_Click);
            // 
            // decodeComponent1
            // 
            this.decodeComponent1.DecodeEvent += new HSM.Embedded.Decoding.DecodeComponent.DecodeEventHandler(this.decodeComponent1_DecodeEvent);
            // 
            // btnItemSearch
            // 
            this.btnItemSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnItemSearch.Image")));
            this.btnItemSearch.Location = new System.Drawing.Point(213, 26);
            this.btnItemSearch.Name = "btnItemSearch";
            this.btnItemSearch.Size = new System.Drawing.Size(24, 24);
            this.btnItemSearch.Click += new System.EventHandler(this.btnItemSearch_Click);
            // 
            // txtUrunBilgisi
            // 
            this.txtUrunBilgisi.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtUrunBilgisi.BackColor = System.Drawing.Color.LightCyan;
            this.txtUrunBilgisi.Location = new System.Drawing.Point(3, 26);
            this.txtUrunBilgisi.Name = "txtUrunBilgisi";
            this.txtUrunBilgisi.Size = new System.Drawing.Size(204, 21);
            this.txtUrunBilgisi.TabIndex = 13;
            this.txtUrunBilgisi.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtUrunBilgisi_KeyDown);
            // 
            // frmAraclarArasiSevkiyat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Info;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.ControlBox = false;
            this.Controls.Add(this.btnItemSearch);
            this.Controls.Add(this.txtUrunBilgisi);
            this.Controls.Add(this.btnSevkiyatYap);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbPlaka);
            this.Menu = this.mainMenu1;
            this.Name = "frmAraclarArasiSevkiyat";
            this.Text = "ROMSİS / ARAÇLAR ARASI SEVKİYAT";
            this.Load += new System.EventHandler(this.frmAraclarArasiSevkiyat_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem mnYardim;
        private System.Windows.Forms.MenuItem mnKapat;
        private System.Windows.Forms.ComboBox cmbPlaka;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGrid dataGrid1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnSevkiyatYap;
        private HSM.Embedded.Decoding.DecodeComponent decodeComponent1;
        private System.Windows.Forms.LinkLabel btnSil;
        private System.Windows.Forms.CheckBox chkKodu;
        private System.Windows.Forms.CheckBox chkGurubu;
        private System.Windows.Forms.PictureBox btnItemSearch;
        private System.Windows.Forms.TextBox txtUrunBilgisi;
        private System.Windows.Forms.CheckBox chkEksilt;
    }
}
