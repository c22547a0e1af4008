using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ObdeTix.Classlar;
using ObdeTix.Ortak_Formlar;

namespace ObdeTix.IadeAlimi
{
    /// <summary>
    /// Aracın iade fişleri, en yenisi üstte. Ekleme ve düzenleme frmIadeEkle ile yapılır.
    /// </summary>
    public class frmIadeAlimListesi : Form
    {
        private MainMenu mainMenu1;
        private MenuItem mnYardim;
        private MenuItem mnKapat;
        private DataGrid dataGrid1;
        private Button btnEkle;

        public frmIadeAlimListesi()
        {
            InitializeComponent();
        }

        private void Listele()
        {
            // Sütun 0 (ID) gizlidir; düzenleme kaydı bu sütundan okur.
            DataTable data = MyDBJop.Ornekle.CeExecuteReader(clsTools.MyConnect, "SELECT ID, CASE AKTARILDI WHEN 0 THEN 'H' ELSE 'E' END A, TARIH, UNVAN FROM IADE_B WHERE PLAKA_ID = @PLAKA_ID ORDER BY TARIH DESC, ID DESC", CommandType.Text,
                new KomutArgumanlari_ { Parametre = clsUser.Plaka, ParametreAdi = "@PLAKA_ID" });
            clsTools.GridBagla(dataGrid1, data, new[] { "", "#", "TARİH", "ÜNVAN" }, new[] { -1, 13, 61, 160 }, new[] { "", "", "dd/MM/yyyy", "" });
        }

        private void btnEkle_Click(object sender, EventArgs e)
        {
            new frmIadeEkle(0).ShowDialog();
            Listele();
        }

        private void dataGrid1_DoubleClick(object sender, EventArgs e)
        {
            if (dataGrid1.DataSource != null && BindingContext[dataGrid1.DataSource].Count > 0)
            {
                new frmIadeEkle(dataGrid1[dataGrid1.CurrentCell.RowNumber, 0]._ToIntegerR()).ShowDialog();
                Listele();
            }
        }

        private void mnYardim_Click(object sender, EventArgs e)
        {
            new frmYardim(13).ShowDialog();
        }

        private void mnKapat_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmIadeAlimListesi_Load(object sender, EventArgs e)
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
            btnEkle.Text = "İADE EKLE";
            btnEkle.Click += btnEkle_Click;

            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(240, 268);
            ControlBox = false;
            Controls.Add(btnEkle);
            Controls.Add(dataGrid1);
            Menu = mainMenu1;
            Name = "frmIadeAlimListesi";
            Text = "BRINOLOR / İADELER";
            Load += frmIadeAlimListesi_Load;
            ResumeLayout(false);
        }
    }
}
