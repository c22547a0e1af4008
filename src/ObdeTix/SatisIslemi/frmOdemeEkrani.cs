/*
 * Shows the payments of a sales slip that the caller passes in through _gelenFis. The user adds,
 * edits or removes payments through frmOdemeEkle, and every change rebuilds the grid and the
 * totals in GridDuzenle. _gelenFis must be set before the form loads, because Load reads its
 * CariID and GridDuzenle reads its payment list. Load fetches the customer's previous balance,
 * which the final balance line uses. KAYDET confirms with the user, saves through clsSatisIslemi,
 * offers printing and sets Donus to 1; KAPAT sets it to -1.
 */
#region

using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ObdeTix.Classlar;
using ObdeTix.Ortak_Formlar;

#endregion

namespace ObdeTix.SatisIslemi
{
    public partial class frmOdemeEkrani : Form
    {
        private clsFisBaslik _fis;
        /// <summary>
        /// Read by the caller after the form closes; it stays 0 unless KAYDET succeeds or KAPAT
        /// runs.
        /// </summary>
        private int _donus;

        public clsFisBaslik _gelenFis
        {
            get { return _fis; }
            set { _fis = value; }
        }

        public int Donus
        {
            get { return _donus; }
            set { _donus = value; }
        }


        public frmOdemeEkrani()
        {
            InitializeComponent();

            // Fills a black strip 234 by 4 pixels at y 245, where the SON BAKİYE row begins.
            Graphics _grp = CreateGraphics();
            _grp.DrawRectangle(new Pen(Color.Black), new Rectangle(3, 245, 234, 4));
            _grp.FillRectangle(new SolidBrush(Color.Black), new Rectangle(3, 245, 234, 4));
        }

        private void GridDuzenle()
        {
            // Detaching the grid first makes it bind to the freshly built table instead of keeping
            // the previous binding.
            dataGrid1.DataSource = null;

            DataTable _gelen;

            dataGrid1.DataSource = _gelen = _gelenFis.Odemeler.ToDataTable();

            dataGrid1.TableStyles.Clear();
            var tablStyl = new DataGridTableStyle();
            // A DataGrid table style applies only when its MappingName equals the bound table's
            // TableName.
            tablStyl.MappingName = _gelen.TableName;


            int sayac = 0;
            foreach (DataColumn drm in _gelen.Columns)
            {
                DataGridTextBoxColumn txt = new DataGridTextBoxColumn();

                // Columns are styled by position: index 0 gets width -1, index 1 is the
                // description at 120 px, and index 2 is the amount at 80 px in numeric format. Any
                // further columns keep the default header and width.
                if (sayac == 0)
                {
                    txt.Width = -1;
                }
                else if (sayac == 1)
                {
                    txt.HeaderText = "AÇIKLAMASI";
                    txt.Width = 120;
                }
                else if (sayac == 2)
                {
                    txt.HeaderText = "MİKTAR";
                    txt.Width = 80;
                    txt.Format = "n";
                }

                txt.MappingName = drm.ColumnName;
                tablStyl.GridColumnStyles.Add(txt);
                sayac++;
            }


            dataGrid1.TableStyles.Add(tablStyl);

            lblToplamSatis.Text = _gelenFis.Net.ToString("N");
            lblOdeme.Text = _gelenFis.Odemeler.Sum(x => x.Tutar).ToString("N");
            // Remaining is Net minus the sum of the payment amounts; for example, Net 100 with
            // payments 30 and 50 shows 20.
            lblKalan.Text = (_gelenFis.Net - _gelenFis.Odemeler.Sum(x => x.Tutar)).ToString("N");
            
            // Adds the previous balance that Load stored in the label's Tag; with the example
            // above and a previous balance of 15, this shows 35.
            lblSonBakiye.Text = (_gelenFis.Net - _gelenFis.Odemeler.Sum(x => x.Tutar) + lblOncekiBakiye.Tag._ToDoubleR())
                .ToString("N");
        }

        private void btnOdemeEkle_Click(object sender, EventArgs e)
        {
            var _form = new frmOdemeEkle(null);
            _form.ShowDialog();

            // A payment is added only if the dialog reports a selection and the amount is
            // positive.
            if (_form.Secilen != 0 && _form.gonderilen.Tutar > 0)
            {
                _gelenFis.Odemeler.Add(_form.gonderilen);

                GridDuzenle();
            }
        }

        private void mnKaydet_Click(object sender, EventArgs e)
        {
            // The question is asked only when there are no payments, and answering No cancels the
            // save.
            if (_gelenFis.Odemeler.Count == 0 && new frmMessagaBox(frmMessagaBox.gelisTipi.Soru_YES_NO,
                                                                        "Cariden Ödeme Alınmamıştır." + "\nDevam Etmek İstiyor musunuz?")
                                                      .ShowDialog() == DialogResult.No)
            {
                return;
            }

            // A slip with neither payments nor products is rejected.
            if (_gelenFis.Odemeler.Count == 0 && _gelenFis.Urunler.Count == 0)
            {
                new frmMessagaBox(frmMessagaBox.gelisTipi.Hata, "Hareketi Olmayan Fiş Eklenemez").ShowDialog();
                return;
            }

            if (new frmMessagaBox(frmMessagaBox.gelisTipi.Soru_YES_NO,
                                        "Sipariş ve ödemeler kaydedilecektir." + "\nOnaylıyor musunuz?").ShowDialog() ==
                DialogResult.Yes)
            {
                // A positive return is treated as the saved slip's ID, which is then used for
                // printing.
                int _sonInsertID = clsSatisIslemi.Ornekle.SatisKaydet(_gelenFis);

                if (_sonInsertID > 0)
                {
                    if (new frmMessagaBox(frmMessagaBox.gelisTipi.Soru_YES_NO,
                                              "Siparişiniz Eklenmiştir." + "\nYazdırmak İster misiniz?").ShowDialog() ==
                        DialogResult.Yes)
                        Yazdir(_sonInsertID);

                    _donus = 1;
                    Close();
                }
                else
                {
                    new frmMessagaBox(frmMessagaBox.gelisTipi.Soru_YES_NO,
                                          "Fiş Ekleme İşleminde Hata").ShowDialog();
                }
            }
        }

        private void Yazdir(int ID)
        {
            clsPrint.Ornekle.FisYazdir(clsSatisIslemi.Ornekle.FisGetir(ID));
        }

        private void mnKapat_Click(object sender, EventArgs e)
        {
            _donus = -1;
            Close();
        }

        private void dataGrid1_DoubleClick(object sender, EventArgs e)
        {
            if (_gelenFis.Odemeler.Count > 0)
            {
                // Grid rows are indexed like Odemeler because the grid is rebuilt from that list
                // after every change.
                clsOdemeler _gr = _gelenFis.Odemeler[dataGrid1.CurrentCell.RowNumber];
                var _form = new frmOdemeEkle(_gr);
                _form.ShowDialog();

                if (_form.Secilen != 0)
                {
                    _gelenFis.Odemeler[dataGrid1.CurrentCell.RowNumber] = _form.gonderilen;

                    GridDuzenle();
                }
            }
        }

        private void btnOdemeyiSil_Click(object sender, EventArgs e)
        {
            if (_gelenFis.Odemeler.Count > 0)
            {
                _gelenFis.Odemeler.RemoveAt(dataGrid1.CurrentCell.RowNumber);

                this.GridDuzenle();
            }
        }

        private void frmOdemeEkrani_Load(object sender, EventArgs e)
        {
            var bakiye = clsCariBakiye.Ornekle.BakiyeGetir(_gelenFis.CariID);

            lblOncekiBakiye.Text = bakiye.ToString("N");
            // The Tag keeps the numeric balance so GridDuzenle can add it without parsing the
            // formatted text. It must be set before the call below.
            lblOncekiBakiye.Tag = bakiye;
            this.GridDuzenle();
        }
    }
}
