/*
 * Shows one customer request: on load it fetches the record for the ID given to the constructor,
 * fills the customer and date labels, and lists the record's products in the grid. GridDuzenle
 * rebinds the product list as a DataTable and rebuilds one column style per column position. Both
 * checkboxes share a handler that reruns it, so toggling them changes the group and code columns.
 * The fetched record is kept in a field, so that handler relies on Load having run first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ObdeTix.Classlar;
using Device;
namespace ObdeTix.Sevkiyatlar
{
    public partial class frmMusteriTalebiIncele : Form
    {
        public frmMusteriTalebiIncele(int ID)
        {
            InitializeComponent();
            _ID = ID;
        }

        private void frmMusteriTalebiIncele_Load(object sender, EventArgs e)
        {
            // Kept in the result field so the checkbox handler can rebuild the grid without
            // fetching again.
            result = clsSevkiyatIslemleri.Ornekle.MusteriTalebi(_ID);
            lblTarih.Text = result.Tarih.ToString("dd/MM/yyyy");
            lblMusteri.Text = result.Unvan.ToUpper();
            GridDuzenle(result.Urunler);
        }
        private void GridDuzenle(List<ObdeTix.SatisIslemi.clsUrun> Urun)
        {
            // Detaches the previous table before a freshly built one is bound on every call.
            dataGrid1.DataSource = null;
            System.Data.DataTable dt;
            dataGrid1.DataSource = dt = clsTools.ToDataTable(Urun);


            // Old styles are removed so a rerun does not add a second style for the same table.
            dataGrid1.TableStyles.Clear();

            DataGridTableStyle ts = new DataGridTableStyle();
            // The style takes effect only because its MappingName matches the bound table's name.
            ts.MappingName = dt.TableName;
            int i = 0;
            foreach (System.Data.DataColumn col in dt.Columns)
            {
                DataGridTextBoxColumn style = new DataGridTextBoxColumn();
                // Styles are picked by column position, not by name, so reordering the product
                // type's properties shifts every header and width.
                if (i == 0 || i == 1)
                    style.Width = -1;
                else if (i == 2)
                {
                    if (chkGurubu.Checked)
                    {
                        style.HeaderText = "GRUBU";
                        style.Width = 70;
                    }
                    else
                        style.Width = -1;
                }
                else if (i == 3)
                {
                    if (chkKodu.Checked)
                    {
                        style.HeaderText = "KODU";
                        style.Width = 70;
                    }
                    else
                        style.Width = -1;
                }
                else if (i == 4)
                {
                    style.HeaderText = "AÇIKLAMASI";
                    style.Width = 120;
                }
                else if (i == 5)
                {
                    style.HeaderText = "MKT";
                    style.Width = 50;
                }
                else if (i == 6)
                {
                    style.HeaderText = "B. FYT";
                    style.Width = 50;
                    // The "n" format shows numbers with group separators and two decimals in the
                    // current culture, for example 1234.5 as 1,234.50 under en-US.
                    style.Format = "n";
                }
                else if (i == 7)
                {
                    style.HeaderText = "TOPLAM";
                    style.Width = 60;
                    style.Format = "n";
                }
                else if (i == 8)
                {
                    style.HeaderText = "KDV";
                    style.Width = 30;
                    style.Format = "n";
                }
                else if (i == 9)
                {
                    style.HeaderText = "NET";
                    style.Width = 60;
                    style.Format = "n";
                }
                // Each column gets a style whatever its index, so columns past index 9 still
                // appear, with no header or width set here.
                style.MappingName = col.ColumnName;
                ts.GridColumnStyles.Add(style);
                i++;
            }
            dataGrid1.TableStyles.Add(ts);
        }

        private void btnYardim_Click(object sender, EventArgs e)
        {

        }

        private void btnKapat_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void chkKodu_CheckStateChanged(object sender, EventArgs e)
        {
            // Rebuilds the whole grid from the stored record, reading both checkboxes anew.
            GridDuzenle(result.Urunler);
        }
    }
}
