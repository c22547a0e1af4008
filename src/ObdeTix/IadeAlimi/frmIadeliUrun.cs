/*
 * Asks for the quantity of one return line and whether it is defective, then builds the finished
 * row. The constructor works out a unit price from the incoming row, fills the controls and runs
 * the amount calculation once. Each later edit of the quantity recalculates the shown amount from
 * that same unit price. TAMAM checks the quantity and replaces _fisS with a new row that keeps the
 * incoming row's identifiers. İPTAL, and the path where no product is found, close the form
 * without touching _fisS, so its UrunID stays 0.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ObdeTix.Classlar;

namespace ObdeTix.IadeAlimi
{
    /// <summary>
    /// Bir iade satırının miktarını ve arızalı olup olmadığını sorar; tutar birim fiyattan
    /// hesaplanır. Sonuç _fisS'tedir; vazgeçilirse _fisS.UrunID 0 kalır.
    /// </summary>
    public class frmIadeliUrun : Form
    {
        /// <summary>
        /// Starts as an empty row, so a caller can read UrunID 0 after a cancel.
        /// </summary>
        public clsIadeS _fisS = new clsIadeS();
        private readonly clsIadeS gelen;
        private readonly double birimFiyat;

        private MainMenu mainMenu1;
        private MenuItem mnTamam;
        private MenuItem mnIptal;
        private Label lblUrun;
        private Label label1;
        private TextBox txtMiktar;
        private CheckBox chkArizali;
        private Label lblToplam;

        /// <summary>
        /// Yeni satırda Toplam birim fiyatı taşır; kayıtlı satırda birim fiyat Toplam / Miktar'dır.
        /// </summary>
        public frmIadeliUrun(clsIadeS satir)
        {
            InitializeComponent();
            gelen = satir;
            // For example, Miktar 3 and Toplam 45 give a unit price of 15. With Miktar 0 the
            // Toplam itself is used as the unit price.
            birimFiyat = satir.Miktar > 0 ? satir.Toplam / satir.Miktar : satir.Toplam;
            lblUrun.Text = satir.Kodu + " - " + satir.Aciklamasi;
            txtMiktar.Text = (satir.Miktar > 0 ? satir.Miktar : 1).ToString();
            chkArizali.Checked = satir.ArizaliMi;
            // Called directly so the amount label is filled before the form is shown; the handler
            // does not use sender or e.
            txtMiktar_TextChanged(null, null);
        }

        private void frmIadeliUrun_Load(object sender, EventArgs e)
        {
            // Load fires after the constructor, so a row with no product closes the form before
            // the user can confirm anything.
            if (gelen.UrunID == 0)
            {
                new frmMessagaBox(frmMessagaBox.gelisTipi.Uyari, "Ürün Bulunamadı.").ShowDialog();
                Close();
            }
        }

        private void txtMiktar_TextChanged(object sender, EventArgs e)
        {
            // Unreadable text converts to 0, so the label shows zero instead of throwing;
            // fractional input is rounded to the nearest whole number first.
            lblToplam.Text = "TUTAR: " + (txtMiktar.Text._ToIntegerR() * birimFiyat).ToString("N");
        }

        private void mnTamam_Click(object sender, EventArgs e)
        {
            // Uses the same conversion as the label, so the stored Toplam matches the amount that
            // was shown.
            int miktar = txtMiktar.Text._ToIntegerR();
            if (miktar <= 0)
            {
                new frmMessagaBox(frmMessagaBox.gelisTipi.Uyari, "Miktar 0'dan büyük olmalıdır.").ShowDialog();
                return;
            }
            // SatirID and KayitliMiktar are copied unchanged; only Miktar, Toplam and ArizaliMi
            // come from the dialog.
            _fisS = new clsIadeS
            {
                SatirID = gelen.SatirID,
                UrunID = gelen.UrunID,
                Kodu = gelen.Kodu,
                Aciklamasi = gelen.Aciklamasi,
                Miktar = miktar,
                KayitliMiktar = gelen.KayitliMiktar,
                Toplam = miktar * birimFiyat,
                ArizaliMi = chkArizali.Checked
            };
            Close();
        }

        private void mnIptal_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            mainMenu1 = new MainMenu();
            mnTamam = new MenuItem();
            mnIptal = new MenuItem();
            lblUrun = new Label();
            label1 = new Label();
            txtMiktar = new TextBox();
            chkArizali = new CheckBox();
            lblToplam = new Label();
            SuspendLayout();

            mainMenu1.MenuItems.Add(mnTamam);
            mainMenu1.MenuItems.Add(mnIptal);

            mnTamam.Text = "TAMAM";
            mnTamam.Click += mnTamam_Click;

            mnIptal.Text = "İPTAL";
            mnIptal.Click += mnIptal_Click;

            lblUrun.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            lblUrun.Location = new Point(3, 3);
            lblUrun.Name = "lblUrun";
            lblUrun.Size = new Size(234, 36);

            label1.Location = new Point(3, 45);
            label1.Name = "label1";
            label1.Size = new Size(80, 20);
            label1.Text = "MİKTAR";

            txtMiktar.Location = new Point(86, 42);
            txtMiktar.Name = "txtMiktar";
            txtMiktar.Size = new Size(151, 21);
            txtMiktar.TabIndex = 0;
            txtMiktar.TextChanged += txtMiktar_TextChanged;

            chkArizali.Location = new Point(3, 70);
            chkArizali.Name = "chkArizali";
            chkArizali.Size = new Size(234, 20);
            chkArizali.Text = "ARIZALI";

            lblToplam.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            lblToplam.Location = new Point(3, 96);
            lblToplam.Name = "lblToplam";
            lblToplam.Size = new Size(234, 20);

            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = Color.PeachPuff;
            ClientSize = new Size(240, 268);
            ControlBox = false;
            Controls.Add(lblToplam);
            Controls.Add(chkArizali);
            Controls.Add(txtMiktar);
            Controls.Add(label1);
            Controls.Add(lblUrun);
            Menu = mainMenu1;
            Name = "frmIadeliUrun";
            Text = "BRINOLOR / İADE ÜRÜN";
            Load += frmIadeliUrun_Load;
            ResumeLayout(false);
        }
    }
}
