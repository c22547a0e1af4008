/*
 * Base form for lists of per-vehicle records. A subclass supplies only a title, button text,
 * query, column layout, editor factory and help screen number. Listele runs on Load and again
 * after every editor closes: it queries the local database with the user's plate and binds the
 * result through clsTools.GridBagla using the header, width and format arrays. Editors open
 * modally, so the list refreshes only once they have closed.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ObdeTix.Classlar;

namespace ObdeTix.Ortak_Formlar
{
    /// <summary>
    /// Aracın kayıtlarının listesi, en yenisi üstte: EKLE yeni kaydı, çift tıklama seçilen kaydı
    /// düzenleyicide açar ve liste yenilenir. Sorgunun 0. sütunu kaydın ID'sidir.
    /// </summary>
    public class frmKayitListesi : Form
    {
        protected MainMenu mainMenu1;
        protected MenuItem mnYardim;
        protected MenuItem mnKapat;
        protected DataGrid dataGrid1;
        protected Button btnEkle;

        private readonly string sorgu;
        private readonly string[] basliklar;
        private readonly int[] genislikler;
        private readonly string[] bicimler;
        /// <summary>
        /// Receives the record ID read from column 0, or 0 for a new record, and returns the form
        /// to show.
        /// </summary>
        private readonly Func<int, Form> duzenleyici;
        /// <summary>
        /// Screen number that is passed on to frmYardim.
        /// </summary>
        private readonly int yardim;

        /// <summary>sorgu @PLAKA_ID ile aracın kayıtlarını seçer; duzenleyici 0 ile yeni kaydı açar.</summary>
        protected frmKayitListesi(string baslik, string ekle, string sorgu, string[] basliklar, int[] genislikler, string[] bicimler, Func<int, Form> duzenleyici, int yardim)
        {
            InitializeComponent();
            Text = baslik;
            btnEkle.Text = ekle;
            this.sorgu = sorgu;
            this.basliklar = basliklar;
            this.genislikler = genislikler;
            this.bicimler = bicimler;
            this.duzenleyici = duzenleyici;
            this.yardim = yardim;
        }

        private void Listele()
        {
            DataTable data = MyDBJop.Ornekle.CeExecuteReader(clsTools.MyConnect, sorgu, CommandType.Text,
                new KomutArgumanlari_ { Parametre = clsUser.Plaka, ParametreAdi = "@PLAKA_ID" });
            // The header, width and format arrays line up by index with the query columns; the
            // subclasses give the ID column a width of -1.
            clsTools.GridBagla(dataGrid1, data, basliklar, genislikler, bicimler);
        }

        private void btnEkle_Click(object sender, EventArgs e)
        {
            duzenleyici(0).ShowDialog();
            Listele();
        }

        private void dataGrid1_DoubleClick(object sender, EventArgs e)
        {
            // Ignores a double-click on an empty grid, where there is no current row to read.
            if (dataGrid1.DataSource != null && BindingContext[dataGrid1.DataSource].Count > 0)
            {
                // Reads column 0 of the current row, which the query contract makes the record ID.
                duzenleyici(dataGrid1[dataGrid1.CurrentCell.RowNumber, 0]._ToIntegerR()).ShowDialog();
                Listele();
            }
        }

        private void mnYardim_Click(object sender, EventArgs e)
        {
            new frmYardim(yardim).ShowDialog();
        }

        private void mnKapat_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmKayitListesi_Load(object sender, EventArgs e)
        {
            Listele();
        }

        private void InitializeComponent()
        {
            mainMenu1 = new MainMenu();
            mnYardim = new MenuItem();
            mnKapat = new MenuItem();
            dataGrid1 = new DataGrid();
            btnEkle = new Button();
            SuspendLayout();

            mainMenu1.MenuItems.Add(mnYardim);
            mainMenu1.MenuItems.Add(mnKapat);

            mnYardim.Text = "YARDIM";
            mnYardim.Click += mnYardim_Click;

            mnKapat.Text = "KAPAT";
            mnKapat.Click += mnKapat_Click;

            dataGrid1.BackgroundColor = Color.FromArgb(192, 255, 192);
            dataGrid1.Location = new Point(3, 3);
            dataGrid1.Name = "dataGrid1";
            dataGrid1.Size = new Size(234, 223);
            dataGrid1.DoubleClick += dataGrid1_DoubleClick;

            btnEkle.BackColor = SystemColors.ActiveCaption;
            btnEkle.ForeColor = SystemColors.ActiveCaptionText;
            btnEkle.Location = new Point(3, 232);
            btnEkle.Name = "btnEkle";
            btnEkle.Size = new Size(234, 33);
            btnEkle.Click += btnEkle_Click;

            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(240, 268);
            ControlBox = false;
            Controls.Add(btnEkle);
            Controls.Add(dataGrid1);
            Menu = mainMenu1;
            Name = "frmKayitListesi";
            Load += frmKayitListesi_Load;
            ResumeLayout(false);
        }
    }
}
