/*
 * Shows a menu form whose five full-width buttons open other shipment screens or print a stock
 * list, with a menu bar offering help and close. Two button handlers check the connection before
 * opening their dialog: a blocked terminal gets a warning, a weak wireless signal gets a yes/no
 * prompt, and the dialog opens only otherwise or after Yes. Each child form is shown modally, so
 * this menu waits until it closes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ObdeTix.Ortak_Formlar;

namespace ObdeTix.Sevkiyatlar
{
    public class frmSevkiyatlar : Form
    {
        /// <summary>
        /// InitializeComponent never assigns this, so Dispose skips it and only calls base.Dispose.
        /// </summary>
        System.ComponentModel.IContainer components = null;
        public frmSevkiyatlar()
        {
            InitializeComponent();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem mnYardim;
        private System.Windows.Forms.MenuItem mnKapat;
        private System.Windows.Forms.Button btnAraclarArasiTransfer;
        private System.Windows.Forms.Button btnMusteriIcinTalep;
        private System.Windows.Forms.Button btnStokListesi;
        private System.Windows.Forms.Button btnMerkezeSiparisAc;
        private System.Windows.Forms.Button btnKargoyuAl;

        /// <summary>
        /// Buttons are stacked 53 pixels apart (47 high plus a 6 pixel gap) from y=3, so the last
        /// ends at 262 inside the 268 pixel client height; AutoScroll lets the list scroll on a
        /// smaller screen.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.mnYardim = new System.Windows.Forms.MenuItem();
            this.mnKapat = new System.Windows.Forms.MenuItem();
            this.btnAraclarArasiTransfer = new System.Windows.Forms.Button();
            this.btnMusteriIcinTalep = new System.Windows.Forms.Button();
            this.btnStokListesi = new System.Windows.Forms.Button();
            this.btnMerkezeSiparisAc = new System.Windows.Forms.Button();
            this.btnKargoyuAl = new System.Windows.Forms.Button();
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
            // btnAraclarArasiTransfer
            // 
            this.btnAraclarArasiTransfer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAraclarArasiTransfer.BackColor = System.Drawing.SystemColors.Info;
            this.btnAraclarArasiTransfer.ForeColor = System.Drawing.SystemColors.MenuText;
            this.btnAraclarArasiTransfer.Location = new System.Drawing.Point(3, 3);
            this.btnAraclarArasiTransfer.Name = "btnAraclarArasiTransfer";
            this.btnAraclarArasiTransfer.Size = new System.Drawing.Size(234, 47);
            this.btnAraclarArasiTransfer.TabIndex = 0;
            this.btnAraclarArasiTransfer.Text = "ARAÇLAR ARASI TRANSFER\r\n";
            this.btnAraclarArasiTransfer.Click += new System.EventHandler(this.btnAraclarArasiTransfer_Click);
            // 
            // btnMusteriIcinTalep
            // 
            this.btnMusteriIcinTalep.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMusteriIcinTalep.BackColor = System.Drawing.SystemColors.Info;
            this.btnMusteriIcinTalep.ForeColor = System.Drawing.SystemColors.MenuText;
            this.btnMusteriIcinTalep.Location = new System.Drawing.Point(3, 56);
            this.btnMusteriIcinTalep.Name = "btnMusteriIcinTalep";
            this.btnMusteriIcinTalep.Size = new System.Drawing.Size(234, 47);
            this.btnMusteriIcinTalep.TabIndex = 1;
            this.btnMusteriIcinTalep.Text = "MÜŞTERİ İÇİN TALEP";
            this.btnMusteriIcinTalep.Click += new System.EventHandler(this.btnMusteriIcinTalep_Click);
            // 
            // btnStokListesi
            // 
            this.btnStokListesi.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStokListesi.BackColor = System.Drawing.SystemColors.Info;
            this.btnStokListesi.ForeColor = System.Drawing.SystemColors.MenuText;
            this.btnStokListesi.Location = new System.Drawing.Point(3, 109);
            this.btnStokListesi.Name = "btnStokListesi";
            this.btnStokListesi.Size = new System.Drawing.Size(234, 47);
            this.btnStokListesi.TabIndex = 2;
            this.btnStokListesi.Text = "STOK LİSTESİ";
            this.btnStokListesi.Click += new System.EventHandler(this.btnStokListesi_Click);

            // 
            // btnMerkezeSiparisAc
            // 
            this.btnMerkezeSiparisAc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMerkezeSiparisAc.BackColor = System.Drawing.SystemColors.Info;
            this.btnMerkezeSiparisAc.ForeColor = System.Drawing.SystemColors.MenuText;
            this.btnMerkezeSiparisAc.Location = new System.Drawing.Point(3, 162);
            this.btnMerkezeSiparisAc.Name = "btnMerkezeSiparisAc";
            this.btnMerkezeSiparisAc.Size = new System.Drawing.Size(234, 47);
            this.btnMerkezeSiparisAc.TabIndex = 3;
            this.btnMerkezeSiparisAc.Text = "MERKEZE SİPARİŞ AÇ";
            this.btnMerkezeSiparisAc.Click += new System.EventHandler(this.btnMerkezeSiparisAc_Click);

            this.btnKargoyuAl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnKargoyuAl.BackColor = System.Drawing.SystemColors.Info;
            this.btnKargoyuAl.ForeColor = System.Drawing.SystemColors.MenuText;
            this.btnKargoyuAl.Location = new System.Drawing.Point(3, 215);
            this.btnKargoyuAl.Name = "btnKargoyuAl";
            this.btnKargoyuAl.Size = new System.Drawing.Size(234, 47);
            this.btnKargoyuAl.TabIndex = 3;
            this.btnKargoyuAl.Text = "KARGOYU AL";
            this.btnKargoyuAl.Click += new System.EventHandler(this.btnKargoyuAl_Click);
            // 
            // frmSevkiyatlar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Aqua;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.ControlBox = false;
            this.Controls.Add(this.btnStokListesi);
            this.Controls.Add(this.btnKargoyuAl);
            this.Controls.Add(this.btnMerkezeSiparisAc);
            this.Controls.Add(this.btnMusteriIcinTalep);
            this.Controls.Add(this.btnAraclarArasiTransfer);
            this.Menu = this.mainMenu1;
            this.Name = "frmSevkiyatlar";
            this.Text = "ROMSİS / SEVKİYATLAR";
            this.ResumeLayout(false);
        }

        private void mnYardim_Click(object sender, EventArgs e)
        {
            frmYardim frm = new frmYardim(15);
            frm.ShowDialog();
        }

        private void mnKapat_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnAraclarArasiTransfer_Click(object sender, EventArgs e)
        {
            // When AslaIzinVerme returns true the transfer form is never opened; otherwise
            // CheckWirelessStrength decides between opening it directly and asking first.
            if (Classlar.clsTerminal.AslaIzinVerme())
            {
                frmMessagaBox frow = new frmMessagaBox(frmMessagaBox.gelisTipi.Uyari, "Cihaz internete bağlı değil.\nLütfen çeken bir konuma geçiniz.");
                frow.ShowDialog();
            }
            else
            {
                if (Classlar.clsTerminal.CheckWirelessStrength())
                    new frmAraclarArasiSevkiyat().ShowDialog();
                else
                {
                    frmMessagaBox frow = new frmMessagaBox(frmMessagaBox.gelisTipi.Soru_YES_NO, "Cihaz sinyal durumu çok zayıf.\nDevam etmek istiyor musunuz?");
                    // Only a Yes result opens the form; any other result leaves the user on this
                    // menu.
                    if (frow.ShowDialog() == DialogResult.Yes)
                        new frmAraclarArasiSevkiyat().ShowDialog();
                }
            }
        }

        private void btnStokListesi_Click(object sender, EventArgs e)
        {
            // StokListesiniYazdir signals success with the exact string "OK"; any other returned
            // text is shown as the error message.
            string sonuc = Ortak_Formlar.clsPrint.Ornekle.StokListesiniYazdir();
            if (sonuc != "OK")
                new frmMessagaBox(frmMessagaBox.gelisTipi.Hata, sonuc).ShowDialog();
        }

        private void btnMerkezeSiparisAc_Click(object sender, EventArgs e)
        {
            new frmMerkezeAcilanSiparisler().ShowDialog();
        }

        private void btnMusteriIcinTalep_Click(object sender, EventArgs e)
        {
            new frmMusteriIcinTalepler().ShowDialog();
        }

        /// <summary>
        /// Runs the same connection checks as btnAraclarArasiTransfer_Click and opens the same
        /// dialog.
        /// </summary>
        private void btnKargoyuAl_Click(object sender, EventArgs e)
        {
            if (Classlar.clsTerminal.AslaIzinVerme())
            {
                frmMessagaBox frow = new frmMessagaBox(frmMessagaBox.gelisTipi.Uyari, "Cihaz internete bağlı değil.\nLütfen çeken bir konuma geçiniz.");
                frow.ShowDialog();
            }
            else
            {
                if (Classlar.clsTerminal.CheckWirelessStrength())
                    new frmAraclarArasiSevkiyat().ShowDialog();
                else
                {
                    frmMessagaBox frow = new frmMessagaBox(frmMessagaBox.gelisTipi.Soru_YES_NO, "Cihaz sinyal durumu çok zayıf.\nDevam etmek istiyor musunuz?");
                    if (frow.ShowDialog() == DialogResult.Yes)
                        new frmAraclarArasiSevkiyat().ShowDialog();
                }
            }
        }
    }
}
