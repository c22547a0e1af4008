namespace ObdeTix.SatisIslemi
{
    partial class frmOdemeEkrani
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
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.mnKaydet = new System.Windows.Forms.MenuItem();
            this.mnKapat = new System.Windows.Forms.MenuItem();
            this.btnOdemeEkle = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dataGrid1 = new System.Windows.Forms.DataGrid();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.btnOdemeyiSil = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.lblToplamSatis = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblOdeme = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblKalan = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblOncekiBakiye = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblSonBakiye = new System.Windows.Forms.Label();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.mnKaydet);
            this.mainMenu1.MenuItems.Add(this.mnKapat);
            // 
            // mnKaydet
            // 
            this.mnKaydet.Text = "KAYDET";
            this.mnKaydet.Click += new System.EventHandler(this.mnKaydet_Click);
            // 
            // mnKapat
            // 
            this.mnKapat.Text = "KAPAT";
            this.mnKapat.Click += new System.EventHandler(this.mnKapat_Click);
            // 
            // btnOdemeEkle
            // 
            this.btnOdemeEkle.BackColor = System.Drawing.Color.SpringGreen;
            this.btnOdemeEkle.Location = new System.Drawing.Point(3, 3);
            this.btnOdemeEkle.Name = "btnOdemeEkle";
            this.btnOdemeEkle.Size = new System.Drawing.Size(234, 32);
            this.btnOdemeEkle.TabIndex = 0;
            this.btnOdemeEkle.Text = "ÖDEME EKLE";
            this.btnOdemeEkle.Click += new System.EventHandler(this.btnOdemeEkle_Click);
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.Controls.Add(this.dataGrid1);
            this.panel2.Location = new System.Drawing.Point(3, 19);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(228, 74);
            // 
            // dataGrid1
            // 
            this.dataGrid1.BackgroundColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.dataGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid1.Location = new System.Drawing.Point(0, 0);
            this.dataGrid1.Name = "dataGrid1";
            this.dataGrid1.Size = new System.Drawing.Size(228, 74);
            this.dataGrid1.TabIndex = 0;
            this.dataGrid1.DoubleClick += new System.EventHandler(this.dataGrid1_DoubleClick);
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.panel2);
            this.panel3.Location = new System.Drawing.Point(3, 41);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(234, 96);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 17);
            this.label1.Text = "ÖDEME LİSTESİ";
            // 
            // btnOdemeyiSil
            // 
            this.btnOdemeyiSil.BackColor = System.Drawing.Color.Red;
            this.btnOdemeyiSil.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnOdemeyiSil.Location = new System.Drawing.Point(3, 143);
            this.btnOdemeyiSil.Name = "btnOdemeyiSil";
            this.btnOdemeyiSil.Size = new System.Drawing.Size(234, 32);
            this.btnOdemeyiSil.TabIndex = 0;
            this.btnOdemeyiSil.Text = "SEÇİLEN ÖDEMEYİ SİL";
            this.btnOdemeyiSil.Click += new System.EventHandler(this.btnOdemeyiSil_Click);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(3, 178);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 15);
            this.label2.Text = "TOPLAM SATIŞ";
            // 
            // lblToplamSatis
            // 
            this.lblToplamSatis.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblToplamSatis.Location = new System.Drawing.Point(134, 178);
            this.lblToplamSatis.Name = "lblToplamSatis";
            this.lblToplamSatis.Size = new System.Drawing.Size(100, 15);
            this.lblToplamSatis.Text = "-------";
            this.lblToplamSatis.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(3, 195);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 15);
            this.label4.Text = "TOPLAM ÖDEME";
            // 
            // lblOdeme
            // 
            this.lblOdeme.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblOdeme.Location = new System.Drawing.Point(134, 195);
            this.lblOdeme.Name = "lblOdeme";
            this.lblOdeme.Size = new System.Drawing.Size(100, 15);
            this.lblOdeme.Text = "-------";
            this.lblOdeme.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(3, 212);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 15);
            this.label3.Text = "KALAN";
            // 
            // lblKalan
            // 
            this.lblKalan.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblKalan.Location = new System.Drawing.Point(134, 212);
            this.lblKalan.Name = "lblKalan";
            this.lblKalan.Size = new System.Drawing.Size(100, 15);
            this.lblKalan.Text = "-------";
            this.lblKalan.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(3, 229);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(100, 15);
            this.label5.Text = "ÖNCEKİ BAKİYE";
            // 
            // lblOncekiBakiye
            // 
            this.lblOncekiBakiye.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblOncekiBakiye.Location = new System.Drawing.Point(134, 229);
            this.lblOncekiBakiye.Name = "lblOncekiBakiye";
            this.lblOncekiBakiye.Size = new System.Drawing.Size(100, 15);
            this.lblOncekiBakiye.Text = "-------";
            this.lblOncekiBakiye.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(3, 246);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(100, 15);
            this.label6.Text = "SON BAKİYE";
            // 
            // lblSonBakiye
            // 
            this.lblSonBakiye.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblSonBakiye.Location = new System.Drawing.Point(134, 246);
            this.lblSonBakiye.Name = "lblSonBakiye";
            this.lblSonBakiye.Size = new System.Drawing.Size(100, 15);
            this.lblSonBakiye.Text = "-------";
            this.lblSonBakiye.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // frmOdemeEkrani
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.MistyRose;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.ControlBox = false;
            this.Controls.Add(this.lblKalan);
            this.Controls.Add(this.lblSonBakiye);
            this.Controls.Add(this.lblOncekiBakiye);
            this.Controls.Add(this.lblOdeme);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lblToplamSatis);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.btnOdemeyiSil);
            this.Controls.Add(this.btnOdemeEkle);
            this.Menu = this.mainMenu1;
            this.Name = "frmOdemeEkrani";
            this.Text = "ROMSİS / TAHSİLAT BİLGİLERİ";
            this.Load += new System.EventHandler(this.frmOdemeEkrani_Load);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.Button btnOdemeEkle;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.DataGrid dataGrid1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.MenuItem mnKaydet;
        private System.Windows.Forms.MenuItem mnKapat;
        private System.Windows.Forms.Button btnOdemeyiSil;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblToplamSatis;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblOdeme;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblKalan;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblOncekiBakiye;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblSonBakiye;
    }
}
