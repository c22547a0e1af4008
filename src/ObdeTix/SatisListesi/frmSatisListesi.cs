/*
 * Lists the current plate's undeleted sales in a date window and lets the user open, print or
 * soft-delete the selected one. btnAra_Click loads the rows into the grid and builds a column
 * style. The open, print and delete handlers read the ID (cell 0) and transfer flag (cell 1) from
 * the current row. Deleting marks the header row, adds each product's sold quantity back to stock,
 * reverses the account-balance effect and then reloads the list. Loading the form runs the same
 * search, so the grid is filled before the user acts.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ObdeTix.Classlar;
using ObdeTix.Ortak_Formlar;
using ObdeTix.SatisIslemi;
using VeltaLin.SatisListesi;

namespace ObdeTix.SatisListesi
{
    public class frmSatisListesi : Form
    {
        private MainMenu mainMenu1;
        private Button btnAra;
        private MenuItem mnYardim;
        private DataGrid dataGrid1;
        private MenuItem mnKapat;
        private Button btnSil;
        private Button btnYazdir;
        /// <summary>
        /// Designer container, released in Dispose; InitializeComponent adds nothing to it, so it
        /// can stay null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public frmSatisListesi()
        {
            InitializeComponent();
        }

        private void mnYardim_Click(object sender, EventArgs e)
        {
            new frmYardim(6).ShowDialog();
        }

        private void mnKapat_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnAra_Click(object sender, EventArgs e)
        {
            // Column order is a contract: the delete, print and detail handlers read cells by
            // index (0 ID, 1 transfer flag), so reordering this SELECT breaks them.
            var strSQLComm = "SELECT ID, CASE AKTARILDI WHEN 0 THEN 'H' ELSE 'E' END A, " +
                             "TARIH, UNVAN, GENEL_TOPLAM, ODEMELER, CARI_ID " +
                             "FROM SIPARIS_B WHERE PLAKA_ID = @PLAKA_ID AND SIL = 0 AND TARIH BETWEEN @DT1 AND @DT2";
            // The grid is unbound before the query runs, so it does not keep showing the previous
            // result while the new one loads.
            dataGrid1.DataSource = null;
            // @DT1 is one day before clsTools.FirstWeekDay and @DT2 is clsTools.LastWeekDay; a
            // FirstWeekDay of day N gives a lower bound of day N-1. Only rows whose PLAKA_ID
            // equals clsUser.Plaka and whose SIL is 0 are returned.
            var dataT =
                MyDBJop.Ornekle.CeExecuteReader(clsTools.MyConnect, strSQLComm, CommandType.Text,
                    new KomutArgumanlari_
                    {
                        Parametre = clsTools.FirstWeekDay.AddDays(-1),
                        ParametreAdi = "@DT1"
                    },
                    new KomutArgumanlari_
                    {
                        Parametre = clsTools.LastWeekDay,
                        ParametreAdi = "@DT2"
                    },
                    new KomutArgumanlari_
                    {
                        Parametre = clsUser.Plaka,
                        ParametreAdi = "@PLAKA_ID"
                    });

            dataGrid1.DataSource = dataT;
            dataGrid1.TableStyles.Clear();
            var myGridTableStyle = new DataGridTableStyle();
            // The style takes effect only if its MappingName matches the bound table's name, so it
            // is taken from the result table.
            myGridTableStyle.MappingName = dataT.TableName;
            var kolono = 0;
            foreach (DataColumn col in dataT.Columns)
            {
                var myDataCol = new DataGridTextBoxColumn();
                // Columns 0, 5 and 6 get width -1 and no header; 1 to 4 get the headers and widths
                // below. The indexes follow the SELECT order: ID, ODEMELER and CARI_ID.
                if (kolono == 0 || kolono == 5 || kolono == 6)
                    myDataCol.Width = -1;
                else if (kolono == 1)
                {
                    myDataCol.HeaderText = "#";
                    myDataCol.Width = 13;
                }
                else if (kolono == 2)
                {
                    myDataCol.HeaderText = "TARİH";
                    myDataCol.Width = 61;
                    myDataCol.Format = "dd/MM/yyyy";
                }
                else if (kolono == 3)
                {
                    myDataCol.HeaderText = "ÜNVAN";
                    myDataCol.Width = 120;
                }
                else if (kolono == 4)
                {
                    myDataCol.HeaderText = "NET";
                    myDataCol.Width = 60;
                    myDataCol.Format = "n";
                }

                // Each column style is bound by column name, so the header and width choices
                // follow the SELECT order while the data follows the name.
                myDataCol.MappingName = col.ColumnName;
                myGridTableStyle.GridColumnStyles.Add(myDataCol);
                kolono++;
            }

            dataGrid1.TableStyles.Add(myGridTableStyle);
        }

        private void dataGrid1_DoubleClick(object sender, EventArgs e)
        {
            // The guard keeps CurrentCell from being read on an unbound or empty grid; the ID in
            // cell 0 opens that sale's detail form.
            if ((dataGrid1.DataSource != null) && (BindingContext[dataGrid1.DataSource].Count > 0))
                new frmSiparisDetay(dataGrid1[dataGrid1.CurrentCell.RowNumber, 0]._ToIntegerR()).ShowDialog();
        }

        /// <summary>
        /// Only sales whose flag is "H" (AKTARILDI = 0) can be deleted; flagged rows get a warning
        /// instead.
        /// </summary>
        private void btnSil_Click(object sender, EventArgs e)
        {
            if ((dataGrid1.DataSource != null) && (BindingContext[dataGrid1.DataSource].Count > 0))
                if (dataGrid1[dataGrid1.CurrentCell.RowNumber, 1]._ToString() == "H")
                {
                    var frmN = new frmSilinmeNedeni();
                    frmN.ShowDialog();
                    // Nothing is changed unless the reason form reports Durum as true, so
                    // cancelling it leaves the sale untouched.
                    if (frmN.Durum)
                    {
                        // The row is only marked SIL = 1 with a reason, which removes it from the
                        // search because that filters on SIL = 0. SILEN_KISI is filled with
                        // clsUser.Plaka.
                        MyDBJop.Ornekle.CeExecuteNonQuery(clsTools.MyConnect,
                            "UPDATE SIPARIS_B SET SIL = 1, SILME_NEDENI = @SILME_NEDENI, SILEN_KISI = @SILEN_KISI WHERE ID = @ID",
                            CommandType.Text, new KomutArgumanlari_
                            {
                                Parametre = frmN.SilinmeNedeni,
                                ParametreAdi = "@SILME_NEDENI"
                            },
                            new KomutArgumanlari_
                            {
                                Parametre = clsUser.Plaka,
                                ParametreAdi = "@SILEN_KISI"
                            },
                            new KomutArgumanlari_
                            {
                                Parametre = dataGrid1[dataGrid1.CurrentCell.RowNumber, 0]._ToIntegerR(),
                                ParametreAdi = "@ID"
                            });
                        // The sale is reloaded by the same ID to get its product lines and account
                        // for the reversal steps.
                        var silinen = clsSatisIslemi.Ornekle.FisGetir(dataGrid1[dataGrid1.CurrentCell.RowNumber, 0]._ToIntegerR());
                        // Each product's Miktar is added back to URUN.KALAN by URUNREF; a line
                        // with Miktar 3 raises KALAN by 3.
                        foreach (var Master_Urun in silinen.Urunler)
                            MyDBJop.Ornekle.CeExecuteNonQuery(clsTools.MyConnect,
                                "UPDATE URUN SET KALAN = KALAN + @SATILAN WHERE URUNREF = @URUNREF", CommandType.Text,
                                new KomutArgumanlari_
                                {
                                    Parametre = Master_Urun.Miktar,
                                    ParametreAdi = "@SATILAN"
                                },
                                new KomutArgumanlari_
                                {
                                    Parametre = Master_Urun.ItemID,
                                    ParametreAdi = "@URUNREF"
                                });
                        // The balance takes back what the sale moved on it.
                        clsCariBakiye.Ornekle.BakiyeDegistir(silinen.CariID, -silinen.CariBakiyeEtkisi);
                        // Re-running the search with null arguments refreshes the grid so the
                        // deleted sale disappears.
                        btnAra_Click(null, null);
                    }
                }
                else
                    new frmMessagaBox(frmMessagaBox.gelisTipi.Uyari, "Logoya Aktarılmış Kayıtlarda Düzenleme Yapılamaz.").ShowDialog();
        }

        private void btnYazdir_Click(object sender, EventArgs e)
        {
            // Prints the receipt rebuilt by FisGetir from the selected row's ID, behind the same
            // non-empty grid guard.
            if ((dataGrid1.DataSource != null) && (BindingContext[dataGrid1.DataSource].Count > 0))
                clsPrint.Ornekle.FisYazdir(clsSatisIslemi.Ornekle.FisGetir(dataGrid1[dataGrid1.CurrentCell.RowNumber, 0]._ToIntegerR()));
        }

        private void frmSatisListesi_Load(object sender, EventArgs e)
        {
            // Fills the grid as soon as the form loads, using the same query as the ARA button.
            btnAra_Click(null, null);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the menu, grid and buttons and wires their handlers. Layout is suspended until
        /// all controls are added to the fixed 240×268 client area.
        /// </summary>
        private void InitializeComponent()
        {
            mainMenu1 = new MainMenu();
            mnYardim = new MenuItem();
            mnKapat = new MenuItem();
            btnAra = new Button();
            dataGrid1 = new DataGrid();
            btnSil = new Button();
            btnYazdir = new Button();
            SuspendLayout();

            mainMenu1.MenuItems.Add(mnYardim);
            mainMenu1.MenuItems.Add(mnKapat);

            mnYardim.Text = "YARDIM";
            mnYardim.Click += mnYardim_Click;

            mnKapat.Text = "KAPAT";
            mnKapat.Click += mnKapat_Click;

            btnAra.BackColor = SystemColors.ActiveCaption;
            btnAra.ForeColor = SystemColors.ActiveCaptionText;
            btnAra.Location = new Point(3, 206);
            btnAra.Name = "btnAra";
            btnAra.Size = new Size(234, 33);
            btnAra.TabIndex = 2;
            btnAra.Text = "ARA";
            btnAra.Click += btnAra_Click;

            dataGrid1.BackgroundColor = Color.FromArgb(192, 255, 192);
            dataGrid1.Location = new Point(3, 3);
            dataGrid1.Name = "dataGrid1";
            dataGrid1.Size = new Size(234, 197);
            dataGrid1.TabIndex = 7;
            dataGrid1.DoubleClick += dataGrid1_DoubleClick;

            btnSil.BackColor = Color.Red;
            btnSil.ForeColor = Color.WhiteSmoke;
            btnSil.Location = new Point(3, 245);
            btnSil.Name = "btnSil";
            btnSil.Size = new Size(115, 20);
            btnSil.TabIndex = 10;
            btnSil.Text = "SEÇİLENİ SİL";
            btnSil.Click += btnSil_Click;

            btnYazdir.BackColor = SystemColors.ActiveCaption;
            btnYazdir.ForeColor = SystemColors.ActiveCaptionText;
            btnYazdir.Location = new Point(122, 245);
            btnYazdir.Name = "btnYazdir";
            btnYazdir.Size = new Size(115, 20);
            btnYazdir.TabIndex = 10;
            btnYazdir.Text = "YAZDIR";
            btnYazdir.Click += btnYazdir_Click;

            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoScroll = true;
            ClientSize = new Size(240, 268);
            ControlBox = false;
            Controls.Add(btnYazdir);
            Controls.Add(btnSil);
            Controls.Add(dataGrid1);
            Controls.Add(btnAra);
            Menu = mainMenu1;
            Name = "frmSatisListesi";
            Text = "BRINOLOR / SATIŞ LİSTESİ";
            Load += frmSatisListesi_Load;
            ResumeLayout(false);
        }
    }
}
