/*
 * A Windows CE dialog for choosing one of four payment types and entering an amount, optionally
 * prefilled from an existing clsOdemeler. KAYDET sets Secilen to 1, puts a new clsOdemeler in
 * gonderilen with the type code 1 to 4, the checked button's text and the parsed amount, then
 * closes. KAPAT sets Secilen to 0 and closes without touching gonderilen, so the caller reads both
 * properties after the form closes.
 */
namespace ObdeTix.SatisIslemi
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Microsoft.WindowsCE.Forms;

    public class frmOdemeEkle : System.Windows.Forms.Form
    {
        private System.Windows.Forms.MainMenu mainMenu1;

        private int secilen;
        private Label label1;
        private TextBox txtTutar;
        private RadioButton rd4CekSenet;
        private RadioButton rd3BankaHavalesi;
        private RadioButton rd2KrediKarti;
        private RadioButton rd1Nakit;

        /// <summary>
        /// Stays null until KAYDET is pressed, and each save replaces it with a new object.
        /// </summary>
        private clsOdemeler gonderilen_;
        private MenuItem mnKaydet;
        private MenuItem mnKapat;


        public frmOdemeEkle(clsOdemeler _gelen)
        {
            
            InitializeComponent();
            if (_gelen != null)
            {
                // A Type outside 1 to 4 leaves every button unchecked.
                if (_gelen.Type == 1)
                    rd1Nakit.Checked = true;
                else if (_gelen.Type == 2)
                    rd2KrediKarti.Checked = true;
                else if (_gelen.Type == 3)
                    rd3BankaHavalesi.Checked = true;
                else if (_gelen.Type == 4)
                    rd4CekSenet.Checked = true;

                // "N" adds the culture's group separator and two decimals; for example, 1234.5
                // becomes 1,234.50 under en-US.
                txtTutar.Text = _gelen.Tutar.ToString("N");
            }
            else
            {
                rd1Nakit.Checked = true;
            }

            txtTutar.Focus();
        }

        public int Secilen
        {
            get { return secilen; }
            set { secilen = value; }
        }

        public clsOdemeler gonderilen
        {
            get { return gonderilen_; }
            set { gonderilen_ = value; }
        }

        private void mnKapat_Click(object sender, System.EventArgs e)
        {
            this.Secilen = 0;
            this.Close();
        }

        private void mnKaydet_Click(object sender, System.EventArgs e)
        {
            this.Secilen = 1;

            this.gonderilen = new clsOdemeler();
            // The checks run in button order, so if no button is checked the type falls through to
            // 4.
            this.gonderilen.Type = rd1Nakit.Checked ? 1 : (rd2KrediKarti.Checked ? 2 : (rd3BankaHavalesi.Checked ? 3 : 4));
            this.gonderilen.Name = rd1Nakit.Checked ? rd1Nakit.Text : (rd2KrediKarti.Checked ? rd2KrediKarti.Text : (rd3BankaHavalesi.Checked ? rd3BankaHavalesi.Text : rd4CekSenet.Text));
            this.gonderilen.Tutar = ObdeTix.Classlar.clsExtension._ToFloatR(txtTutar.Text);
            this.Close();
        }

        private void txtTutar_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Convert.ToChar throws unless the culture's decimal separator is exactly one
            // character.
            char ayrac = System.Convert.ToChar(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            // Backspace and other control keys pass through. Only digits and the decimal separator
            // are accepted as printable input.
            if (ObdeTix.Classlar.clsExtension._ToIntegerR(e.KeyChar) == (int)Keys.Back)
                e.Handled = false;
            else if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != ayrac)
                e.Handled = true;
        }

        /// <summary>
        /// All four radio buttons share this handler. Selecting the amount text lets the next
        /// keystrokes replace it.
        /// </summary>
        private void rd1Nakit_CheckedChanged(object sender, EventArgs e)
        {
            this.txtTutar.Focus();
            txtTutar.SelectAll();
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.mnKaydet = new System.Windows.Forms.MenuItem();
            this.mnKapat = new System.Windows.Forms.MenuItem();
            this.rd1Nakit = new System.Windows.Forms.RadioButton();
            this.rd2KrediKarti = new System.Windows.Forms.RadioButton();
            this.rd3BankaHavalesi = new System.Windows.Forms.RadioButton();
            this.rd4CekSenet = new System.Windows.Forms.RadioButton();
            this.txtTutar = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.mnKaydet);
            this.mainMenu1.MenuItems.Add(this.mnKapat);
            this.mnKaydet.Text = "KAYDET";
            this.mnKaydet.Click += new System.EventHandler(this.mnKaydet_Click);
            this.mnKapat.Text = "KAPAT";
            this.mnKapat.Click += new System.EventHandler(this.mnKapat_Click);
            // 
            // rd1Nakit
            // 
            this.rd1Nakit.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.rd1Nakit.ForeColor = System.Drawing.SystemColors.ActiveBorder;
            this.rd1Nakit.Location = new System.Drawing.Point(57, 28);
            this.rd1Nakit.Name = "rd1Nakit";
            this.rd1Nakit.Size = new System.Drawing.Size(127, 20);
            this.rd1Nakit.TabIndex = 0;
            this.rd1Nakit.Text = "NAKİT TAHSİLAT";
            this.rd1Nakit.CheckedChanged += new System.EventHandler(this.rd1Nakit_CheckedChanged);
            // 
            // rd2KrediKarti
            // 
            this.rd2KrediKarti.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.rd2KrediKarti.ForeColor = System.Drawing.SystemColors.ActiveBorder;
            this.rd2KrediKarti.Location = new System.Drawing.Point(57, 54);
            this.rd2KrediKarti.Name = "rd2KrediKarti";
            this.rd2KrediKarti.Size = new System.Drawing.Size(127, 20);
            this.rd2KrediKarti.TabIndex = 0;
            this.rd2KrediKarti.Text = "KREDİ KARTI";
            this.rd2KrediKarti.CheckedChanged += new System.EventHandler(this.rd1Nakit_CheckedChanged);
            // 
            // rd3BankaHavalesi
            // 
            this.rd3BankaHavalesi.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.rd3BankaHavalesi.ForeColor = System.Drawing.SystemColors.ActiveBorder;
            this.rd3BankaHavalesi.Location = new System.Drawing.Point(57, 80);
            this.rd3BankaHavalesi.Name = "rd3BankaHavalesi";
            this.rd3BankaHavalesi.Size = new System.Drawing.Size(127, 20);
            this.rd3BankaHavalesi.TabIndex = 0;
            this.rd3BankaHavalesi.Text = "BANKA HAVALESİ";
            this.rd3BankaHavalesi.CheckedChanged += new System.EventHandler(this.rd1Nakit_CheckedChanged);
            // 
            // rd4CekSenet
            // 
            this.rd4CekSenet.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.rd4CekSenet.ForeColor = System.Drawing.SystemColors.ActiveBorder;
            this.rd4CekSenet.Location = new System.Drawing.Point(57, 106);
            this.rd4CekSenet.Name = "rd4CekSenet";
            this.rd4CekSenet.Size = new System.Drawing.Size(127, 20);
            this.rd4CekSenet.TabIndex = 0;
            this.rd4CekSenet.Text = "ÇEK - SENET";
            this.rd4CekSenet.CheckedChanged += new System.EventHandler(this.rd1Nakit_CheckedChanged);
            // 
            // txtTutar
            // 
            this.txtTutar.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtTutar.BackColor = System.Drawing.Color.LightCyan;
            this.txtTutar.Location = new System.Drawing.Point(106, 141);
            this.txtTutar.Name = "txtTutar";
            this.txtTutar.Size = new System.Drawing.Size(100, 21);
            this.txtTutar.TabIndex = 1;
            this.txtTutar.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTutar_KeyPress);
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label1.ForeColor = System.Drawing.SystemColors.ActiveBorder;
            this.label1.Location = new System.Drawing.Point(35, 141);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 20);
            this.label1.Text = "TUTAR";
            // 
            // frmOdemeEkle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.SeaShell;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtTutar);
            this.Controls.Add(this.rd4CekSenet);
            this.Controls.Add(this.rd3BankaHavalesi);
            this.Controls.Add(this.rd2KrediKarti);
            this.Controls.Add(this.rd1Nakit);
            this.Menu = this.mainMenu1;
            this.Name = "frmOdemeEkle";
            this.Text = "BRINOLOR / ÖDEME EKLE";
            this.ResumeLayout(false);
        }
        #endregion

    }


}
