/*
 * Lists the non-deleted customer orders and acts on the grid's current row. YENİ opens
 * frmMusteriTalepleriDuzenleme with 0 and then reloads. İNCELE, or a double-click on the grid,
 * opens frmMusteriTalebiIncele with the row's ID. TESLİM ET checks the row, asks for confirmation,
 * sets DURUM to 2 and reloads.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ObdeTix.Classlar;

namespace ObdeTix.Sevkiyatlar
{
    /// <summary>
    /// Müşteri siparişleri (CARIYE_SIPARIS_B). Tip 0 bu aracın başka araca açtığı, tip 1 gün sonunda
    /// bu araca gelen siparişlerdir. Durum: 0 yeni, 1 merkeze gönderildi, 2 teslim edildi,
    /// 3 teslim merkeze bildirildi, 4 teslim açan araca ulaştı.
    /// </summary>
    public class frmMusteriIcinTalepler : Form
    {
        private MainMenu mainMenu1;
        private MenuItem mnKapat;
        private DataGrid dataGrid1;
        private Button btnYeni;
        private Button btnIncele;
        private Button btnTeslim;

        public frmMusteriIcinTalepler()
        {
            InitializeComponent();
        }

        private void Listele()
        {
            // Sütun 0 ID, 1 tip, 2 durum; düğmeler bu sütunları okur.
            DataTable data = MyDBJop.Ornekle.CeExecuteReader(clsTools.MyConnect, "SELECT ID, TYPE_, DURUM, TARIH, UNVAN FROM CARIYE_SIPARIS_B WHERE SIL = 0 ORDER BY ID DESC", CommandType.Text);
            clsTools.GridBagla(dataGrid1, data, new[] { "", "T", "D", "TARİH", "ÜNVAN" }, new[] { -1, 13, 13, 61, 130 }, new[] { "", "", "", "dd/MM/yyyy", "" });
        }

        /// <summary>
        /// Guards against an unbound grid or an empty list before any handler touches
        /// CurrentCell.RowNumber.
        /// </summary>
        private bool SatirVar()
        {
            return dataGrid1.DataSource != null && BindingContext[dataGrid1.DataSource].Count > 0;
        }

        private void btnYeni_Click(object sender, EventArgs e)
        {
            // Opened with 0 and modal. The list is reloaded after the dialog closes, whatever
            // happened inside it.
            new frmMusteriTalepleriDuzenleme(0).ShowDialog();
            Listele();
        }

        private void btnIncele_Click(object sender, EventArgs e)
        {
            // Inspecting does not reload the list afterwards, so changes made in that form show
            // only on the next reload.
            if (SatirVar())
                new frmMusteriTalebiIncele(dataGrid1[dataGrid1.CurrentCell.RowNumber, 0]._ToIntegerR()).ShowDialog();
        }

        private void btnTeslim_Click(object sender, EventArgs e)
        {
            if (!SatirVar())
                return;
            // The row index is taken once, before the confirmation dialog, and that same row is
            // checked and updated.
            int satir = dataGrid1.CurrentCell.RowNumber;
            // Yalnız bu araca gelmiş ve henüz teslim edilmemiş sipariş teslim edilebilir.
            if (dataGrid1[satir, 1]._ToIntegerR() != 1 || dataGrid1[satir, 2]._ToIntegerR() != 0)
            {
                new frmMessagaBox(frmMessagaBox.gelisTipi.Uyari, "Yalnız size gelen ve teslim edilmemiş siparişler teslim edilebilir.").ShowDialog();
                return;
            }
            if (new frmMessagaBox(frmMessagaBox.gelisTipi.Soru_YES_NO, "Sipariş teslim edildi olarak işaretlenecektir.\nOnaylıyor musunuz?").ShowDialog() == DialogResult.Yes)
            {
                // Only DURUM is changed. Listele then re-queries the table, so the grid shows the
                // new status.
                MyDBJop.Ornekle.CeExecuteNonQuery(clsTools.MyConnect, "UPDATE CARIYE_SIPARIS_B SET DURUM = 2 WHERE ID = @ID", CommandType.Text,
                    new KomutArgumanlari_ { Parametre = dataGrid1[satir, 0]._ToIntegerR(), ParametreAdi = "@ID" });
                Listele();
            }
        }

        private void mnKapat_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmMusteriIcinTalepler_Load(object sender, EventArgs e)
        {
            Listele();
        }

        private void InitializeComponent()
        {
            mainMenu1 = new MainMenu();
            mnKapat = new MenuItem();
            dataGrid1 = new DataGrid();
            btnYeni = new Button();
            btnIncele = new Button();
            btnTeslim = new Button();
            SuspendLayout();

            mainMenu1.MenuItems.Add(mnKapat);

            mnKapat.Text = "KAPAT";
            mnKapat.Click += mnKapat_Click;

            dataGrid1.BackgroundColor = Color.FromArgb(192, 255, 192);
            dataGrid1.Location = new Point(3, 3);
            dataGrid1.Name = "dataGrid1";
            dataGrid1.Size = new Size(234, 223);
            dataGrid1.DoubleClick += btnIncele_Click;

            btnYeni.BackColor = SystemColors.ActiveCaption;
            btnYeni.ForeColor = SystemColors.ActiveCaptionText;
            btnYeni.Location = new Point(3, 232);
            btnYeni.Name = "btnYeni";
            btnYeni.Size = new Size(76, 33);
            btnYeni.Text = "YENİ";
            btnYeni.Click += btnYeni_Click;

            btnIncele.BackColor = SystemColors.ActiveCaption;
            btnIncele.ForeColor = SystemColors.ActiveCaptionText;
            btnIncele.Location = new Point(82, 232);
            btnIncele.Name = "btnIncele";
            btnIncele.Size = new Size(76, 33);
            btnIncele.Text = "İNCELE";
            btnIncele.Click += btnIncele_Click;

            btnTeslim.BackColor = Color.Green;
            btnTeslim.ForeColor = Color.WhiteSmoke;
            btnTeslim.Location = new Point(161, 232);
            btnTeslim.Name = "btnTeslim";
            btnTeslim.Size = new Size(76, 33);
            btnTeslim.Text = "TESLİM ET";
            btnTeslim.Click += btnTeslim_Click;

            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(240, 268);
            ControlBox = false;
            Controls.Add(btnTeslim);
            Controls.Add(btnIncele);
            Controls.Add(btnYeni);
            Controls.Add(dataGrid1);
            Menu = mainMenu1;
            Name = "frmMusteriIcinTalepler";
            Text = "ROMSİS / MÜŞTERİ SİPARİŞLERİ";
            Load += frmMusteriIcinTalepler_Load;
            ResumeLayout(false);
        }
    }
}
