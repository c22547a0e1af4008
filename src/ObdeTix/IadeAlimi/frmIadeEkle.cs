/*
 * Builds or edits a return slip held in `fis`, which is a customer (cari) plus a list of product
 * lines. The constructor stores the slip ID and sets up the barcode decoder, and Load then either
 * fetches the stored slip or starts an empty line list. Products arrive by scan, by a typed
 * barcode plus Enter, or from a picker form. Each one passes through frmIadeliUrun before it is
 * appended, and every change to the lines rebuilds the grid through GridDuzenle. Saving inserts
 * the slip when the ID is 0 and updates it otherwise.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using ObdeTix.Classlar;
using ObdeTix.Ortak_Formlar;

namespace ObdeTix.IadeAlimi
{
    public partial class frmIadeEkle : Form
    {
        clsIadeB fis = new clsIadeB(); //iade fiş sınıfı içinde satırlardan oluşan liste barındırıyor

        /// <summary>
        /// An ID of 0 means a new slip. A positive ID is loaded in frmIadeEkle_Load, so the form's
        /// behaviour depends on this value until Load replaces `fis`.
        /// </summary>
        public frmIadeEkle(int ID)
        {
            InitializeComponent();
            fis.KayitID = ID; // parametre olarak gelen iade fişi ID
            this.Text = ID > 0 ? "İADE GÜNCELLE" : "İADE EKLE";

            //bu satır sıcak akatarmadan sonra program içinde tekrar barkod okutabilmemiz için yazılmaktadır.
            string bHata;
            //BARKOD DONANIMINI KUR
            if (!clsTerminal.barkodAyarlayici(decodeComponent1,out bHata))
            {
                // A decoder setup failure only shows the error; construction continues and the
                // form still opens.
                new frmMessagaBox(frmMessagaBox.gelisTipi.Hata, bHata).ShowDialog();
            }
        }
        private void mnYardim_Click(object sender, EventArgs e)
        {
            new frmYardim(13).ShowDialog();
        }
        private void mnKapat_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void txtCari_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking every key as handled stops typing in the customer box, so its text changes
            // only through CariGetir or btnCariFiltre_Click.
            e.Handled = true;
        }
        private void txtUrunBilgisi_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) UrunGetir(txtUrunBilgisi.Text);
        }
        private void btnSil_Click(object sender, EventArgs e)
        {
            // The count check covers the empty list, and the grid's current row number is used
            // directly as the list index.
            if (fis.Satirlar.Count > 0)
            {
                fis.Satirlar.RemoveAt(dataGrid1.CurrentCell.RowNumber);
                GridDuzenle();
            }
        }
        private void chkKodu_CheckStateChanged(object sender, EventArgs e)
        {
            this.GridDuzenle();
        }
        private void GridDuzenle()
        {
            // Unbinding first makes the grid drop the old table before the freshly built one is
            // bound.
            dataGrid1.DataSource = null;
            DataTable dt;
            dataGrid1.DataSource = dt = clsTools.ToDataTable(fis.Satirlar);
            // The style is rebuilt on each call so the current KD checkbox state is applied to the
            // code column.
            dataGrid1.TableStyles.Clear();
            DataGridTableStyle dgTbStyle = new DataGridTableStyle();
            // A DataGrid applies a table style only when its MappingName equals the bound table's
            // name.
            dgTbStyle.MappingName = dt.TableName;
            int GridCounter = 0;
            foreach (DataColumn _DColumns in dt.Columns)
            {
                DataGridTextBoxColumn column = new DataGridTextBoxColumn();
                // Positions are column indexes in `dt`. Positions 0, 1, 2 and 8 get width -1, and
                // any position past 8 keeps default width and header.
                if (GridCounter == 0 || GridCounter == 1 || GridCounter == 2 || GridCounter == 8)
                    column.Width = -1;
                else if (GridCounter == 3)
                {
                    // KD switches the code column between 70 pixels wide and width -1.
                    if (chkKodu.Checked)
                    {
                        column.HeaderText = "KODU";
                        column.Width = 70;
                    }
                    else column.Width = -1;
                }
                else if (GridCounter == 4)
                {
                    column.HeaderText = "AÇIKLAMASI";
                    column.Width = 120;
                }
                else if (GridCounter == 5)
                {
                    column.HeaderText = "MKT";
                    column.Width = 40;
                }
                else if (GridCounter == 6)
                {
                    column.HeaderText = "TPL";
                    column.Width = 40;
                    // The "n" format shows the total as a number with group separators and
                    // decimals.
                    column.Format = "n";
                }
                else if (GridCounter == 7)
                {
                    column.HeaderText = "ARZ";
                    column.Width = 28;
                }

                column.MappingName = _DColumns.ColumnName;
                dgTbStyle.GridColumnStyles.Add(column);
                GridCounter++;
            }
            dataGrid1.TableStyles.Add(dgTbStyle);
        }

        private void decodeComponent1_DecodeEvent(object sender, HSM.Embedded.Decoding.DecodeAssembly.DecodeEventArgs e)
        {
            try
            {
                // A zero result code takes the success path. While chkCariBarkode is ticked the
                // scan is a customer ID; CariGetir then unticks it, so later scans add products.
                if (e.ResultCode == 0)
                {
                    if (chkCariBarkode.Checked)
                        CariGetir(e.Message);
                    else
                        UrunGetir(e.Message);
                }
                else
                {
                    // Without a decode exception, the general Exception's message is shown
                    // instead.
                    if (e.DecodeException != null)
                        switch (e.DecodeException.ResultCode)
                        {
                            case HSM.Embedded.Decoding.DecodeAssembly.ResultCodes.DEV_INVALID_READER_DATA:
                                break; //READER NULL GELDIĞİNDE UYARI VERMİYORUZ
                            case HSM.Embedded.Decoding.DecodeAssembly.ResultCodes.DS_SCAN_TIMEOUT_EXCEEDED:
                                new frmMessagaBox(frmMessagaBox.gelisTipi.Hata, "Scan Timeout Exceeded").ShowDialog();
                                break;
                            default:
                                new frmMessagaBox(frmMessagaBox.gelisTipi.Hata, e.DecodeException.Message).ShowDialog();
                                break;
                        }
                    else
                        new frmMessagaBox(frmMessagaBox.gelisTipi.Hata, e.Exception.Message).ShowDialog();
                }
            }
            catch (Exception _Exception)
            {
                // Exceptions from the lookups also land here, for example a customer ID with no
                // matching row.
                MessageBox.Show(_Exception.Message, "OKUTMA HATASI");
            }
        }
        private void CariGetir(string p)
        {
            // The scanned text is turned into an integer customer ID. Columns are read as 0 = ID,
            // 1 = code, 2 = name, and an empty result makes Rows[0] throw.
            DataTable dt = clsGenelVeriler.Ornekle.CarilerWithID(p._ToIntegerR());
            fis.CariID = dt.Rows[0][0]._ToIntegerR();
            txtCari.Tag = dt.Rows[0][0]._ToIntegerR();
            txtCari.Text = dt.Rows[0][2]._ToString();
            fis.CariKodu = dt.Rows[0][1]._ToString();
            fis.CariUnvan = dt.Rows[0][2]._ToString();
            // Unticking sends the following scans to UrunGetir.
            chkCariBarkode.Checked = false;
        }
        private void btnKaydet_Click(object sender, EventArgs e)
        {
            if (new frmMessagaBox(frmMessagaBox.gelisTipi.Soru_YES_NO, "İade Fişiniz " + (fis.KayitID > 0 ? "Güncellenecektir" : "Kaydedilecektir") + ".\nOnaylıyor musunuz?").ShowDialog() == DialogResult.Yes)
            {
                // A new slip is stamped with the current time and inserted; on failure the method
                // returns and the form stays open. An existing slip is updated, then the form
                // closes.
                if (fis.KayitID == 0)
                {
                    fis.Tarih = System.DateTime.Now;
                    if (!clsIadeAlimi.Ornekle.iadeKaydet(fis))
                    {
                        new frmMessagaBox(frmMessagaBox.gelisTipi.Hata, "Hata: İade fişi sisteme eklenemedi.").ShowDialog();
                        return;
                    }
                }
                else clsIadeAlimi.Ornekle.iadeGuncelle(fis);
                this.Close();
            }
        }
        private void frmIadeEkle_Load(object sender, EventArgs e)
        {
            if (fis.KayitID > 0)
            {
                // The whole `fis` object is replaced by the stored slip, including its line list.
                fis = clsIadeAlimi.Ornekle.Getir(fis.KayitID);
                txtCari.Tag = fis.CariID;
                txtCari.Text = fis.CariUnvan;
                GridDuzenle();
            }
            else fis.Satirlar = new List<clsIadeS>();

        }

        private void dataGrid1_DoubleClick(object sender, EventArgs e)
        {
            if (fis.Satirlar.Count > 0)
            {
                // The line at the grid's current row is edited. An UrunID of 0 coming back from
                // the editor counts as a cancel and leaves the line as it was.
                frmIadeliUrun fr = new frmIadeliUrun(fis.Satirlar[dataGrid1.CurrentCell.RowNumber]);
                fr.ShowDialog();
                if (fr._fisS.UrunID != 0)
                {
                    fis.Satirlar[dataGrid1.CurrentCell.RowNumber] = fr._fisS;
                    GridDuzenle();
                }
            }
        }

        private void UrunGetir(string p)
        {
            int UrunID = 0; string Kodu = string.Empty, Aciklamasi = string.Empty; double TopFiyat = 0;
            // Apostrophes are doubled so the barcode fits inside the quoted SQL literal.
            string barkod = p == null ? string.Empty : p.Replace("'", "''");
            // LIKE '%...%' matches any barcode containing the text. With several matches the loop
            // keeps the last row; with none, UrunID stays 0 and the editor opens with empty
            // fields.
            foreach (DataRow dr in MyDBJop.Ornekle.CeExecuteReader(clsTools.MyConnect, string.Format("SELECT URUNREF, KODU, CINSI, FIYAT FROM URUN WHERE {0}", string.Format(" BARKOD LIKE '%{0}%'", barkod)), CommandType.Text).Rows)
            {
                UrunID = dr[0]._ToIntegerR();
                Kodu = dr[1]._ToString();
                Aciklamasi = dr[2]._ToString();
                TopFiyat = dr[3]._ToDoubleR();
            }
            frmIadeliUrun fr = new frmIadeliUrun(new clsIadeS() { UrunID = UrunID, Kodu = Kodu, Aciklamasi = Aciklamasi, Toplam = TopFiyat });
            fr.ShowDialog();
            if (fr._fisS.UrunID != 0)
            {
                // Lines are numbered from 1 by count, so a slip with two lines gives the new line
                // SatirID 3.
                fr._fisS.SatirID = fis.Satirlar.Count + 1;
                fis.Satirlar.Add(fr._fisS);
                GridDuzenle();
            }
        }

        private void btnItemSearch_Click(object sender, EventArgs e)
        {
            frmUrunler fr = new frmUrunler();
            fr.ShowDialog(); //EĞER ÜRÜN SEÇİLMİŞSE
            // An UrunID of 0 from the picker means nothing was chosen, which shows the info
            // message instead.
            if (fr.UrunID != 0)
            {
                frmIadeliUrun fr2 = new frmIadeliUrun(new clsIadeS() { UrunID = fr.UrunID, Kodu = fr.UrunKodu, Aciklamasi
                    = fr.UrunAciklama, Toplam = fr.BirimFiyat });
                fr2.ShowDialog();
                if (fr2._fisS.UrunID != 0)
                {
                    fr2._fisS.SatirID = fis.Satirlar.Count + 1;
                    fis.Satirlar.Add(fr2._fisS);
                    GridDuzenle();
                }
            }
            else
                new frmMessagaBox(frmMessagaBox.gelisTipi.Bilgilendirme, "Ürün seçilmemiştir.").ShowDialog();
        }

        private void btnCariFiltre_Click(object sender, EventArgs e)
        {
            frmCariler fr = new frmCariler();
            fr.ShowDialog();
            // A CariID of 0 means the picker closed without a choice, and the current customer is
            // kept.
            if (fr.CariID != 0)
            {
                fis.CariID = fr.CariID;
                txtCari.Tag = fr.CariID;
                txtCari.Text = fr.CariUnvan;
                fis.CariKodu = fr.CariKodu;
                fis.CariUnvan = fr.CariUnvan;
            }
        }
    }
}
