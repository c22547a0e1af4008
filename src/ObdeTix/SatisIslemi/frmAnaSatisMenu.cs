/*
 * Builds a sales slip in memory in `fis` and hands it to the payment screen. A customer is chosen
 * through the customer search dialog or a scanned barcode. Product lines come from a typed or
 * scanned barcode or from the product search; each goes through `frmUrunSatisBilgisiEkrani` and
 * then through `satirEkle`'s stock check. Each change to `fis.Urunler` is followed by
 * `GridDuzenle` to rebind the grid and `ToplamYaz` to refresh the total, discount, expense and net
 * labels. The scanner's decode event sends a barcode to the customer or the product lookup,
 * depending on `chkCariBarkode`.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ObdeTix.Classlar;

// ReSharper disable CheckNamespace
namespace ObdeTix.SatisIslemi
// ReSharper restore CheckNamespace
{
    public partial class frmAnaSatisMenu : Form
    {
        /// <summary>
        /// Identifier passed to the constructor; the shown code acts only on 0, where it creates
        /// empty product and payment lists.
        /// </summary>
        private int _ID;
        /// <summary>
        /// The slip being edited, shared by every handler; the payment form receives this same
        /// object reference.
        /// </summary>
        private clsFisBaslik fis = new clsFisBaslik();

        #region inits

        /// <summary>
        /// The scanner component is set up here; if setup fails, an error is shown but the form
        /// still opens.
        /// </summary>
        public frmAnaSatisMenu(int ID)
        {
            InitializeComponent();
            _ID = ID;
            string hataMesaji;
            if (!clsTerminal.barkodAyarlayici(decodeComponent1, out hataMesaji)) new frmMessagaBox(frmMessagaBox.gelisTipi.Hata, hataMesaji).ShowDialog();
        }

        private void frmAnaSatisMenu_Load(object sender, EventArgs e)
        {
            // `GridDuzenle` reads `fis.Urunler`, so for a new slip the lists must exist before the
            // grid is built.
            if (_ID==0)
            {
                fis.Urunler = new List<clsUrun>();
                fis.Odemeler = new List<clsOdemeler>();
            }
            GridDuzenle();
            ToplamYaz();
        }

        #endregion

        #region Grid Efecting Functions

        /// <summary>
        /// Rebuilds the grid from scratch: the data source is cleared, a new DataTable is made from
        /// `fis.Urunler`, and the table style is replaced. The style's MappingName must match the
        /// table name for the column settings to apply.
        /// </summary>
        private void GridDuzenle()
        {
            dataGrid1.DataSource = null;
            var dt = clsTools.ToDataTable(fis.Urunler);
            dataGrid1.DataSource = dt;
            dataGrid1.TableStyles.Clear();
            DataGridTableStyle dgTs = new DataGridTableStyle();
            dgTs.MappingName = dt.TableName;
            int sayac = 0;
            // Columns are picked by position (`sayac`), not by name, so a change in the order of
            // clsUrun's properties moves every header. Positions 0, 1 and those past 9 get width
            // -1.
            foreach (DataColumn dc in dt.Columns)
            {
                var columns = new DataGridTextBoxColumn();
                #region SetValues Of Grid Columns
                // Position 2 gets a header and width only while `chkGurubu` is checked, and
                // position 3 only while `chkKodu` is; both checkboxes trigger a rebuild.
                if (sayac == 2)
                {
                    
                    if (chkGurubu.Checked)
                    {
                        columns.HeaderText = "GRUBU";
                        columns.Width = 70;
                    }
                    else columns.Width = -1;
                }
                else if (sayac == 3)
                {
                    if (chkKodu.Checked)
                    {
                        columns.HeaderText = "KODU";
                        columns.Width = 70;
                    }
                    else columns.Width = -1;
                }
                else if (sayac == 4)
                {
                    columns.HeaderText = "AÇIKLAMASI";
                    columns.Width = 120;
                }
                else if (sayac == 5)
                {
                    columns.HeaderText = "MKT";
                    columns.Width = 50;
                }
                else if (sayac == 6)
                {
                    columns.HeaderText = "B. FYT";
                    columns.Width = 50;
                    // Format "n" prints group separators and, by default, two decimals under the
                    // current culture, e.g. 1234.5 as "1,234.50" in en-US.
                    columns.Format = "n";
                }
                else if (sayac == 7)
                {
                    columns.HeaderText = "TOPLAM";
                    columns.Width = 60;
                    columns.Format = "n";
                }
                else if (sayac == 8)
                {
                    columns.HeaderText = "KDV";
                    columns.Width = 30;
                    columns.Format = "n";
                }
                else if (sayac == 9)
                {
                    columns.HeaderText = "NET";
                    columns.Width = 60;
                    columns.Format = "n";
                }
                else columns.Width = -1;
                #endregion
                columns.MappingName = dc.ColumnName;
                dgTs.GridColumnStyles.Add(columns);
                sayac++;
            }
            dataGrid1.TableStyles.Add(dgTs);
        }

        #endregion

        #region Menu

        /// <summary>
        /// `txtCari.Tag` holds the chosen customer id; a Tag that converts to 0 means no customer
        /// has been chosen yet.
        /// </summary>
        private void mnKaydet_Click(object sender, EventArgs e)
        {
            if (txtCari.Tag._ToIntegerR() == 0)
            {
                new frmMessagaBox(frmMessagaBox.gelisTipi.Uyari, "Cari Seçimi Yapmadınız.").ShowDialog();
                return;
            }
            else
            {
                UrunMiktarKontrolu();
                fis.CariID = txtCari.Tag._ToIntegerR();
                fis.SatisPersoneli = clsUser.Plaka;
                fis.Tarih = DateTime.Now;
                fis.Unvan = txtCari.Text;
                frmOdemeEkrani frm = new frmOdemeEkrani();
                frm._gelenFis = fis;
                frm.ShowDialog();
                // A `Donus` of 1 closes this form; -1 or any other value leaves the slip open for
                // more edits.
                if (frm.Donus == -1)
                {
                    return;
                }
                if (frm.Donus == 1) this.Close();
            }
        }

        #region UrunMiktarKontrolu

        /// <summary>
        /// Merges the lines per `ItemID` by adding up `Miktar`, e.g. two lines of item 7 with 3 and
        /// 2 become one entry of 5. It then reads each item's `KALAN` into `Depo`.
        /// </summary>
        private void UrunMiktarKontrolu()
        {
            List<clsUrunKontrol> Kontrol = new List<clsUrunKontrol>();
            foreach (clsUrun item in fis.Urunler)
            {
                if (Kontrol.Select(x => x.ItemID).ToList().Contains(item.ItemID))
                {
                    foreach (var unt in Kontrol.Where(x => x.ItemID == item.ItemID).ToList()) unt.Miktar += item.Miktar;
                }
                else Kontrol.Add(new clsUrunKontrol { ItemID = item.ItemID, Miktar = item.Miktar, Aciklama = item.Aciklamasi });
            }
            foreach (clsUrunKontrol ukk in Kontrol)
            {
                ukk.Depo = MyDBJop.Ornekle.CeExecuteScalar_Int(clsTools.MyConnect,
                    String.Format("SELECT KALAN FROM URUN WHERE URUNREF = {0}", ukk.ItemID));
            }
            if (Kontrol.Sum(x => x.Depo - x.Miktar) < 0)
            {
            }
        }

        /// <summary>
        /// `Eksik` is negative when more is requested than is in stock, e.g. Depo 4 and Miktar 5
        /// give -1.
        /// </summary>
        class clsUrunKontrol
        {
            public int ItemID { get; set; }
            public string Aciklama { get; set; }
            public int Depo { get; set; }
            public int Miktar { get; set; }
            public int Eksik { get { return Depo - Miktar; } }
        }

        #endregion

        private void menuItem2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        #region Buttons

        /// <summary>
        /// Pressing Enter here runs the same lookup as a scanned product barcode.
        /// </summary>
        private void txtUrunBilgisi_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) UrunGetir(txtUrunBilgisi.Text);
        }

        /// <summary>
        /// Handles the customer filter picture button. A `CariID` of 0 means the dialog closed
        /// without a choice. The customer code stored in `fis.Kodu` is passed to every product
        /// dialog.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            Ortak_Formlar.frmCariler frm = new Ortak_Formlar.frmCariler();
            frm.ShowDialog();
            if (frm.CariID != 0)
            {
                txtCari.Tag = frm.CariID;
                txtCari.Text = frm.CariUnvan;
                fis.Kodu = frm.CariKodu;
                KaraListeKontrol(frm.CariID);
            }
        }

        /// <summary>
        /// Reads column 3 of the first row for the customer id, so at least one row is expected;
        /// "K" only raises a warning, and the selection is kept.
        /// </summary>
        private void KaraListeKontrol(int p)
        {
            if(clsGenelVeriler.Ornekle.CarilerWithID(p).Rows[0][3]._ToString()=="K") new frmMessagaBox(frmMessagaBox.gelisTipi.Uyari,"Seçilen Cari Kara Listededir.\nLütfen Tahsilatı Arttırınız.").ShowDialog();
        }

        /// <summary>
        /// The balance form opens only when a customer id is set in `txtCari.Tag`.
        /// </summary>
        private void btnCariBakiye_Click(object sender, EventArgs e)
        {
            if (txtCari.Tag._ToIntegerR() != 0) new Ortak_Formlar.frmCariBakiye(txtCari.Tag._ToIntegerR(), txtCari.Text).ShowDialog();
            else new frmMessagaBox(frmMessagaBox.gelisTipi.Uyari, "Cari Seçimi Yapmadınız.").ShowDialog();
        }

        /// <summary>
        /// The grid's current row number is used as the list index, which relies on the grid rows
        /// following the order of `fis.Urunler`.
        /// </summary>
        private void btnSil_Click(object sender, EventArgs e)
        {
            if (fis.Urunler.Count > 0)
            {
                fis.Urunler.RemoveAt(dataGrid1.CurrentCell.RowNumber);
                GridDuzenle();
                ToplamYaz();
            }
        }

        #endregion
        #region Toplam
        /// <summary>
        /// Every amount is formatted with "N", so it shows two decimals with group separators.
        /// </summary>
        private void ToplamYaz()
        {
            lblToplam.Text = fis.Toplam.ToString("N");
            lblInd.Text = fis.IndMiktar.ToString("N");
            lblMasraf.Text = fis.MasMiktar.ToString("N");
            lblNet.Text = fis.Net.ToString("N");
        }
        #endregion

        #region Barkod Okuyucular
        /// <summary>
        /// All failures end in a message box, so no exception leaves this handler.
        /// </summary>
        private void decodeComponent1_DecodeEvent(object sender, HSM.Embedded.Decoding.DecodeAssembly.DecodeEventArgs e)
        {
            try
            {
                if (e.ResultCode == HSM.Embedded.Decoding.DecodeAssembly.ResultCodes.SUCCESS)
                {
                        // While `chkCariBarkode` is checked, the scan is read as a customer id;
                        // otherwise it is read as a product barcode.
                        if (chkCariBarkode.Checked) CariGetir(e.Message);
                        else UrunGetir(e.Message);

                }
                else
                {
                    if (e.DecodeException != null)
                        switch (e.DecodeException.ResultCode)
                        {
                            // A cancelled scan returns without any message.
                            case HSM.Embedded.Decoding.DecodeAssembly.ResultCodes.ERR_OP_CANCELED:
                                return;
                            case HSM.Embedded.Decoding.DecodeAssembly.ResultCodes.ERR_SCAN_TIMEOUT:
                                new frmMessagaBox(frmMessagaBox.gelisTipi.Hata, "Scan Timeout Exceeded").ShowDialog();
                                break;
                            default:
                                new frmMessagaBox(frmMessagaBox.gelisTipi.Hata, e.DecodeException.Message).ShowDialog();
                                break;
                        }
                    else new frmMessagaBox(frmMessagaBox.gelisTipi.Hata, e.Exception.Message).ShowDialog();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "OKUTMA HATASI");
            }
        }

        /// <summary>
        /// The barcode text is converted to a customer id. From the first row, column 0 gives the
        /// id, column 1 the code and column 2 the title.
        /// </summary>
        private void CariGetir(string p)
        {
            var tbl = clsGenelVeriler.Ornekle.CarilerWithID(p._ToIntegerR());
            txtCari.Tag = tbl.Rows[0][0]._ToIntegerR();
            txtCari.Text = tbl.Rows[0][2]._ToString();
            fis.Kodu = tbl.Rows[0][1]._ToString();
            // Unchecking makes the next scan go to the product lookup.
            chkCariBarkode.Checked = false;
            KaraListeKontrol(tbl.Rows[0][0]._ToIntegerR());
        }

        private void UrunGetir(string p)
        {
            // Single quotes are doubled so the text stays inside the SQL literal. The `%` on both
            // sides matches any barcode containing the text, e.g. "123" also matches "9912345".
            int urunID = MyDBJop.Ornekle.CeExecuteScalar_Int(clsTools.MyConnect, String.Format("SELECT URUNREF FROM URUN WHERE BARKOD LIKE '%{0}%'", (p ?? "").Replace("'", "''")));
            // The existing slip line for that item, if any, is passed to the dialog so it can
            // start from it.
            var frm = new frmUrunSatisBilgisiEkrani(p, 0, fis.Kodu, fis.Urunler.Where(x => x.ItemID == urunID).ToList().FirstOrDefault(), 0, 0);
            frm.ShowDialog();
            if (frm.secilen != null)
                if (frm.secilen.ItemID != 0) satirEkle(frm.secilen);
        }
        #endregion
        /// <summary>
        /// Stock check: the quantity on every line of the same item plus the new quantity must not
        /// exceed `KALAN`. Example: KALAN 10, lines of 4 and 3, new 5 gives 12, so a warning
        /// reports 2 too many and nothing is added.
        /// </summary>
        private void satirEkle(clsUrun gelenUrun)
        {
            int depo = MyDBJop.Ornekle.CeExecuteScalar_Int(clsTools.MyConnect,String.Format("SELECT KALAN FROM URUN WHERE URUNREF = {0}", gelenUrun.ItemID));
            var stokTut = fis.Urunler.Where(x => x.ItemID == gelenUrun.ItemID).Sum(x => x.Miktar) + gelenUrun.Miktar;
            if (stokTut > depo)
            {
                new frmMessagaBox(frmMessagaBox.gelisTipi.Uyari, String.Format("Depo Miktarından ({0}) Toplamda {1} miktar fazla satış yapmaya çalışıyorsunuz.\nTekrar Deneyiniz.", depo, stokTut - depo)).ShowDialog();
            }
            else
            {
                // The new line is numbered one past the current count, e.g. 4 when three lines
                // exist.
                gelenUrun.SatirID = fis.Urunler.Count + 1;
                fis.Urunler.Add(gelenUrun);
                GridDuzenle();
                ToplamYaz();
            }
        }

        #region İndirim-Masraf
        /// <summary>
        /// Shared by `chkKodu` and `chkGurubu`; it only rebuilds the grid so columns 2 and 3 are
        /// shown or hidden.
        /// </summary>
        private void chkKodu_CheckStateChanged(object sender, EventArgs e)
        {
            GridDuzenle();
        }

        private void btnInd_Click(object sender, EventArgs e)
        {
            // The second argument is 0 here and 1 in `btnMas_Click`. A `Secilen` of -1 means the
            // dialog was left without a value, and the amount is kept.
            frmSatisIndirimi frm = new frmSatisIndirimi(fis.IndMiktar, 0);
            frm.ShowDialog();
            if (frm.Secilen != -1) { fis.IndMiktar = frm.Miktar; ToplamYaz(); }
        }

        private void btnMas_Click(object sender, EventArgs e)
        {
            frmSatisIndirimi frm = new frmSatisIndirimi(fis.MasMiktar, 1);
            frm.ShowDialog();
            if (frm.Secilen != -1) { fis.MasMiktar = frm.Miktar;ToplamYaz(); }
        }
        #endregion

        /// <summary>
        /// The last argument gives the quantity of that item already on the slip.
        /// </summary>
        private void btnItemSearch_Click(object sender, EventArgs e)
        {
            Ortak_Formlar.frmUrunler urn1 = new Ortak_Formlar.frmUrunler();
            urn1.ShowDialog();
            if (urn1.UrunID != 0)
            {
                var frm = new frmUrunSatisBilgisiEkrani(urn1.UrunKodu, 1, fis.Kodu,
                    fis.Urunler.Where(x => x.ItemID == urn1.UrunID).ToList().FirstOrDefault(), 0, fis.Urunler.Where(x => x.ItemID == urn1.UrunID).Sum(x => x.Miktar));
                frm.ShowDialog();
                if (frm.secilen != null)
                    if (frm.secilen.ItemID != 0) satirEkle(frm.secilen);
            }
            else
            {
                new frmMessagaBox(frmMessagaBox.gelisTipi.Bilgilendirme, "Ürün seçilmemiştir.").ShowDialog();
            }
        }


        private void dataGrid1_DoubleClick(object sender, EventArgs e)
        {
            if (fis.Urunler.Count > 0)
            {
                // `diger` is the quantity of the same item on the other lines. For example, lines
                // of item 7 with 3 and 2, with the 3-line double-clicked, give 5 - 3 = 2.
                var diger = fis.Urunler.Where(x => x.ItemID == fis.Urunler[dataGrid1.CurrentCell.RowNumber].ItemID).Sum(x => x.Miktar) - fis.Urunler[dataGrid1.CurrentCell.RowNumber].Miktar;
                frmUrunSatisBilgisiEkrani frm = new frmUrunSatisBilgisiEkrani("", 0, fis.Kodu, fis.Urunler[dataGrid1.CurrentCell.RowNumber],0,diger);
                frm.ShowDialog();
                // The edited product replaces only the line that was double-clicked, which keeps
                // its own line number. A dialog closed without a choice leaves the slip as it was.
                if (frm.secilen != null && frm.secilen.ItemID != 0)
                {
                    // When the returned item is already on the slip, the loop replaces only the
                    // clicked index; otherwise it is added as a new line.
                    if (fis.Urunler.Select(x => x.ItemID).Contains(frm.secilen.ItemID))
                    {
                        for (int i = 0; i < fis.Urunler.Count; i++)
                        {
                            if (i == dataGrid1.CurrentCell.RowNumber)
                            {
                                frm.secilen.SatirID = fis.Urunler[i].SatirID;
                                fis.Urunler[i] = frm.secilen;
                            }
                        }
                    }
                    else
                    {
                        frm.secilen.SatirID = fis.Urunler.Count +1;
                        fis.Urunler.Add(frm.secilen);
                    }
                    GridDuzenle();
                    ToplamYaz();
                }
            }
        }
        /// <summary>
        /// Every keystroke is swallowed, so the customer field can only be filled by the search
        /// dialog or a scan.
        /// </summary>
        private void txtCari_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
    }
}
