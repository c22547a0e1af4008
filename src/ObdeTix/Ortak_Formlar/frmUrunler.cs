/*
 * Lets the user look up a product and hand the choice back to the calling code through the public
 * properties. A search by code or by description fills the grid and is kept in sonArama, so the KD
 * checkbox can restyle the grid without searching again. Double-clicking a row, or picking an
 * entry in the quick-search dialog, fills UrunID and the other properties and then closes the
 * form. Closing through the KAPAT menu sets UrunID to 0 instead.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ObdeTix.Ortak_Formlar
{
    public partial class frmUrunler : Form
    {
        /// <summary>
        /// Holds the last search result. It stays null until the first search, and GridDuzenle
        /// returns early on null.
        /// </summary>
        DataTable sonArama;
        public frmUrunler()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Set to 0 when the form is closed through the menu, so 0 tells the caller that nothing
        /// was chosen.
        /// </summary>
        int _ID;
        public int UrunID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        string _Grup;
        public string Grup
        {
            get { return _Grup; }
            set { _Grup = value; }
        }
        string _Kodu;

        public string UrunKodu
        {
            get { return _Kodu; }
            set { _Kodu = value; }
        }
        string _Aciklama;

        public string UrunAciklama
        {
            get { return _Aciklama; }
            set { _Aciklama = value; }
        }
        double  _BirimFiyat;

        public double  BirimFiyat
        {
            get { return _BirimFiyat; }
            set { _BirimFiyat = value; }
        }

        private void txtVeri_GotFocus(object sender, EventArgs e)
        {
            this.inputPanel1.Enabled = true;
        }

        /// <summary>
        /// The description search is the default, because rdAciklamasi starts checked. The result
        /// goes to both the grid and sonArama before the columns are styled.
        /// </summary>
        private void btnAra_Click(object sender, EventArgs e)
        {
            if (rdKodu.Checked)
            {
                dataGrid1.DataSource = sonArama = Classlar.clsGenelVeriler.Ornekle.UrunlerWithCode(txtVeri.Text );
            }
            else
            {
                dataGrid1.DataSource = sonArama = Classlar.clsGenelVeriler.Ornekle.UrunlerWithName(txtVeri.Text );
            }

            GridDuzenle(sonArama);

        }

        /// <summary>
        /// Styles columns by their position, not their name. For a six-column result, columns 0 and
        /// 5 get width -1. Column 1 gets the header KODU and width 70 only when KD is checked, and
        /// width -1 otherwise. Column 2 gets width 150, column 3 gets 35, and column 4 gets 35 with
        /// number format "n". Any column past index 5 keeps the default style.
        /// </summary>
        private void GridDuzenle(DataTable t )
        {
            if (t == null)
                return;

            this.dataGrid1.TableStyles.Clear();

            DataGridTableStyle dataTableStyle = new DataGridTableStyle();
            // The style only applies to the grid's table when this matches the bound table's name.
            dataTableStyle.MappingName = t.TableName;
            int i = 0;
            foreach (DataColumn dColumn in t.Columns)
            {
                DataGridTextBoxColumn textBoxColumn = new DataGridTextBoxColumn();
                if (i == 0  || i == 5 )
                    textBoxColumn.Width = -1;

                else if (i == 1)
                {
                    if (chkKodu.Checked)
                    {
                        textBoxColumn.HeaderText = "KODU";
                        textBoxColumn.Width = 70;
                    }
                    else
                        textBoxColumn.Width = -1;
                }


                else if (i == 2)
                {
                    textBoxColumn.HeaderText = "AÇIKLAMASI";
                    textBoxColumn.Width = 150;
                }

                else if (i == 3)
                {
                    textBoxColumn.HeaderText = "MKT";
                    textBoxColumn.Width = 35;
                }

                else if (i == 4)
                {
                    textBoxColumn.HeaderText = "B FYT";
                    textBoxColumn.Format = "n";
                    textBoxColumn.Width = 35;
                }


                textBoxColumn.MappingName = dColumn.ColumnName ;
                dataTableStyle.GridColumnStyles.Add(textBoxColumn);
                i++;
            }

            dataGrid1.TableStyles.Add(dataTableStyle);
       }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal. A null input
        /// stays null, and String.Format writes it as empty text.
        /// </summary>
        private static string SqlMetin(string deger)
        {
            return deger == null ? null : deger.Replace("'", "''");
        }

        /// <summary>
        /// Inserts the selected row into OZEL. REF comes from column 0, KODU from column 1 and
        /// UNVAN from column 2, with TYP fixed at 1 and PLAKA taken from the current user. The two
        /// numbers go in unquoted, and the three text values are escaped with SqlMetin.
        /// </summary>
        private void btnHizliAramayaEkle_Click(object sender, EventArgs e)
        {
            if (dataGrid1.DataSource != null)
            {
                // Stops CurrentCell from being read when the search returned no rows.
                if (this.dataGrid1.BindingContext[dataGrid1.DataSource].Count > 0)
                {
                    if (Classlar.MyDBJop.Ornekle.CeExecuteNonQuery(Classlar.clsTools.MyConnect, String.Format("INSERT INTO OZEL (REF, TYP, KODU, UNVAN, PLAKA) VALUES ({0}, {1}, '{2}', '{3}', '{4}')",
                        Classlar.clsExtension._ToIntegerR(dataGrid1[this.dataGrid1.CurrentCell.RowNumber, 0]),
                        1,
                        SqlMetin(Classlar.clsExtension._ToString(dataGrid1[this.dataGrid1.CurrentCell.RowNumber, 1])),
                         SqlMetin(Classlar.clsExtension._ToString(dataGrid1[this.dataGrid1.CurrentCell.RowNumber, 2])),

                        SqlMetin(Classlar.clsUser.Plaka)), CommandType.Text))

                        MessageBox.Show("Ürün Hızlı Aramaya Eklendi");
                    else
                        MessageBox.Show("Ürün Hızlı Aramaya Eklenemedi", "KULLANICI BİLGİSİ", MessageBoxButtons.OK,
                                        MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }


            }
        }

        private void btnHizliArama_Click(object sender, EventArgs e)
        {
            ObdeTix.Ortak_Formlar.frmHizliArama w = new
                frmHizliArama(1);
            w.ShowDialog();
            // The dialog leaves _ID at 0 when nothing was picked. Only the ID, code and
            // description come from the dialog, so the group and the price are looked up
            // separately by ID.
            if (w._ID != 0)
            {
                UrunID = w._ID;
                UrunKodu = w._Kodu;
                UrunAciklama = w._Aciklama;

                this.Grup = Classlar.clsGenelVeriler.Ornekle.UrunGrup(w._ID);
                this.BirimFiyat = Classlar.clsGenelVeriler.Ornekle.UrunFiyat (w._ID );
                this.Close();


            }
        }
        /// <summary>
        /// Reads cells by position, expecting ID in 0, code in 1, description in 2, price in 4 and
        /// group in 5. Column 3 is not read. This matches the column order that GridDuzenle
        /// assumes.
        /// </summary>
        private void dataGrid1_DoubleClick(object sender, EventArgs e)
        {

            if (dataGrid1.DataSource != null)
            {
                if (this.dataGrid1.BindingContext[dataGrid1.DataSource].Count > 0)
                {
                    UrunID = Classlar.clsExtension._ToIntegerR(dataGrid1[this.dataGrid1.CurrentCell.RowNumber, 0]);
                    UrunKodu = Classlar.clsExtension._ToString(dataGrid1[this.dataGrid1.CurrentCell.RowNumber, 1]);
                    UrunAciklama = Classlar.clsExtension._ToString(dataGrid1[this.dataGrid1.CurrentCell.RowNumber, 2]);
                    BirimFiyat = Classlar.clsExtension._ToDoubleR(dataGrid1[this.dataGrid1.CurrentCell.RowNumber, 4]);
                    Grup = Classlar.clsExtension._ToString(dataGrid1[this.dataGrid1.CurrentCell.RowNumber, 5]);

                    this.Close();
                }
            }
        }
        private void mnYardim_Click(object sender, EventArgs e)
        {
            ObdeTix.Ortak_Formlar.frmYardim Yardim = new frmYardim(1);
            Yardim.ShowDialog();
        }

        private void mnKapat_Click(object sender, EventArgs e)
        {
            UrunID = 0;
            this.Close();

        }

        /// <summary>
        /// Restyles the last result so the width and header of the code column follow the checkbox.
        /// </summary>
        private void chkKodu_CheckStateChanged(object sender, EventArgs e)
        {
            GridDuzenle(sonArama);
        }





    }
}
