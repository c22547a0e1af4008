/*
 * Shows the user's saved quick-search entries of one type and returns the one the user picks. The
 * constructor reads the rows of OZEL that match the type passed in and the current user's plate,
 * and adds a select button and a delete button for each row. Picking a row fills _ID, _Kodu and
 * _Aciklama and closes the form, so the caller reads them after the dialog returns. Closing from
 * the menu or the back button sets them to 0 and empty instead. _nerden keeps the type so that a
 * delete hits the same TYP the list was loaded with.
 */
using System;
using System.Windows.Forms;
using System.Data;
using ObdeTix.Classlar;

namespace ObdeTix.Ortak_Formlar
{
    /// <summary>
    /// Hızlı Arama Formu
    /// </summary>
    public class frmHizliArama : Form
    {
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem mnYardim;
        private System.Windows.Forms.MenuItem mnKapat;
        private System.Windows.Forms.Button btnGeri;
        private System.ComponentModel.IContainer components = null;

        int _nerden = 0;
        public frmHizliArama(int nerden) 
        {
            InitializeComponent();
            // Row slots start at 1 so the first row sits below btnGeri: it lands at y = 11 + 1*21
            // = 32, and btnGeri covers y 3 to 30.
            int yerlestir = 1;
            _nerden = nerden;
            foreach (DataRow rw in MyDBJop.Ornekle.CeExecuteReader(clsTools.MyConnect, "SELECT REF, KODU, UNVAN FROM OZEL WHERE TYP = @TYP AND PLAKA = @PLAKA", CommandType.Text, new KomutArgumanlari_ { Parametre = nerden, ParametreAdi = "@TYP" }, new KomutArgumanlari_ { Parametre = clsExtension._ToString(clsUser.Plaka), ParametreAdi = "@PLAKA" }).Rows)
            {
                // Tag holds REF and Text joins KODU and UNVAN with '|'; btnSec_Click splits the
                // text on that separator to get the two values back.
                Button btnSec = new Button() { Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right), Location = new System.Drawing.Point(3, 11 + (yerlestir * 21)), Size = new System.Drawing.Size(198, 20), Tag = clsExtension._ToIntegerR(rw[0]), Text = string.Format("{0}|{1}", clsExtension._ToString(rw[1]), clsExtension._ToString(rw[2])) };
                btnSec.Click += new EventHandler(btnSec_Click);
                // The post-increment happens only here, after both buttons of the row have taken
                // the same y, so the next row moves down by 21.
                Button btnSil = new Button() { Anchor = (AnchorStyles.Top | AnchorStyles.Right), Location = new System.Drawing.Point(207, 11 + (yerlestir++ * 21)), Size = new System.Drawing.Size(30, 20), Tag = clsExtension._ToIntegerR(rw[0]), Text = "SİL" };
                btnSil.Click += new EventHandler(btnSil_Click);
                this.Controls.Add(btnSec);
                this.Controls.Add(btnSil);
            }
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
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.mnYardim = new System.Windows.Forms.MenuItem();
            this.mnKapat = new System.Windows.Forms.MenuItem();
            this.btnGeri = new System.Windows.Forms.Button();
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
            // btnGeri
            // 
            this.btnGeri.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnGeri.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnGeri.Location = new System.Drawing.Point(3, 3);
            this.btnGeri.Name = "btnGeri";
            this.btnGeri.Size = new System.Drawing.Size(234, 27);
            this.btnGeri.TabIndex = 0;
            this.btnGeri.Text = "GERİ";
            this.btnGeri.Click += new System.EventHandler(this.btnGeri_Click);
            // 
            // frmHizliArama
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.ControlBox = false;
            this.Controls.Add(this.btnGeri);
            this.KeyPreview = true;
            this.Menu = this.mainMenu1;
            this.Name = "frmHizliArama";
            this.Text = "ROMSİS / HIZLI ARAMA";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// These hold the selected row's values for the caller; they stay 0 and null until a row is
        /// chosen or the form is closed.
        /// </summary>
        int id;
        public int _ID { get { return id; } set { id = value; } }

        string kodu;
        public string _Kodu { get { return kodu; } set { kodu = value; } }

        string aciklama;
        public string _Aciklama { get { return aciklama; } set { aciklama = value; } }

        void btnSec_Click(object sender, EventArgs e)
        {
            Button _gelen = sender as Button;
            this._ID = clsExtension._ToIntegerR(_gelen.Tag);
            // Index 0 of the split is KODU and index 1 is UNVAN, in the order the constructor
            // wrote them.
            this._Kodu = _gelen.Text.Split('|')[0];
            this._Aciklama = _gelen.Text.Split('|')[1];
            this.Close();
        }

        void btnSil_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Seçilen Kayıt Hızlı Aramadan Çıkarılacaktır.\nOnaylıyor musunuz?", "Kullanıcı Bilgisi", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                Button btnSil = sender as Button;
                // The delete matches on REF, TYP and PLAKA, so it removes only this user's entry
                // of the type the list was loaded with.
                MyDBJop.Ornekle.CeExecuteNonQuery(clsTools.MyConnect, "DELETE FROM OZEL WHERE REF = @REF AND TYP = @TYP AND PLAKA = @PLAKA", CommandType.Text, new KomutArgumanlari_ { Parametre = clsExtension._ToIntegerR(btnSil.Tag), ParametreAdi = "@REF" }, new KomutArgumanlari_ { Parametre = _nerden, ParametreAdi = "@TYP" }, new KomutArgumanlari_ { Parametre = clsExtension._ToString(clsUser.Plaka), ParametreAdi = "@PLAKA" });
                foreach (Control cntrl in this.Controls)
                {
                    // Both buttons of the row share the REF in their Tag, so both are hidden. They
                    // are hidden rather than removed, and buttons have fixed locations, so the
                    // rows below keep their place and a gap is left.
                    if (clsExtension._ToIntegerR(cntrl.Tag) == clsExtension._ToIntegerR(btnSil.Tag)) cntrl.Visible = false;
                }
            }
        }

        private void mnYardim_Click(object sender, EventArgs e)
        {
            new frmYardim(2).ShowDialog();
        }

        private void mnKapat_Click(object sender, EventArgs e)
        {
            // The reset tells the caller that nothing was chosen.
            this._ID = 0;
            this._Kodu = this._Aciklama = string.Empty;
            this.Close();
        }

        private void btnGeri_Click(object sender, EventArgs e)
        {
            // The back button closes through the same reset as KAPAT.
            mnKapat_Click(null, null);
        }
    }
}
