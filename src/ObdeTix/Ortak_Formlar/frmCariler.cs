/*
 * Runs a customer lookup and picks one customer for the caller to read back. Searches go by code
 * or by title, depending on the radio buttons, and fill the grid. GridDuzenle then restyles the
 * grid's columns. Double-clicking a row, or choosing one in the quick-search dialog, copies the
 * ID, code and title into the public properties and closes the form. The caller reads those
 * properties after the form closes. KAPAT zeroes them first, so an ID of 0 means nothing was
 * chosen. A third button copies the current row into the OZEL table through a built SQL INSERT.
 */
using System;
using System.Windows.Forms;
using ObdeTix.Classlar;

using System.Data;

namespace ObdeTix.Ortak_Formlar
{
    public partial class frmCariler : Form
    {
        public frmCariler()
        {
            InitializeComponent();
            txtVeri.TextAlign = HorizontalAlignment.Center;
        }

        int cariID;
        public int CariID
        {
            get { return cariID; }
            set { cariID = value; }
        }

        string cariKodu;
        public string CariKodu
        {
            get { return cariKodu; }
            set { cariKodu = value; }
        }

        string cariUnvan;
        public string CariUnvan
        {
            get { return cariUnvan; }
            set { cariUnvan = value; }
        }


        string cariKara;
        public string CariKara
        {
            get { return cariKara; }
            set { cariKara = value; }
        }

        /// <summary>
        /// Turns on the Windows CE soft input panel, so a keyboard shows up for typing the search
        /// text.
        /// </summary>
        private void txtVeri_GotFocus(object sender, EventArgs e)
        {
            inputPanel1.Enabled = true;
        }

        private void btnAra_Click(object sender, EventArgs e)
        {
            System.Data.DataTable dt;
            // The same table goes to the grid and to GridDuzenle, because the style's MappingName
            // has to match this table's name.
            if (rdKodu.Checked) dataGrid1.DataSource = dt = clsGenelVeriler.Ornekle.CarilerWithCode(txtVeri.Text);
            else dataGrid1.DataSource = dt = clsGenelVeriler.Ornekle.CarilerWithName(txtVeri.Text);
            GridDuzenle(dt);
        }

        void GridDuzenle(System.Data.DataTable t)
        {
            // Old styles are cleared first, so that repeated searches do not pile up several
            // styles for the same table name.
            dataGrid1.TableStyles.Clear();
            System.Windows.Forms.DataGridTableStyle dgts = new System.Windows.Forms.DataGridTableStyle();
            dgts.MappingName = t.TableName;
            int sayac = 0;
            foreach (System.Data.DataColumn col in t.Columns)
            {
                System.Windows.Forms.DataGridTextBoxColumn dgtbc = new System.Windows.Forms.DataGridTextBoxColumn();

                // Columns are styled by position, not by name. Column 0 (the ID that is read on
                // double-click) gets width -1 and no header. Columns 1 to 3 get headers and
                // widths. Any column after index 3 gets a default style.
                if (sayac == 0) dgtbc.Width = -1;
                else if (sayac == 1)
                {
                    dgtbc.HeaderText = "KODU";
                    dgtbc.Width = 70;
                }
                else if (sayac == 2)
                {
                    dgtbc.HeaderText = "AÇIKLAMASI";
                    dgtbc.Width = 150;
                }
                else if (sayac == 3)
                {
                    dgtbc.HeaderText = "#";
                    dgtbc.Width = 20;
                }

                dgtbc.MappingName = col.ColumnName;
                dgts.GridColumnStyles.Add(dgtbc);

                sayac++;
            }
            dataGrid1.TableStyles.Add(dgts);
        }

        private void btnHizliArama_Click(object sender, EventArgs e)
        {
            frmHizliArama hzla = new frmHizliArama(0);
            hzla.ShowDialog();
            // If the dialog's _ID is still 0, this form stays open and the properties keep their
            // values.
            if (hzla._ID != 0)
            {
                CariID = hzla._ID;
                CariKodu = hzla._Kodu;
                CariUnvan = hzla._Aciklama;
                this.Close();
            }
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, for example
        /// O'Neil becomes O''Neil. Null stays null, which string.Format then writes as an empty
        /// string.
        /// </summary>
        static string SqlMetin(string s)
        {
            return s == null ? null : s.Replace("'", "''");
        }

        private void btnHizliAramayaEkle_Click(object sender, EventArgs e)
        {
            // These ifs are nested, so the else goes with the innermost if. The failure message
            // shows only when the insert returns false, and an empty grid shows nothing at all.
            // REF, KODU and UNVAN come from columns 0 to 2 of the current row, and TYP is always
            // 0.
            if (dataGrid1.DataSource != null)
                if (dataGrid1.BindingContext[dataGrid1.DataSource].Count > 0)
                    if (MyDBJop.Ornekle.CeExecuteNonQuery(clsTools.MyConnect,
                        string.Format("INSERT INTO OZEL (REF, TYP, KODU, UNVAN, PLAKA) VALUES ({0}, {1}, '{2}', '{3}', '{4}')",
                        dataGrid1[dataGrid1.CurrentCell.RowNumber, 0]._ToIntegerR(), 0, SqlMetin(dataGrid1[dataGrid1.CurrentCell.RowNumber, 1]._ToString()), SqlMetin(dataGrid1[dataGrid1.CurrentCell.RowNumber, 2]._ToString()), SqlMetin(clsUser.Plaka))))
                        MessageBox.Show("Cari Hızlı Aramaya Eklendi");
                    else MessageBox.Show("Cari Hızlı Aramaya Eklenemedi", "KULLANICI BİLGİSİ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);

        }

        private void mnYardim_Click(object sender, EventArgs e)
        {
            frmYardim frm = new frmYardim(1);
            frm.ShowDialog();
        }

        private void mnKapat_Click(object sender, EventArgs e)
        {
            // Resetting the values before closing tells the caller that no customer was chosen.
            // CariKara is not touched.
            CariID = 0;
            CariUnvan = this.CariKodu = string.Empty;
            this.Close();
        }

        private void dataGrid1_DoubleClick(object sender, EventArgs e)
        {
            if (dataGrid1.DataSource != null)
                if (dataGrid1.BindingContext[dataGrid1.DataSource].Count > 0)
                {
                    CariID = dataGrid1[dataGrid1.CurrentCell.RowNumber, 0]._ToIntegerR();
                    CariKodu = dataGrid1[dataGrid1.CurrentCell.RowNumber, 1]._ToString();
                    CariUnvan = dataGrid1[dataGrid1.CurrentCell.RowNumber, 2]._ToString();
                    this.Close();
                }
        }
    }
}
