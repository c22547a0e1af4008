namespace ObdeTix.Ortak_Formlar
{
    partial class frmUrunler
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.mnYardim = new System.Windows.Forms.MenuItem();
            this.mnKapat = new System.Windows.Forms.MenuItem();
            this.btnHizliAramayaEkle = new System.Windows.Forms.Button();
            this.btnHizliArama = new System.Windows.Forms.Button();
            this.btnAra = new System.Windows.Forms.Button();
            this.rdAciklamasi = new System.Windows.Forms.RadioButton();
            this.rdKodu = new System.Windows.Forms.RadioButton();
            this.txtVeri = new System.Windows.Forms.TextBox();
            this.dataGrid1 = new System.Windows.Forms.DataGrid();
            this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel(this.components);
            this.chkKodu = new System.Windows.Forms.CheckBox();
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
            // btnHizliAramayaEkle
            // 
            this.btnHizliAramayaEkle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHizliAramayaEkle.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnHizliAramayaEkle.ForeColor = System.Drawing.SystemColors.Control;
            this.btnHizliAramayaEkle.Location = new System.Drawing.Point(3, 93);
            this.btnHizliAramayaEkle.Name = "btnHizliAramayaEkle";
            this.btnHizliAramayaEkle.Size = new System.Drawing.Size(234, 20);
            this.btnHizliAramayaEkle.TabIndex = 8;
            this.btnHizliAramayaEkle.Text = "HIZLI ARAMAYA EKLE";
            this.btnHizliAramayaEkle.Click += new System.EventHandler(this.btnHizliAramayaEkle_Click);
            // 
            // btnHizliArama
            // 
            this.btnHizliArama.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHizliArama.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnHizliArama.ForeColor = System.Drawing.SystemColors.Control;
            this.btnHizliArama.Location = new System.Drawing.Point(3, 70);
            this.btnHizliArama.Name = "btnHizliArama";
            this.btnHizliArama.Size = new System.Drawing.Size(234, 20);
            this.btnHizliArama.TabIndex = 9;
            this.btnHizliArama.Text = "HIZLI ARAMA";
            this.btnHizliArama.Click += new System.EventHandler(this.btnHizliArama_Click);
            // 
            // btnAra
            // 
            this.btnAra.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAra.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnAra.ForeColor = System.Drawing.SystemColors.Control;
            this.btnAra.Location = new System.Drawing.Point(3, 47);
            this.btnAra.Name = "btnAra";
            this.btnAra.Size = new System.Drawing.Size(234, 20);
            this.btnAra.TabIndex = 10;
            this.btnAra.Text = "ÜRÜN ARA";
            this.btnAra.Click += new System.EventHandler(this.btnAra_Click);
            // 
            // rdAciklamasi
            // 
            this.rdAciklamasi.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.rdAciklamasi.Checked = true;
            this.rdAciklamasi.Location = new System.Drawing.Point(123, 0);
            this.rdAciklamasi.Name = "rdAciklamasi";
            this.rdAciklamasi.Size = new System.Drawing.Size(102, 20);
            this.rdAciklamasi.TabIndex = 7;
            this.rdAciklamasi.Text = "AÇIKLAMASI";
            // 
            // rdKodu
            // 
            this.rdKodu.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.rdKodu.Location = new System.Drawing.Point(60, 0);
            this.rdKodu.Name = "rdKodu";
            this.rdKodu.Size = new System.Drawing.Size(57, 20);
            this.rdKodu.TabIndex = 6;
            this.rdKodu.TabStop = false;
            this.rdKodu.Text = "KODU";
            // 
            // txtVeri
            // 
            this.txtVeri.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtVeri.BackColor = System.Drawing.Color.LightCyan;
            this.txtVeri.ForeColor = System.Drawing.Color.DarkRed;
            this.txtVeri.Location = new System.Drawing.Point(3, 22);
            this.txtVeri.Name = "txtVeri";
            this.txtVeri.Size = new System.Drawing.Size(234, 21);
            this.txtVeri.TabIndex = 5;
            this.txtVeri.GotFocus += new System.EventHandler(this.txtVeri_GotFocus);
            // 
            // dataGrid1
            // 
            this.dataGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGrid1.BackgroundColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.dataGrid1.Location = new System.Drawing.Point(0, 116);
            this.dataGrid1.Name = "dataGrid1";
            this.dataGrid1.Size = new System.Drawing.Size(240, 152);
            this.dataGrid1.TabIndex = 4;
            this.dataGrid1.DoubleClick += new System.EventHandler(this.dataGrid1_DoubleClick);
            // 
            // chkKodu
            // 
            this.chkKodu.Location = new System.Drawing.Point(16, 0);
            this.chkKodu.Name = "chkKodu";
            this.chkKodu.Size = new System.Drawing.Size(43, 20);
            this.chkKodu.TabIndex = 11;
            this.chkKodu.Text = "KD";
            this.chkKodu.CheckStateChanged += new System.EventHandler(this.chkKodu_CheckStateChanged);
            // 
            // frmUrunler
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.ControlBox = false;
            this.Controls.Add(this.chkKodu);
            this.Controls.Add(this.btnHizliAramayaEkle);
            this.Controls.Add(this.btnHizliArama);
            this.Controls.Add(this.btnAra);
            this.Controls.Add(this.rdAciklamasi);
            this.Controls.Add(this.rdKodu);
            this.Controls.Add(this.txtVeri);
            this.Controls.Add(this.dataGrid1);
            this.Menu = this.mainMenu1;
            this.Name = "frmUrunler";
            this.Text = "ROMSİS / ÜRÜNLER";
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.Button btnHizliAramayaEkle;
        private System.Windows.Forms.Button btnHizliArama;
        private System.Windows.Forms.Button btnAra;
        private System.Windows.Forms.RadioButton rdAciklamasi;
        private System.Windows.Forms.RadioButton rdKodu;
        private System.Windows.Forms.TextBox txtVeri;
        private System.Windows.Forms.DataGrid dataGrid1;
        private System.Windows.Forms.MenuItem mnYardim;
        private System.Windows.Forms.MenuItem mnKapat;
        private Microsoft.WindowsCE.Forms.InputPanel inputPanel1;
        private System.Windows.Forms.CheckBox chkKodu;
    }
}
