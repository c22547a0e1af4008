/*
 * Exercises the sales screens against a terminal database seeded by Ortam.UrunVeCari, then checks
 * the saved sale rows, stock, customer balance and shown messages. Most tests open frmAnaSatisMenu
 * inside Ekran.Calistir and pass handlers in the order the screens should appear: customer search,
 * product line screen, discount and expense entry, and payments. One test saves a clsFisBaslik
 * through clsSatisIslemi directly, and one feeds scanner reads by calling the form's private
 * decode handler. Going by the assertions, the seed holds product 10 at 12.5 with barcode 8690001
 * and stock 8, product 11 at 5 with 10 % KDV and stock 20, customer 100 with balance 50, and a
 * blacklisted customer 101.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ObdeTix;
using ObdeTix.Classlar;
using ObdeTix.Ortak_Formlar;
using ObdeTix.SatisIslemi;
using Xunit;

namespace VeltaLin.Tests
{
    public class SatisTestleri
    {
        static DataRowCollection Yerel(string sql)
        {
            return MyDBJop.Ornekle.CeExecuteReader(clsTools.MyConnect, sql).Rows;
        }

        /// <summary>The line screen: quantity typed, then Enter, which presses EKLE.</summary>
        static Action<Form> Miktar(string miktar)
        {
            // Unlike the Miktar helper in the shipment tests, which presses mnTamam, this one
            // leaves the press to the Enter key.
            return f => Ekran.Tusla(f, "txtMiktar", miktar);
        }

        [Fact]
        public void Satis_cari_urun_indirim_ve_odemelerle_kaydedilir_stok_ve_bakiye_degisir()
        {
            using (var o = new Ortam())
            {
                o.UrunVeCari();
                // A 3 to 5 tier at 12 for c100 and u10, valid from yesterday to tomorrow; quantity
                // 3 of cay later picks it up.
                o.Yerel("INSERT INTO OZEL_FIYAT (CARI_KODU, TM_KODU, MIN_, MAX_, U_PRC, TARIH_1, TARIH_2) VALUES ('c100', 'u10', 3, 5, 12, @p0, @p1)", DateTime.Today.AddDays(-1), DateTime.Today.AddDays(1));
                Ekran.Calistir(() =>
                {
                    var satis = Ekran.Goster(new frmAnaSatisMenu(0));
                    // The first search is answered by choosing market through quick search; the
                    // second, further down, picks bakkal from the result grid.
                    Ekran.Bas(satis, "btnCariFiltre");
                    Assert.Equal("market", Ekran.Alan<TextBox>(satis, "txtCari").Text);
                    Ekran.Bas(satis, "btnCariFiltre");
                    // The barcode opens the line screen, answered with 2; btnItemSearch then opens
                    // a search for seker, taken with 4.
                    Ekran.Enter(satis, "txtUrunBilgisi", "8690001");
                    Ekran.Bas(satis, "btnItemSearch");
                    // The first line is edited from 2 to 3, into the customer's tier, the second
                    // deleted and added again.
                    Ekran.Sec(satis, 0);
                    // Double-clicking the selected row reopens its line screen, which is answered
                    // with 3.
                    Ekran.Cift(satis, "dataGrid1");
                    Ekran.Sec(satis, 1);
                    // Deleting row 1 and searching again leaves seker as one line of 2, not 4 plus
                    // 2, as the SIPARIS_S check shows.
                    Ekran.Bas(satis, "btnSil");
                    Ekran.Bas(satis, "btnItemSearch");
                    // The first discount entry sets 5; the second types 9 but is cancelled, so
                    // lblInd still shows 5. btnMas then enters 1.5 as an expense.
                    Ekran.Bas(satis, "btnInd");
                    Ekran.Bas(satis, "btnInd");
                    Ekran.Bas(satis, "btnMas");
                    Assert.Equal(5.0.ToString("N"), Ekran.Alan<Label>(satis, "lblInd").Text);
                    Ekran.Bas(satis, "btnCariBakiye");
                    // Saving opens the payment form: two payments are added, 20 of the default
                    // type and 7 by credit card, then the first is edited to 25 and the second
                    // deleted, and two Evet handlers finish the save.
                    Ekran.Bas(satis, "mnKaydet");
                },
                    // The blacklisted customer through quick search, then the customer from the list.
                    f => { Ekran.Yaz(f, "txtVeri", "mark"); Ekran.Bas(f, "btnAra"); Ekran.Bas(f, "btnHizliAramayaEkle"); Ekran.Bas(f, "btnHizliArama"); },
                    Ekran.Tamam,
                    f => f.Controls.OfType<Button>().Single(b => b.Text == "c101|market").PerformClick(),
                    Ekran.Tamam,
                    f => { Ekran.Yaz(f, "txtVeri", "bak"); Ekran.Bas(f, "btnAra"); Ekran.Cift(f, "dataGrid1"); },
                    Miktar("2"),
                    f => { Ekran.Yaz(f, "txtVeri", "sek"); Ekran.Bas(f, "btnAra"); Ekran.Cift(f, "dataGrid1"); },
                    Miktar("4"),
                    Miktar("3"),
                    f => { Ekran.Yaz(f, "txtVeri", "sek"); Ekran.Bas(f, "btnAra"); Ekran.Cift(f, "dataGrid1"); },
                    Miktar("2"),
                    f => { Ekran.Yaz(f, "txtMiktar", "5"); Ekran.Bas(f, "mnTamam"); },
                    f => { Ekran.Yaz(f, "txtMiktar", "9"); Ekran.Bas(f, "mnIptal"); },
                    f => { Ekran.Yaz(f, "txtMiktar", 1.5.ToString()); Ekran.Bas(f, "mnTamam"); },
                    f => { Assert.Equal(50.0.ToString("N"), Ekran.Alan<Label>(f, "lblBakiye").Text); f.Close(); },
                    f =>
                    {
                        Assert.Equal(50.0.ToString("N"), Ekran.Alan<Label>(f, "lblOncekiBakiye").Text);
                        Ekran.Bas(f, "btnOdemeEkle");
                        Ekran.Bas(f, "btnOdemeEkle");
                        Ekran.Sec(f, 0);
                        Ekran.Cift(f, "dataGrid1");
                        Ekran.Sec(f, 1);
                        Ekran.Bas(f, "btnOdemeyiSil");
                        Ekran.Bas(f, "mnKaydet");
                    },
                    f => { Ekran.Yaz(f, "txtTutar", "20"); Ekran.Bas(f, "mnKaydet"); },
                    f => { Ekran.Alan<RadioButton>(f, "rd2KrediKarti").Checked = true; Ekran.Yaz(f, "txtTutar", "7"); Ekran.Bas(f, "mnKaydet"); },
                    f => { Ekran.Yaz(f, "txtTutar", "25"); Ekran.Bas(f, "mnKaydet"); },
                    Ekran.Evet, Ekran.Evet);

                // cay 3 x 12 (tier) = 36; seker 2 x 5 + 10 % KDV = 11; less 5 discount, plus 1.5 expense.
                Assert.Equal(new object[] { 100, "c100", 47.0, 5.0, 1.5, 43.5, 25.0, 0, "34ABC12" },
                    Yerel("SELECT CARI_ID, KODU, TOPLAM, IND_MIKTAR, MAS_MIKTAR, GENEL_TOPLAM, ODEMELER, AKTARILDI, PLAKA_ID FROM SIPARIS_B")[0].ItemArray.Select(v => v is long ? (object)Convert.ToInt32(v) : v));
                Assert.Equal(new[] { "10:3", "11:2" }, Yerel("SELECT TM_ID, MIKTAR FROM SIPARIS_S ORDER BY TM_ID").Cast<DataRow>().Select(r => r[0] + ":" + r[1]));
                Assert.Equal(new object[] { 1, "NAKİT TAHSİLAT", 25.0 }, Yerel("SELECT TYPE, CINSI, TUTAR FROM ODEMELER")[0].ItemArray);
                Assert.Equal(1, Yerel("SELECT ID FROM ODEMELER").Count);
                // Stock fell by the sold quantities: cay 8 - 3 = 5 and seker 20 - 2 = 18.
                Assert.Equal(new[] { 5.0, 18.0 }, Yerel("SELECT KALAN FROM URUN ORDER BY URUNREF").Cast<DataRow>().Select(r => (double)r[0]));
                // 50 before, plus the 43.5 total, less the 25 paid, gives 68.5.
                Assert.Equal(68.5, clsCariBakiye.Ornekle.BakiyeGetir(100));
                Assert.Contains("Siparişiniz Eklenmiştir.\r\nYazdırmak İster misiniz?", Ekran.Mesajlar);
                Assert.StartsWith("Seçilen Cari Kara Listededir.", Ekran.Mesajlar[3]);
            }
        }

        [Fact]
        public void Urunsuz_ve_odemesiz_fis_kaydedilmez()
        {
            using (var o = new Ortam())
            {
                o.UrunVeCari();
                Ekran.Calistir(() =>
                {
                    var satis = Ekran.Goster(new frmAnaSatisMenu(0));
                    Ekran.Bas(satis, "btnCariFiltre");
                    // Only a customer is chosen; mnKaydet here and again on the payment form, with
                    // no lines and no payment, is refused, and no SIPARIS_B row is written.
                    Ekran.Bas(satis, "mnKaydet");
                },
                    f => { Ekran.Yaz(f, "txtVeri", "bak"); Ekran.Bas(f, "btnAra"); Ekran.Cift(f, "dataGrid1"); },
                    f => Ekran.Bas(f, "mnKaydet"), Ekran.Evet, Ekran.Tamam, Ekran.Evet);

                Assert.Equal("Hareketi Olmayan Fiş Eklenemez", Ekran.Mesajlar[3]);
                Assert.Equal(0, Yerel("SELECT ID FROM SIPARIS_B").Count);
            }
        }

        [Fact]
        public void Stok_kontrolu_bir_urunun_butun_satirlarini_sayar_sifir_ve_fazla_miktari_reddeder_duzenleme_tek_satiri_degistirir()
        {
            using (var o = new Ortam())
            {
                o.UrunVeCari();
                var miktarlar = new List<int>();
                Ekran.Calistir(() =>
                {
                    var satis = Ekran.Goster(new frmAnaSatisMenu(0));
                    // First barcode: 0 and then 9 are refused against stock 8, and 5 is accepted.
                    // Second barcode: 4 would bring the product to 9, so it is refused and the
                    // total stays at 5 × 12.5 = 62.5.
                    Ekran.Enter(satis, "txtUrunBilgisi", "8690001");
                    Ekran.Enter(satis, "txtUrunBilgisi", "8690001");
                    Assert.Equal(62.5.ToString("N"), Ekran.Alan<Label>(satis, "lblToplam").Text);
                    // A second line of the same product; editing it changes that line alone, and
                    // an edit closed without a choice changes nothing.
                    Ekran.Enter(satis, "txtUrunBilgisi", "8690001");
                    // Row 1 is the third barcode's line of 2. Editing it to 1 leaves row 0 at 5,
                    // giving (5 + 1) × 12.5 = 75, and the second double-click's screen is closed
                    // without a choice.
                    Ekran.Sec(satis, 1);
                    Ekran.Cift(satis, "dataGrid1");
                    Ekran.Cift(satis, "dataGrid1");
                    // Ekran.Alan reads the form's fis field, so the quantities come from the sale
                    // object and not from the grid.
                    miktarlar.AddRange(Ekran.Alan<clsFisBaslik>(satis, "fis").Urunler.Select(u => u.Miktar));
                    Assert.Equal(75.0.ToString("N"), Ekran.Alan<Label>(satis, "lblToplam").Text);
                },
                    f => { Ekran.Enter(f, "txtMiktar", "0"); Ekran.Bas(f, "mnEkle"); }, Ekran.Tamam,
                    f => { Ekran.Enter(f, "txtMiktar", "9"); Ekran.Bas(f, "mnEkle"); }, Ekran.Tamam,
                    Miktar("5"),
                    Miktar("4"), Ekran.Tamam,
                    Miktar("2"), Miktar("1"), f => f.Close());

                Assert.Equal(new[] { "Miktar 0'dan büyük olmalıdır.", "Depo Miktarından Fazla Ürün Satışı Yapamazsınız!!!" }, new[] { Ekran.Mesajlar[1], Ekran.Mesajlar[3] });
                // The 5 already on the sale plus 4 is 9, one over the stock of 8.
                Assert.StartsWith("Depo Miktarından (8) Toplamda 1 miktar fazla", Ekran.Mesajlar[6]);
                Assert.Equal(new[] { 5, 1 }, miktarlar);
            }
        }

        [Fact]
        public void Ozel_fiyat_miktar_kademesine_ve_bugunun_tarihine_gore_secilir()
        {
            using (var o = new Ortam())
            {
                o.UrunVeCari();
                o.Yerel("INSERT INTO OZEL_FIYAT (CARI_KODU, TM_KODU, MIN_, MAX_, U_PRC, TARIH_1, TARIH_2) VALUES ('c100', 'u10', 5, 10, 11, @p0, @p1)", DateTime.Today.AddDays(-1), DateTime.Today.AddDays(1));
                o.Yerel("INSERT INTO OZEL_FIYAT (CARI_KODU, TM_KODU, MIN_, MAX_, U_PRC, TARIH_1, TARIH_2) VALUES ('c100', 'u10', 11, 20, 9, @p0, @p1)", DateTime.Today.AddDays(-9), DateTime.Today.AddDays(-1));
                // Raising the stock to 20 keeps quantity 15 from being refused by the stock check.
                o.Yerel("UPDATE URUN SET KALAN = 20 WHERE URUNREF = 10");
                var fiyatlar = new List<double>();
                Ekran.Calistir(() =>
                {
                    // Each pass opens a new line screen for the same barcode and customer c100 and
                    // reads the unit price chosen: 6 falls in the current 5 to 10 tier at 11; 15
                    // fits only the 11 to 20 tier that ended yesterday, so the list price 12.5
                    // stands; 2 is below every tier.
                    for (int i = 0; i < 3; i++)
                    {
                        var satir = new frmUrunSatisBilgisiEkrani("8690001", 0, "c100", null, 0, 0);
                        satir.ShowDialog();
                        fiyatlar.Add(satir.secilen.BirimF);
                    }
                }, Miktar("6"), Miktar("15"), Miktar("2"));
                Assert.Equal(new[] { 11, 12.5, 12.5 }, fiyatlar);
            }
        }

        [Fact]
        public void Cari_bakiyesine_3_tipi_odeme_girmez()
        {
            using (var o = new Ortam())
            {
                o.UrunVeCari();
                // Built without any form: 10 × 5 = 50, plus 10 % KDV, is 55.
                var fis = new clsFisBaslik
                {
                    CariID = 100, Kodu = "c100", Unvan = "bakkal", Tarih = DateTime.Now,
                    Urunler = new List<clsUrun> { new clsUrun { ItemID = 11, Miktar = 10, BirimF = 5, Kdv = 10 } },
                    Odemeler = new List<clsOdemeler> { new clsOdemeler { Type = 1, Tutar = 10 }, new clsOdemeler { Type = 3, Tutar = 20 } }
                };
                Assert.True(clsSatisIslemi.Ornekle.SatisKaydet(fis) > 0);
                // Of the two payments, only the type 1 payment of 10 lowers the balance; the type
                // 3 payment of 20 does not.
                Assert.Equal(50 + 55 - 10, clsCariBakiye.Ornekle.BakiyeGetir(100));
                // The header's ODEMELER is still 30, the sum of both payments.
                Assert.Equal(30.0, Yerel("SELECT ODEMELER FROM SIPARIS_B")[0][0]);
            }
        }

        [Fact]
        public void Okutulan_cari_ve_urun_satisa_girer_kara_listedeki_cari_uyarilir()
        {
            using (var o = new Ortam())
            {
                o.UrunVeCari();
                Ekran.Calistir(() =>
                {
                    var satis = Ekran.Goster(new frmAnaSatisMenu(0));
                    // The scanner event handler is private, so it is found by reflection and
                    // called with a successful read.
                    var okuyucu = satis.GetType().GetMethod("decodeComponent1_DecodeEvent", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                    okuyucu.Invoke(satis, new object[] { null, new HSM.Embedded.Decoding.DecodeAssembly.DecodeEventArgs(HSM.Embedded.Decoding.DecodeAssembly.ResultCodes.SUCCESS, "101") });
                    // The read 101 is taken as a customer: txtCari's Tag becomes 101 and
                    // chkCariBarkode is unchecked afterwards.
                    Assert.Equal(101, Ekran.Alan<TextBox>(satis, "txtCari").Tag);
                    Assert.False(Ekran.Alan<CheckBox>(satis, "chkCariBarkode").Checked);
                    okuyucu.Invoke(satis, new object[] { null, new HSM.Embedded.Decoding.DecodeAssembly.DecodeEventArgs(HSM.Embedded.Decoding.DecodeAssembly.ResultCodes.SUCCESS, "8690002") });
                    // 8690002 is product 11: 3 × 5 = 15, plus 10 % KDV, gives lblNet 16.5.
                    Assert.Equal(16.5.ToString("N"), Ekran.Alan<Label>(satis, "lblNet").Text);
                }, Ekran.Tamam, Miktar("3"));
                Assert.StartsWith("Seçilen Cari Kara Listededir.", Ekran.Mesajlar[0]);
            }
        }
    }
}
