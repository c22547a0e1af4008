/*
 * Adds a new request record to TALEP or edits the text of an existing one. An ID of 0 means a new
 * record; any other ID makes the Load handler fill the customer and request text from TALEP. A
 * customer is chosen either through the frmCariler dialog or by scanning a barcode, whose message
 * is converted to an ID and looked up with CarilerWithID. Both paths set txtCari.Tag to the
 * customer ID, txtCari.Text to the title and cariKodu to the code. Saving requires a non-zero Tag
 * and then inserts or updates, and both paths write AKTARILDI as 0.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ObdeTix.Classlar;
using HSM.Embedded.Decoding.DecodeAssembly;
using ObdeTix.Ortak_Formlar;

namespace ObdeTix.TalepEkle
{
    /// <summary>
    /// Talep Ekleme ve Düzenleme Form
    /// </summary>
    public class frmTalepEkle : System.Windows.Forms.Form
    {
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem mnYardım;
        private System.Windows.Forms.MenuItem mnKapat;
        private System.Windows.Forms.PictureBox btnCariFiltre;
        private System.Windows.Forms.TextBox txtCari;
        private System.Windows.Forms.TextBox txtTalep;
        private System.Windows.Forms.Button btnKaydet;
        private Microsoft.WindowsCE.Forms.InputPanel inputPanel1;
        private HSM.Embedded.Decoding.DecodeComponent decodeComponent1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 0 selects insert mode; any other value is the TALEP ID being edited.
        /// </summary>
        int gelenID = 0;
        /// <summary>
        /// Only the filter dialog and a scan set this, and only the insert uses it, so in edit mode
        /// it stays empty.
        /// </summary>
        string cariKodu = string.Empty;

        public frmTalepEkle(int ID)
        {
            InitializeComponent();
            string talepAyarlayiciHATA = string.Empty;
            // If the scanner cannot be set up, the error is shown but the form still opens, and
            // the customer can then only be picked through the dialog.
            if (clsTerminal.barkodAyarlayici(decodeComponent1, out talepAyarlayiciHATA) == false) new frmMessagaBox(frmMessagaBox.gelisTipi.Hata, talepAyarlayiciHATA).ShowDialog();
            gelenID = ID;
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTalepEkle));
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.mnYardım = new System.Windows.Forms.MenuItem();
            this.mnKapat = new System.Windows.Forms.MenuItem();
            this.txtCari = new System.Windows.Forms.TextBox();
            this.btnCariFiltre = new System.Windows.Forms.PictureBox();
            this.txtTalep = new System.Windows.Forms.TextBox();
            this.btnKaydet = new System.Windows.Forms.Button();
            this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel(this.components);
            this.decodeComponent1 = new HSM.Embedded.Decoding.DecodeComponent(this.components);
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.mnYardım);
            this.mainMenu1.MenuItems.Add(this.mnKapat);
            // 
            // mnYardım
            // 
            this.mnYardım.Text = "YARDIM";
            this.mnYardım.Click += new System.EventHandler(this.mnYardım_Click);
            // 
            // mnKapat
            // 
            this.mnKapat.Text = "KAPAT";
            this.mnKapat.Click += new System.EventHandler(this.mnKapat_Click);
            // 
            // txtCari
            // 
            this.txtCari.BackColor = System.Drawing.Color.Aqua;
            this.txtCari.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.txtCari.Location = new System.Drawing.Point(33, 5);
            this.txtCari.Name = "txtCari";
            this.txtCari.Size = new System.Drawing.Size(204, 21);
            this.txtCari.TabIndex = 1;
            this.txtCari.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCari_KeyPress);
            // 
            // btnCariFiltre
            // 
            this.btnCariFiltre.Image = ((System.Drawing.Image)(resources.GetObject("btnCariFiltre.Image")));
            this.btnCariFiltre.Location = new System.Drawing.Point(3, 3);
            this.btnCariFiltre.Name = "btnCariFiltre";
            this.btnCariFiltre.Size = new System.Drawing.Size(24, 24);
            this.btnCariFiltre.Click += new System.EventHandler(this.btnCariFiltre_Click);
            // 
            // txtTalep
            // 
            this.txtTalep.BackColor = System.Drawing.SystemColors.Info;
            this.txtTalep.ForeColor = System.Drawing.SystemColors.MenuText;
            this.txtTalep.Location = new System.Drawing.Point(3, 32);
            this.txtTalep.Multiline = true;
            this.txtTalep.Name = "txtTalep";
            this.txtTalep.Size = new System.Drawing.Size(234, 198);
            this.txtTalep.TabIndex = 1;
            this.txtTalep.GotFocus += new System.EventHandler(this.txtTalep_GotFocus);
            // 
            // btnKaydet
            // 
            this.btnKaydet.BackColor = System.Drawing.SystemColors.MenuText;
            this.btnKaydet.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnKaydet.Location = new System.Drawing.Point(3, 236);
            this.btnKaydet.Name = "btnKaydet";
            this.btnKaydet.Size = new System.Drawing.Size(234, 29);
            this.btnKaydet.TabIndex = 2;
            this.btnKaydet.Text = "KAYDET";
            this.btnKaydet.Click += new System.EventHandler(this.btnKaydet_Click);
            // 
            // decodeComponent1
            // 
            this.decodeComponent1.DecodeEvent += new HSM.Embedded.Decoding.DecodeComponent.DecodeEventHandler(this.decodeComponent1_DecodeEvent);
            // 
            // frmTalepEkle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.ControlBox = false;
            this.Controls.Add(this.btnKaydet);
            this.Controls.Add(this.btnCariFiltre);
            this.Controls.Add(this.txtTalep);
            this.Controls.Add(this.txtCari);
            this.Menu = this.mainMenu1;
            this.Name = "frmTalepEkle";
            this.Text = "TALEP EKLEME";
            this.Load += new System.EventHandler(this.frmTalepEkle_Load);
            this.ResumeLayout(false);
        }

        #region Metotlar

        void mnYardım_Click(object sender, EventArgs e)
        {
            new frmYardim(9).ShowDialog();
        }
        
        /// <summary>
        /// Cari Seçimi Filtresi
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnCariFiltre_Click(object sender, EventArgs e)
        {
            Ortak_Formlar.frmCariler _Cari = new Ortak_Formlar.frmCariler();
            _Cari.ShowDialog();
            // A CariID of 0 means the dialog closed without a choice, so any earlier selection is
            // kept.
            if (_Cari.CariID != 0)
            {
                txtCari.Tag = _Cari.CariID;
                txtCari.Text = _Cari.CariUnvan;
                cariKodu = _Cari.CariKodu;
            }
        }

        /// <summary>
        /// Talep Detayına İşlem Yapılıyorsa
        /// Klavye Enable İşlemi Yapılır.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void txtTalep_GotFocus(object sender, EventArgs e)
        {
            // The soft keyboard is turned on only for the multi-line request text; txtCari takes
            // no typing.
            inputPanel1.Enabled = true;
        }

        void txtCari_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every key press is swallowed, so the customer field changes only through the filter
            // dialog or a scan.
            e.Handled = true;
        }

        /// <summary>
        /// Kayıt Butonu Event Handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnKaydet_Click(object sender, EventArgs e)
        {
            // The Tag holds the selected customer ID; 0 means no customer has been chosen by the
            // dialog, a scan or the Load handler.
            if (clsExtension._ToIntegerR(txtCari.Tag) == 0)
            {
                new frmMessagaBox(frmMessagaBox.gelisTipi.Uyari, "Cari Seçimi Yapmalısınız.").ShowDialog();
                return;
            }
            if (gelenID == 0)
            {
                // TARIH is today's date from _ToDateTimeOnly(DateTime.Now). PLAKA_ID and BOLGE
                // come from the current user. Parameters are matched by name, so their order here
                // does not need to follow the column list.
                MyDBJop.Ornekle.CeExecuteNonQuery(clsTools.MyConnect, "INSERT INTO TALEP (TARIH, CARI_ID, KODU, CARI, TALEP, PLAKA_ID, AKTARILDI, BOLGE) VALUES (@TARIH, @CARI_ID, @KODU, @CARI, @TALEP, @PLAKA_ID, 0, @BOLGE)", CommandType.Text, new KomutArgumanlari_ { Parametre = clsExtension._ToDateTimeOnly(DateTime.Now), ParametreAdi = "@TARIH" }, new KomutArgumanlari_ { Parametre = clsExtension._ToIntegerR(txtCari.Tag), ParametreAdi = "@CARI_ID" }, new KomutArgumanlari_ { Parametre = cariKodu, ParametreAdi = "@KODU" }, new KomutArgumanlari_ { Parametre = txtCari.Text, ParametreAdi = "@CARI" }, new KomutArgumanlari_ { Parametre = txtTalep.Text, ParametreAdi = "@TALEP" }, new KomutArgumanlari_ { Parametre = clsUser.Aciklama, ParametreAdi = "@BOLGE" }, new KomutArgumanlari_ { Parametre = clsUser.Plaka, ParametreAdi = "@PLAKA_ID" });
            }
            else
            {
                // Only the request text changes; a customer picked while editing is not written
                // back.
                MyDBJop.Ornekle.CeExecuteNonQuery(clsTools.MyConnect, "UPDATE TALEP SET TALEP = @TALEP, AKTARILDI = 0 WHERE ID = @ID", CommandType.Text, new KomutArgumanlari_ { Parametre = txtTalep.Text, ParametreAdi = "@TALEP" }, new KomutArgumanlari_ { Parametre = gelenID, ParametreAdi = "@ID" });
            }
            this.Close();
        }

        private void frmTalepEkle_Load(object sender, EventArgs e)
        {
            if (this.gelenID != 0)
            {
                // The loop fills the fields from the matching row; if no row matches, the fields
                // stay empty and saving is refused by the Tag check.
                foreach (DataRow rw in MyDBJop.Ornekle.CeExecuteReader(clsTools.MyConnect, "SELECT CARI_ID, CARI, TALEP FROM TALEP WHERE ID = @ID", CommandType.Text, new KomutArgumanlari_ { Parametre = gelenID, ParametreAdi = "@ID" }).Rows)
                {
                    txtCari.Tag = clsExtension._ToIntegerR(rw[0]);
                    txtCari.Text = clsExtension._ToString(rw[1]);
                    txtTalep.Text = clsExtension._ToString(rw[2]);
                }
            }
        }

        private void mnKapat_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        /// <summary>
        /// Decoding Event Handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void decodeComponent1_DecodeEvent(object sender, DecodeEventArgs e)
        {
            try
            {
                // On a successful read, the scanned message is treated as a customer ID and looked
                // up.
                if (e.ResultCode == ResultCodes.resultSUCCESS) CariGetir(e.Message);
                else if (e.DecodeException != null)
                {
                    switch (e.DecodeException.ResultCode)
                    {
                        case (ResultCodes.resultDECODE_ERROR):
                            // A plain decode error is ignored with no message, so the user can
                            // simply scan again.
                            return;
                        case (ResultCodes.resultABORTED):
                            new frmMessagaBox(frmMessagaBox.gelisTipi.Hata, "Scan Timeout Exceeded").ShowDialog();
                            break;
                        default:
                            new frmMessagaBox(frmMessagaBox.gelisTipi.Hata, e.DecodeException.Message).ShowDialog();
                            break;
                    }
                }
                else new frmMessagaBox(frmMessagaBox.gelisTipi.Hata, e.Exception.Message).ShowDialog();
            }
            catch (Exception ex)
            {
                // This also catches errors thrown by CariGetir, such as a scanned ID that matches
                // no customer.
                MessageBox.Show(ex.Message, "OKUTMA HATASI");
            }
        }

        private void CariGetir(string kod)
        {
            // Columns are read by position: 0 is the ID, 1 the code and 2 the title. Rows[0]
            // throws if the lookup returns no rows, and the decode handler's catch reports that
            // error.
            DataTable result = clsGenelVeriler.Ornekle.CarilerWithID(clsExtension._ToIntegerR(kod));
            txtCari.Tag = clsExtension._ToIntegerR(result.Rows[0][0]);
            txtCari.Text = clsExtension._ToString(result.Rows[0][2]);
            cariKodu = clsExtension._ToString(result.Rows[0][1]);
        }
    }
}
