namespace ObdeTix
{
    partial class frmAnaMenu
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem mnYardim;
        private System.Windows.Forms.MenuItem mnKapat;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblBolge;
        private System.Windows.Forms.Label lblWifi;
        private System.Windows.Forms.Panel btnVeriGuncelle;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel btnSatisIslemi;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel btnSatisListesi;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel btnTalepEkle;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel btnIadeAl;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Panel btnMasrafEkle;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Panel btnGunSonu;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Panel btnSevkiyatlar;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Panel btnSystemGuncelle;
        private System.Windows.Forms.Label btnVersiyonuYenile;
        private System.Windows.Forms.MenuItem mtDataGonder;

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
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.mnYardim = new System.Windows.Forms.MenuItem();
            this.mtDataGonder = new System.Windows.Forms.MenuItem();
            this.mnKapat = new System.Windows.Forms.MenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblBolge = new System.Windows.Forms.Label();
            this.lblWifi = new System.Windows.Forms.Label();
            this.btnVeriGuncelle = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.btnSatisIslemi = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.btnSatisListesi = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.btnTalepEkle = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.btnIadeAl = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.btnMasrafEkle = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.btnGunSonu = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.btnSevkiyatlar = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.btnSystemGuncelle = new System.Windows.Forms.Panel();
            this.btnVersiyonuYenile = new System.Windows.Forms.Label();
            this.btnVeriGuncelle.SuspendLayout();
            this.btnSatisIslemi.SuspendLayout();
            this.btnSatisListesi.SuspendLayout();
            this.btnTalepEkle.SuspendLayout();
            this.btnIadeAl.SuspendLayout();
            this.btnMasrafEkle.SuspendLayout();
            this.btnGunSonu.SuspendLayout();
            this.btnSevkiyatlar.SuspendLayout();
            this.btnSystemGuncelle.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.mnYardim);
            this.mainMenu1.MenuItems.Add(this.mnKapat);
            // 
            // mnYardim
            // 
            this.mnYardim.MenuItems.Add(this.mtDataGonder);
            this.mnYardim.Text = "YARDIM";
            this.mnYardim.Click += new System.EventHandler(this.mnYardim_Click);
            // 
            // mtDataGonder
            // 
            this.mtDataGonder.Checked = true;
            this.mtDataGonder.Text = "DATA GÖNDER";
            this.mtDataGonder.Click += new System.EventHandler(this.mtDataGonder_Click);
            // 
            // mnKapat
            // 
            this.mnKapat.Text = "KAPAT";
            this.mnKapat.Click += new System.EventHandler(this.mnKapat_Click);
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 17);
            this.label1.Text = "Bölge/Plaka";
            // 
            // label2
            // 
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(3, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(75, 17);
            this.label2.Text = "Wi-fi Durum";
            // 
            // label3
            // 
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(73, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(10, 17);
            this.label3.Text = ":";
            // 
            // label4
            // 
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(73, 17);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(10, 17);
            this.label4.Text = ":";
            // 
            // lblBolge
            // 
            this.lblBolge.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBolge.ForeColor = System.Drawing.Color.White;
            this.lblBolge.Location = new System.Drawing.Point(82, 0);
            this.lblBolge.Name = "lblBolge";
            this.lblBolge.Size = new System.Drawing.Size(155, 17);
            this.lblBolge.Text = ":";
            // 
            // lblWifi
            // 
            this.lblWifi.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblWifi.ForeColor = System.Drawing.Color.White;
            this.lblWifi.Location = new System.Drawing.Point(82, 17);
            this.lblWifi.Name = "lblWifi";
            this.lblWifi.Size = new System.Drawing.Size(155, 17);
            this.lblWifi.Text = ":";
            // 
            // btnVeriGuncelle
            // 
            this.btnVeriGuncelle.BackColor = System.Drawing.Color.FromArgb(0, 65, 255);
            this.btnVeriGuncelle.Controls.Add(this.label5);
            this.btnVeriGuncelle.Location = new System.Drawing.Point(3, 56);
            this.btnVeriGuncelle.Name = "btnVeriGuncelle";
            this.btnVeriGuncelle.Size = new System.Drawing.Size(115, 50);
            this.btnVeriGuncelle.Click += new System.EventHandler(this.btnVeriGuncelle_Click);
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(0, 12);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(115, 30);
            this.label5.Text = "VERİ\r\nGÜNCELLEME";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label5.Click += new System.EventHandler(this.btnVeriGuncelle_Click);
            // 
            // btnSatisIslemi
            // 
            this.btnSatisIslemi.BackColor = System.Drawing.Color.FromArgb(192, 0, 192);
            this.btnSatisIslemi.Controls.Add(this.label6);
            this.btnSatisIslemi.Location = new System.Drawing.Point(3, 109);
            this.btnSatisIslemi.Name = "btnSatisIslemi";
            this.btnSatisIslemi.Size = new System.Drawing.Size(115, 50);
            this.btnSatisIslemi.Click += new System.EventHandler(this.btnSatisIslemi_Click);
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label6.Location = new System.Drawing.Point(0, 12);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(115, 30);
            this.label6.Text = "SATIŞ\r\nİŞLEMİ";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label6.Click += new System.EventHandler(this.btnSatisIslemi_Click);
            // 
            // btnSatisListesi
            // 
            this.btnSatisListesi.BackColor = System.Drawing.Color.FromArgb(92, 199, 119);
            this.btnSatisListesi.Controls.Add(this.label7);
            this.btnSatisListesi.Location = new System.Drawing.Point(122, 109);
            this.btnSatisListesi.Name = "btnSatisListesi";
            this.btnSatisListesi.Size = new System.Drawing.Size(115, 50);
            this.btnSatisListesi.Click += new System.EventHandler(this.btnSatisListesi_Click);
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label7.Location = new System.Drawing.Point(0, 12);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(115, 30);
            this.label7.Text = "SATIŞ\r\nLİSTELERİ";
            this.label7.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label7.Click += new System.EventHandler(this.btnSatisListesi_Click);
            // 
            // btnTalepEkle
            // 
            this.btnTalepEkle.BackColor = System.Drawing.Color.FromArgb(192, 224, 255);
            this.btnTalepEkle.Controls.Add(this.label8);
            this.btnTalepEkle.Location = new System.Drawing.Point(3, 163);
            this.btnTalepEkle.Name = "btnTalepEkle";
            this.btnTalepEkle.Size = new System.Drawing.Size(115, 50);
            this.btnTalepEkle.Click += new System.EventHandler(this.btnTalepEkle_Click);
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label8.Location = new System.Drawing.Point(0, 12);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(115, 30);
            this.label8.Text = "TALEP\r\nEKLE";
            this.label8.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label8.Click += new System.EventHandler(this.btnTalepEkle_Click);
            // 
            // btnIadeAl
            // 
            this.btnIadeAl.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.btnIadeAl.Controls.Add(this.label9);
            this.btnIadeAl.Location = new System.Drawing.Point(122, 163);
            this.btnIadeAl.Name = "btnIadeAl";
            this.btnIadeAl.Size = new System.Drawing.Size(115, 50);
            this.btnIadeAl.Click += new System.EventHandler(this.btnIadeAl_Click);
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label9.Location = new System.Drawing.Point(0, 12);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(115, 30);
            this.label9.Text = "İADE\r\nAL";
            this.label9.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label9.Click += new System.EventHandler(this.btnIadeAl_Click);
            // 
            // btnMasrafEkle
            // 
            this.btnMasrafEkle.BackColor = System.Drawing.Color.FromArgb(94, 217, 59);
            this.btnMasrafEkle.Controls.Add(this.label10);
            this.btnMasrafEkle.Location = new System.Drawing.Point(122, 216);
            this.btnMasrafEkle.Name = "btnMasrafEkle";
            this.btnMasrafEkle.Size = new System.Drawing.Size(115, 50);
            this.btnMasrafEkle.Click += new System.EventHandler(this.btnMasrafEkle_Click);
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label10.Location = new System.Drawing.Point(0, 12);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(115, 30);
            this.label10.Text = "MASRAF\r\nEKLE";
            this.label10.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label10.Click += new System.EventHandler(this.btnMasrafEkle_Click);
            // 
            // btnGunSonu
            // 
            this.btnGunSonu.BackColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.btnGunSonu.Controls.Add(this.label11);
            this.btnGunSonu.Location = new System.Drawing.Point(122, 56);
            this.btnGunSonu.Name = "btnGunSonu";
            this.btnGunSonu.Size = new System.Drawing.Size(115, 50);
            this.btnGunSonu.Click += new System.EventHandler(this.btnGunSonu_Click);
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label11.ForeColor = System.Drawing.Color.White;
            this.label11.Location = new System.Drawing.Point(0, 12);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(115, 30);
            this.label11.Text = "GÜN\r\nSONU";
            this.label11.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label11.Click += new System.EventHandler(this.btnGunSonu_Click);
            // 
            // btnSevkiyatlar
            // 
            this.btnSevkiyatlar.BackColor = System.Drawing.Color.FromArgb(23, 177, 253);
            this.btnSevkiyatlar.Controls.Add(this.label12);
            this.btnSevkiyatlar.Location = new System.Drawing.Point(3, 216);
            this.btnSevkiyatlar.Name = "btnSevkiyatlar";
            this.btnSevkiyatlar.Size = new System.Drawing.Size(115, 50);
            this.btnSevkiyatlar.Click += new System.EventHandler(this.btnSevkiyatlar_Click);
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label12.Location = new System.Drawing.Point(0, 12);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(115, 30);
            this.label12.Text = "SEVKİYAT\r\nHAREKETİ";
            this.label12.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label12.Click += new System.EventHandler(this.btnSevkiyatlar_Click);
            // 
            // btnSystemGuncelle
            // 
            this.btnSystemGuncelle.BackColor = System.Drawing.Color.Chocolate;
            this.btnSystemGuncelle.Controls.Add(this.btnVersiyonuYenile);
            this.btnSystemGuncelle.Location = new System.Drawing.Point(3, 32);
            this.btnSystemGuncelle.Name = "btnSystemGuncelle";
            this.btnSystemGuncelle.Size = new System.Drawing.Size(234, 20);
            this.btnSystemGuncelle.Click += new System.EventHandler(this.btnSystemGuncelle_Click);
            // 
            // btnVersiyonuYenile
            // 
            this.btnVersiyonuYenile.BackColor = System.Drawing.Color.OrangeRed;
            this.btnVersiyonuYenile.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btnVersiyonuYenile.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnVersiyonuYenile.Location = new System.Drawing.Point(0, 2);
            this.btnVersiyonuYenile.Name = "btnVersiyonuYenile";
            this.btnVersiyonuYenile.Size = new System.Drawing.Size(234, 18);
            this.btnVersiyonuYenile.Text = "Versiyon Kontrolü Yapılamadı";
            this.btnVersiyonuYenile.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnVersiyonuYenile.Click += new System.EventHandler(this.btnSystemGuncelle_Click);
            // 
            // frmAnaMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(45, 6, 7);
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.ControlBox = false;
            this.Controls.Add(this.btnSystemGuncelle);
            this.Controls.Add(this.btnGunSonu);
            this.Controls.Add(this.btnMasrafEkle);
            this.Controls.Add(this.btnSatisListesi);
            this.Controls.Add(this.btnIadeAl);
            this.Controls.Add(this.btnSevkiyatlar);
            this.Controls.Add(this.btnTalepEkle);
            this.Controls.Add(this.btnSatisIslemi);
            this.Controls.Add(this.btnVeriGuncelle);
            this.Controls.Add(this.lblBolge);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblWifi);
            this.Menu = this.mainMenu1;
            this.Name = "frmAnaMenu";
            this.Text = "BRINOLOR / ANA MENU";
            this.Load += new System.EventHandler(this.frmAnaMenu_Load);
            this.btnVeriGuncelle.ResumeLayout(false);
            this.btnSatisIslemi.ResumeLayout(false);
            this.btnSatisListesi.ResumeLayout(false);
            this.btnTalepEkle.ResumeLayout(false);
            this.btnIadeAl.ResumeLayout(false);
            this.btnMasrafEkle.ResumeLayout(false);
            this.btnGunSonu.ResumeLayout(false);
            this.btnSevkiyatlar.ResumeLayout(false);
            this.btnSystemGuncelle.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
