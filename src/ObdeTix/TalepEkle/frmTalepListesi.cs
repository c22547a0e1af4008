/*
 * Shows the TALEP rows for the plate in clsUser.Plaka, optionally narrowed to one account chosen
 * in a picker dialog, and lets the user add, open or delete a row. Load, add, edit and delete all
 * end by calling btnFiltrele_Click, which requeries the table and rebuilds the grid's column
 * styles. The chosen account lives in txtCari.Tag, and grid column 0 carries the row ID that
 * delete and edit read.
 */
using System;
using System.Windows.Forms;

using ObdeTix.Classlar;

using System.Data;
using ObdeTix.Ortak_Formlar;


namespace ObdeTix.TalepEkle
{
    public partial class frmTalepListesi : Form
    {
        public frmTalepListesi()
        {
            InitializeComponent();
        }

        private void mnYardim_Click(object sender, EventArgs e)
        {
            frmYardim yrd = new frmYardim(8); yrd.ShowDialog();
        }

        private void mnKapat_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnCariFiltre_Click(object sender, EventArgs e)
        {
            frmCariler Cariler = new frmCariler();
            Cariler.ShowDialog();
            // A CariID of 0 means nothing was picked, so the previous filter stays. Otherwise the
            // grid is emptied until the filter button is pressed again.
            if (Cariler.CariID != 0)
            {
                txtCari.Tag = Cariler.CariID;
                txtCari.Text = Cariler.CariUnvan;
                dataGrid1.DataSource = null;
            }
        }

        private void txtCari_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Swallowing every key keeps the box read-only, so its text and Tag change only
            // through the picker.
            e.Handled = true;
        }

        private void btnFiltrele_Click(object sender, EventArgs e)
        {
            // The account clause is added only when Tag converts to a nonzero number. For example,
            // Tag 42 appends " AND CARI_ID = 42", while the plate is passed as a parameter.
            string ID = txtCari.Tag._ToIntegerR() == 0 ? "" : " AND CARI_ID = " + txtCari.Tag._ToIntegerR();
            DataTable data = MyDBJop.Ornekle.CeExecuteReader(clsTools.MyConnect, string.Format("SELECT ID, CASE AKTARILDI WHEN 1 THEN 'E' ELSE 'H' END, TARIH, CARI, TALEP FROM TALEP WHERE PLAKA_ID = @PLAKA_ID{0} ORDER BY TARIH DESC", ID), CommandType.Text, new KomutArgumanlari_() { ParametreAdi = "@PLAKA_ID", Parametre = clsUser.Plaka });
            dataGrid1.DataSource = data;
            // Old styles are cleared first so repeated calls don't stack them. The new style
            // applies only because its MappingName equals the table name.
            dataGrid1.TableStyles.Clear();
            DataGridTableStyle newGridTableStyle = new DataGridTableStyle();
            newGridTableStyle.MappingName = data.TableName;
            // i follows the SELECT order: 0 is the ID, 1 is the E/H transfer flag, 2 is the date,
            // 3 is the account and 4 is the request text.
            var i = 0;
            foreach (DataColumn dataColumn in data.Columns)
            {
                DataGridTextBoxColumn tableColumn = new DataGridTextBoxColumn();
                if (i == 0) tableColumn.Width = -1;
                else if (i == 1)
                {
                    tableColumn.HeaderText = "#";
                    tableColumn.Width = 15;
                }
                else if (i == 2)
                {
                    tableColumn.HeaderText = "TARİH";
                    tableColumn.Width = 60;
                    tableColumn.Format = "dd/MM/yyyy";
                }
                else if (i == 3)
                {
                    tableColumn.HeaderText = "CARİ";
                    tableColumn.Width = 100;
                }
                else if (i == 4)
                {
                    tableColumn.HeaderText = "TALEP";
                    tableColumn.Width = 135;
                }
                tableColumn.MappingName = dataColumn.ColumnName;
                newGridTableStyle.GridColumnStyles.Add(tableColumn);
                i++;
            }
            dataGrid1.TableStyles.Add(newGridTableStyle);
        }

        private void btnEkle_Click(object sender, EventArgs e)
        {
            new frmTalepEkle(0).ShowDialog();
            // The list is requeried once the dialog closes, whatever the dialog returned.
            btnFiltrele_Click(null, null);
        }

        private void btnSil_Click(object sender, EventArgs e)
        {
            if (dataGrid1.DataSource != null)
                if (dataGrid1.BindingContext[dataGrid1.DataSource].Count > 0)
                    if (new frmMessagaBox(frmMessagaBox.gelisTipi.Soru_YES_NO, "Seçilen talep silinecektir.\nOnaylıyor musunuz?").ShowDialog() == DialogResult.Yes)
                    {
                        // The ID is read from column 0 of the row holding the current cell.
                        MyDBJop.Ornekle.CeExecuteNonQuery(clsTools.MyConnect, "DELETE FROM TALEP WHERE ID = @ID", CommandType.Text, new KomutArgumanlari_() { Parametre = dataGrid1[dataGrid1.CurrentCell.RowNumber, 0]._ToIntegerR(), ParametreAdi = "@ID" });
                        btnFiltrele_Click(null, null);
                    }            
        }

        private void dataGrid1_DoubleClick(object sender, EventArgs e)
        {
            if (dataGrid1.DataSource != null)
                if (dataGrid1.BindingContext[dataGrid1.DataSource].Count > 0)
                {
                    new frmTalepEkle(dataGrid1[dataGrid1.CurrentCell.RowNumber, 0]._ToIntegerR()).ShowDialog();
                    btnFiltrele_Click(null, null);
                }
        }

        private void frmTalepListesi_Load(object sender, EventArgs e)
        {
            // The first query runs before any account is picked.
            btnFiltrele_Click(null, null);
        }
    }
}
