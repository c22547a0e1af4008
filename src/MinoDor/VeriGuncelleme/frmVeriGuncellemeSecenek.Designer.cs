namespace MinoDor.VeriGuncelleme
{
	partial class frmVeriGuncellemeSecenek
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
        private System.Windows.Forms.CheckBox chkUrun;
        private System.Windows.Forms.CheckBox chkCariler;
        private System.Windows.Forms.Button btnOnayla;
        private System.Windows.Forms.CheckBox chkOzelFiyat;
        private System.Windows.Forms.CheckBox chkUrunGrubu;
        private System.Windows.Forms.CheckBox chkKullanicilar;
		private System.ComponentModel.IContainer components = null;
		
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		#region Windows Form Designer generated code
		
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
            this.chkUrun = new System.Windows.Forms.CheckBox();
            this.chkCariler = new System.Windows.Forms.CheckBox();
            this.btnOnayla = new System.Windows.Forms.Button();
            this.chkOzelFiyat = new System.Windows.Forms.CheckBox();
            this.chkUrunGrubu = new System.Windows.Forms.CheckBox();
            this.chkKullanicilar = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // chkUrun
            // 
            this.chkUrun.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.chkUrun.ForeColor = System.Drawing.SystemColors.MenuText;
            this.chkUrun.Location = new System.Drawing.Point(4, 36);
            this.chkUrun.Name = "chkUrun";
            this.chkUrun.Size = new System.Drawing.Size(195, 29);
            this.chkUrun.TabIndex = 0;
            this.chkUrun.Text = "ÜRÜN KARTLARI";
            // 
            // chkCariler
            // 
            this.chkCariler.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.chkCariler.ForeColor = System.Drawing.SystemColors.MenuText;
            this.chkCariler.Location = new System.Drawing.Point(4, 106);
            this.chkCariler.Name = "chkCariler";
            this.chkCariler.Size = new System.Drawing.Size(204, 29);
            this.chkCariler.TabIndex = 4;
            this.chkCariler.Text = "MÜŞTERİ KARTLARI";
            // 
            // btnOnayla
            // 
            this.btnOnayla.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnOnayla.Location = new System.Drawing.Point(0, 267);
            this.btnOnayla.Name = "btnOnayla";
            this.btnOnayla.Size = new System.Drawing.Size(240, 33);
            this.btnOnayla.TabIndex = 6;
            this.btnOnayla.Text = "ONAYLA";
            this.btnOnayla.Click += new System.EventHandler(this.btnOnayla_Click);
            // 
            // chkOzelFiyat
            // 
            this.chkOzelFiyat.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.chkOzelFiyat.ForeColor = System.Drawing.SystemColors.MenuText;
            this.chkOzelFiyat.Location = new System.Drawing.Point(4, 71);
            this.chkOzelFiyat.Name = "chkOzelFiyat";
            this.chkOzelFiyat.Size = new System.Drawing.Size(195, 29);
            this.chkOzelFiyat.TabIndex = 3;
            this.chkOzelFiyat.Text = "ÖZEL FİYATLAR";
            // 
            // chkUrunGrubu
            // 
            this.chkUrunGrubu.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.chkUrunGrubu.ForeColor = System.Drawing.SystemColors.MenuText;
            this.chkUrunGrubu.Location = new System.Drawing.Point(4, 3);
            this.chkUrunGrubu.Name = "chkUrunGrubu";
            this.chkUrunGrubu.Size = new System.Drawing.Size(218, 29);
            this.chkUrunGrubu.TabIndex = 5;
            this.chkUrunGrubu.Text = "ÜRÜN GRUBU";
            // 
            // chkKullanicilar
            // 
            this.chkKullanicilar.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.chkKullanicilar.ForeColor = System.Drawing.SystemColors.MenuText;
            this.chkKullanicilar.Location = new System.Drawing.Point(4, 141);
            this.chkKullanicilar.Name = "chkKullanicilar";
            this.chkKullanicilar.Size = new System.Drawing.Size(218, 23);
            this.chkKullanicilar.TabIndex = 5;
            this.chkKullanicilar.Text = "KULLANICILAR";
            // 
            // frmVeriGuncellemeSecenek
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Info;
            this.ClientSize = new System.Drawing.Size(240, 300);
            this.ControlBox = false;
            this.Controls.Add(this.btnOnayla);
            this.Controls.Add(this.chkOzelFiyat);
            this.Controls.Add(this.chkKullanicilar);
            this.Controls.Add(this.chkUrunGrubu);
            this.Controls.Add(this.chkCariler);
            this.Controls.Add(this.chkUrun);
            this.Name = "frmVeriGuncellemeSecenek";
            this.Text = "BRINOLOR / SEÇENEKLER";
            this.ResumeLayout(false);

		}
		
		#endregion
	}
}
