/*
 * Builds a list of products to ship to a vehicle plate and saves it as one shipment. Products
 * arrive three ways: a barcode scan, text typed into the box followed by Enter, or the product
 * picker. Each one asks for a quantity, then either overwrites the quantity on the existing row
 * for that product ID or adds a new row. The shared `liste` is the only state, and GridDuzenle
 * rebinds the grid from it after every change. Sending wraps `liste` with the chosen plate into a
 * clsSevB and saves it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using HSM.Embedded.Decoding.DecodeAssembly;
using HSM.Embedded.Decoding;
using ObdeTix.Classlar;
using ObdeTix.Ortak_Formlar;

namespace ObdeTix.Sevkiyatlar
{
    public partial class frmAraclarArasiSevkiyat : Form
    {
        /// <summary>
        /// The add paths keep at most one entry per TMID. GridDuzenle replaces this list with a
        /// filtered copy, so any outside reference to an earlier instance goes stale.
        /// </summary>
        List<ObdeTix.Sevkiyatlar.clsSevkiyat> liste = new List<clsSevkiyat>();
        public frmAraclarArasiSevkiyat()
        {
            InitializeComponent();
            string hataAciklamasi;
            // If the scanner cannot be set up, the error is shown but the form still opens.
            if (!clsTerminal.barkodAyarlayici(decodeComponent1, out hataAciklamasi))
                new frmMessagaBox(frmMessagaBox.gelisTipi.Hata, hataAciklamasi).ShowDialog();
        }

        #region BARKOD
        private void decodeComponent1_DecodeEvent(object sender, DecodeEventArgs e)
        {
            try
            {
                // A successful scan runs the same lookup as pressing Enter in the text box.
                if (e.ResultCode == ResultCodes.SUCCESS)
                    UrunGetir(e.Message);
                else
                {
                    if (e.DecodeException != null)
                    {
                        switch (e.DecodeException.ResultCode)
                        {
                            // A read that is still in progress is ignored silently. Every other
                            // failure shows a message, using e.Exception when no DecodeException
                            // is attached.
                            case ResultCodes.OPERATION_IN_PROGRESS:
                                return;
                            case ResultCodes.DECODE_SCAN_TIMEOUT:
                                new frmMessagaBox(frmMessagaBox.gelisTipi.Hata, "Scan Timeout Exceeded").ShowDialog();
                                break;
                            default:
                                new frmMessagaBox(frmMessagaBox.gelisTipi.Hata, e.DecodeException.Message).ShowDialog();
                                break;
                        }
                    }
                    else
                        new frmMessagaBox(frmMessagaBox.gelisTipi.Hata, e.Exception.Message).ShowDialog();
                }
            }
            catch (Exception ex)
            {
                // Errors thrown by UrunGetir, such as database or dialog failures, also land here.
                MessageBox.Show(ex.Message, "OKUTMA HATASI");
            }
        }
        #endregion

        #region OKUTMA-EKLEME-DÜZENLEME-SİLME
        private void UrunGetir(string p)
        {
            // The barcode is matched as a substring, so one input can match several products, and
            // each match gets its own quantity prompt. Single quotes are doubled before the text
            // goes into the SQL. Null or empty input gives LIKE '%%', which matches every product
            // with a non-null barcode.
            foreach (DataRow item in MyDBJop.Ornekle.CeExecuteReader(clsTools.MyConnect, string.Format("SELECT URUNREF, GURUP, KODU, CINSI FROM URUN WHERE BARKOD LIKE '%{0}%'", (p ?? string.Empty).Replace("'", "''"))).Rows)
            {
                frmIstenenMiktar frm = new frmIstenenMiktar();
                frm.ShowDialog();
                // A repeated product has its quantity replaced, not increased. Entering 0 makes
                // GridDuzenle drop the row.
                if (liste.Where(x => x.TMID == item[0]._ToIntegerR()).ToList().Count > 0)
                    foreach (var t in liste.Where(x => x.TMID == item[0]._ToIntegerR()).ToList()) { t.Miktar = frm.Miktar; }
                else
                    liste.Add(new clsSevkiyat
                    {
                        TMID = item[0]._ToIntegerR(),
                        Grup = item[1]._ToString(),
                        Kodu = item[2]._ToString(),
                        Aciklamasi = item[3]._ToString(),
                        Miktar = frm.Miktar
                    });
                GridDuzenle();
            }
        }

        /// <summary>
        /// Columns are styled by position, so this relies on the column order ToDataTable produces
        /// for clsSevkiyat. Width -1 hides columns 0, 5 and 6. Columns 1 and 2 show only when their
        /// checkbox is ticked, and columns 3 and 4 have fixed widths.
        /// </summary>
        void GridDuzenle()
        {
            dataGrid1.DataSource = null;
            // Rows with a quantity of zero or less are removed here, which is how a zero quantity
            // deletes a product.
            this.liste = liste.Where(x => x.Miktar > 0).ToList();
            DataTable tablo;
            dataGrid1.DataSource = tablo = liste.ToDataTable();
            dataGrid1.TableStyles.Clear();
            // The style applies only when MappingName equals the bound table's name.
            DataGridTableStyle dgstil = new DataGridTableStyle { MappingName = tablo.TableName };
            int i = 0;
            foreach (DataColumn item in tablo.Columns)
            {
                DataGridTextBoxColumn cBox = new DataGridTextBoxColumn();
                if (i == 0 || i == 5 || i == 6)
                    cBox.Width = -1;
                else if (i == 1)
                {
                    if (chkGurubu.Checked)
                    {
                        cBox.HeaderText = "GRUBU";
                        cBox.Width = 70;
                    }
                    else
                        cBox.Width = -1;
                }
                else if (i == 2)
                {
                    if (chkKodu.Checked)
                    {
                        cBox.HeaderText = "KODU";
                        cBox.Width = 70;
                    }
                    else
                        cBox.Width = -1;
                }
                else if (i == 3)
                {
                    cBox.HeaderText = "AÇIKLAMASI";
                    cBox.Width = 120;
                }
                else if (i == 4)
                {
                    cBox.HeaderText = "MKT";
                    cBox.Width = 50;
                }
                cBox.MappingName = item.ColumnName;
                dgstil.GridColumnStyles.Add(cBox);
                i++;
            }
            dataGrid1.TableStyles.Add(dgstil);
        }
        #endregion
        #region FORM KOMUTLARI

        private void frmAraclarArasiSevkiyat_Load(object sender, EventArgs e)
        {
            // Runs once before any data exists so the grid has its styles from the start.
            GridDuzenle();
            // When the server cannot be read the plate list stays empty and the message says why.
            try { cmbPlaka.DataSource = clsSevkiyatIslemleri.Ornekle.Depolar(); }
            catch (Exception ex) { new frmMessagaBox(frmMessagaBox.gelisTipi.Hata, ex.Message).ShowDialog(); }
        }

        #endregion
        #region BUTON KOMUTLARI
        private void btnSil_Click(object sender, EventArgs e)
        {
            if (liste.Count > 0)
            {
                // The grid's current row number is used as the list index, which assumes the grid
                // rows follow liste order.
                liste.RemoveAt(dataGrid1.CurrentCell.RowNumber);
                GridDuzenle();
            }
        }

        /// <summary>
        /// All three checkboxes share this handler, but GridDuzenle reads only chkGurubu and
        /// chkKodu, so toggling chkEksilt just rebuilds the same layout.
        /// </summary>
        private void chkKodu_CheckStateChanged(object sender, EventArgs e)
        {
            GridDuzenle();
        }

        private void btnSevkiyatYap_Click(object sender, EventArgs e)
        {
            if (new frmMessagaBox(frmMessagaBox.gelisTipi.Soru_YES_NO, string.Format("Okutulan Ürünler {0} Nolu Plakaya Aktarılacaktır.\nİşlem bittikten sonra transfer yapılan depolar veri güncellemesi menüsünden stok miktarlarını güncellemeleri gerekmektedir.", cmbPlaka.Text)).ShowDialog() == DialogResult.Yes)
            {
                // The confirmation shows the plate's displayed text, while the shipment stores
                // SelectedValue, which comes from the DEFINITION_ value member.
                clsSevB Sevkiyat = new clsSevB
                {
                    Satirlar = liste,
                    Tarih = DateTime.Now,
                    AmbarAciklamasi = cmbPlaka.SelectedValue.ToString()
                };
                // Only a result above zero counts as success and closes the form. Otherwise the
                // list is kept, so the user can try again.
                if (clsSevkiyatIslemleri.Ornekle.sevkiyatKaydet(Sevkiyat) > 0)
                {
                    new frmMessagaBox(frmMessagaBox.gelisTipi.Bilgilendirme, "İstenilen Ürünlerin Transferi Yapılmıştır.").ShowDialog();
                    this.Close();
                }
                else
                    new frmMessagaBox(frmMessagaBox.gelisTipi.Hata, "Transfer Sırasında Hata Meydana Gelmiştir.").ShowDialog();
            }
        }

        private void mnYardim_Click(object sender, EventArgs e)
        {
            new frmYardim(16).ShowDialog();
        }

        private void mnKapat_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        private void btnItemSearch_Click(object sender, EventArgs e)
        {
            ObdeTix.Ortak_Formlar.frmUrunler urn1 = new ObdeTix.Ortak_Formlar.frmUrunler();
            urn1.ShowDialog();
            // A UrunID of 0 means the picker closed without a selection.
            if (urn1.UrunID != 0)
            {
                frmIstenenMiktar frm = new frmIstenenMiktar();
                frm.ShowDialog();
                // This follows the same replace-or-add rule as UrunGetir, except the row fields
                // come from the picker instead of a database row.
                if (liste.Where(x => x.TMID == urn1.UrunID).ToList().Count > 0)
                    foreach (var t in liste.Where(x => x.TMID == urn1.UrunID).ToList()) { t.Miktar = frm.Miktar; }
                else
                    liste.Add(new clsSevkiyat
                    {
                        TMID = urn1.UrunID,
                        Grup = urn1.Grup,
                        Aciklamasi = urn1.UrunAciklama,
                        Kodu = urn1.UrunKodu,
                        Miktar = frm.Miktar
                    });
                GridDuzenle();
            }
            else
                new frmMessagaBox(frmMessagaBox.gelisTipi.Bilgilendirme, "Ürün seçilmemiştir.").ShowDialog();
        }

        private void txtUrunBilgisi_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter triggers the lookup, so the user can type a partial barcode first.
            if (e.KeyCode == Keys.Enter)
                UrunGetir(txtUrunBilgisi.Text);
        }
    }
}
