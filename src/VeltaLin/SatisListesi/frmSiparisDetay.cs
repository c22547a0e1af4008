/*
 * A read-only view filled entirely in the constructor. It loads one receipt by id through
 * clsSatisIslemi.Ornekle.FisGetir, then sets the date and title label, binds projections of the
 * item and payment lists to the two grids, and prints the net and paid totals.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ObdeTix.Classlar;
using ObdeTix.SatisIslemi;

namespace VeltaLin.SatisListesi
{
    /// <summary>
    /// Bir satış fişinin başlığını, satırlarını ve ödemelerini gösterir.
    /// </summary>
    public class frmSiparisDetay : Form
    {
        private MainMenu mainMenu1;
        private MenuItem mnKapat;
        private Label lblBaslik;
        private DataGrid dgUrunler;
        private DataGrid dgOdemeler;
        private Label lblToplam;

        public frmSiparisDetay(int id)
        {
            InitializeComponent();
            clsFisBaslik fis = clsSatisIslemi.Ornekle.FisGetir(id);
            lblBaslik.Text = fis.Tarih.ToString("dd/MM/yyyy") + " " + fis.Unvan;
            // The anonymous projections decide which fields of each item and payment appear and in
            // what column order.
            dgUrunler.DataSource = fis.Urunler.Select(x => new { x.Aciklamasi, x.Miktar, x.BirimF, x.Toplam }).ToList().ToDataTable();
            dgOdemeler.DataSource = fis.Odemeler.Select(x => new { x.Name, x.Tutar }).ToList().ToDataTable();
            // The N format follows the current culture with its default decimal digits. For
            // example, 1234.5 shows as 1.234,50 under a Turkish culture.
            lblToplam.Text = string.Format("NET: {0:N}  ÖDEME: {1:N}", fis.Net, fis.Odeme);
        }

        private void mnKapat_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            mainMenu1 = new MainMenu();
            mnKapat = new MenuItem();
            lblBaslik = new Label();
            dgUrunler = new DataGrid();
            dgOdemeler = new DataGrid();
            lblToplam = new Label();
            SuspendLayout();

            mainMenu1.MenuItems.Add(mnKapat);

            mnKapat.Text = "KAPAT";
            mnKapat.Click += mnKapat_Click;

            lblBaslik.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            lblBaslik.Location = new Point(3, 3);
            lblBaslik.Name = "lblBaslik";
            lblBaslik.Size = new Size(234, 18);

            dgUrunler.BackgroundColor = Color.FromArgb(192, 255, 192);
            dgUrunler.Location = new Point(3, 24);
            dgUrunler.Name = "dgUrunler";
            dgUrunler.Size = new Size(234, 140);

            dgOdemeler.BackgroundColor = Color.FromArgb(192, 255, 192);
            dgOdemeler.Location = new Point(3, 168);
            dgOdemeler.Name = "dgOdemeler";
            dgOdemeler.Size = new Size(234, 75);

            lblToplam.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            lblToplam.Location = new Point(3, 247);
            lblToplam.Name = "lblToplam";
            lblToplam.Size = new Size(234, 18);

            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(240, 268);
            ControlBox = false;
            Controls.Add(lblToplam);
            Controls.Add(dgOdemeler);
            Controls.Add(dgUrunler);
            Controls.Add(lblBaslik);
            Menu = mainMenu1;
            Name = "frmSiparisDetay";
            Text = "BRINOLOR / SİPARİŞ DETAYI";
            ResumeLayout(false);
        }
    }
}
