using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ObdeTix;
using ObdeTix.Classlar;
using Xunit;

namespace VeltaLin.Tests
{
    /// <summary>Jobs that talk to the central server: loading salesmen, data update, day end.</summary>
    public class MerkezTestleri
    {
        static DataRowCollection Yerel(string sql)
        {
            return MyDBJop.Ornekle.CeExecuteReader(clsTools.MyConnect, sql).Rows;
        }

        [Fact]
        public void Kullanici_yukleme_satis_elemanlarini_ve_ambarlarini_kopyalar()
        {
            using (var o = new Ortam().Sunucu())
            {
                o.Merkez("INSERT INTO LG_SLSMAN (FIRMNR, CODE, DEFINITION_, SPECODE) VALUES (100, '34ABC12', 'KADIKÖY', '1234')");
                o.Merkez("INSERT INTO LG_SLSMAN (FIRMNR, CODE, DEFINITION_, SPECODE) VALUES (200, '34ZZZ00', 'BAŞKA FİRMA', '1')");
                o.Merkez("INSERT INTO L_CAPIWHOUSE (FIRMNR, NR, NAME, DIVISNR, FACTNR, COSTGRP) VALUES (100, 4, 'KADIKÖY', 1, 2, 3)");
                Ekran.Calistir(() => Ekran.Bas(Ekran.Goster(new frmLogin()), "btnUser"), Ekran.Tamam);

                var kisiler = Yerel("SELECT PLAKA, SIFRE, ACIKLAMA, AMBARNO, DIVISNR, FACTNR, COSTGRP FROM PERSON");
                Assert.Equal(1, kisiler.Count);
                Assert.Equal(new object[] { "34ABC12", "1234", "KADIKÖY", 4, 1, 2, 3 }, kisiler[0].ItemArray.Select(v => v is long ? (object)Convert.ToInt32(v) : v));
                Assert.Equal("Kullanıcılar Kaydedildi.", Ekran.Mesajlar.Single());
            }
        }

        [Fact]
        public void Veri_guncelleme_urun_fiyat_stok_cari_kampanya_ve_grubu_ceker()
        {
            using (var o = new Ortam().Sunucu())
            {
                o.Merkez("INSERT INTO URUN_GURUPLARI (ACIKLAMA, BIZIM) VALUES ('İÇECEK', 1)");
                o.Merkez("INSERT INTO LG_100_ITEMS (LOGICALREF, CODE, NAME, SPECODE) VALUES (10, 'ÇAY-1', 'ÇAY  İKİ', 'GRP')");
                o.Merkez("INSERT INTO LG_100_ITEMS (LOGICALREF, CODE, NAME, SPECODE) VALUES (11, 'ŞEKER', 'TOZ ŞEKER', 'GRP')");
                o.Merkez("INSERT INTO LG_100_ITEMS (LOGICALREF, CODE, NAME, SPECODE4) VALUES (12, 'ESKİ', 'ESKİ ÜRÜN', 'X')");
                o.Merkez("INSERT INTO LG_100_UNITBARCODE (ITEMREF, BARCODE) VALUES (10, '8690001')");
                // Several prices for one product: the newest one stands.
                o.Merkez("INSERT INTO LG_100_PRCLIST (CARDREF, PRICE, CYPHCODE, CAPIBLOCK_CREADEDDATE) VALUES (10, 12.5, 'BOLGE1', @p0)", new DateTime(2026, 6, 1));
                o.Merkez("INSERT INTO LG_100_PRCLIST (CARDREF, PRICE, CYPHCODE, CAPIBLOCK_CREADEDDATE) VALUES (10, 10, 'BOLGE1', @p0)", new DateTime(2026, 1, 1));
                o.Merkez("INSERT INTO LG_100_PRCLIST (CARDREF, PRICE, CYPHCODE, CAPIBLOCK_CREADEDDATE) VALUES (11, 5, 'BASKA', @p0)", new DateTime(2026, 1, 1));
                // Stock: positive on-hand rows of the user's warehouse only.
                o.Merkez("INSERT INTO L_CAPIWHOUSE (FIRMNR, NR, NAME) VALUES (100, 1, 'BOLGE1')");
                o.Merkez("INSERT INTO L_CAPIWHOUSE (FIRMNR, NR, NAME) VALUES (100, 2, 'DEPO')");
                o.Merkez("INSERT INTO LV_100_01_GNTOTST (STOCKREF, INVENNO, ONHAND) VALUES (10, 1, 5)");
                o.Merkez("INSERT INTO LV_100_01_GNTOTST (STOCKREF, INVENNO, ONHAND) VALUES (10, 1, 3)");
                o.Merkez("INSERT INTO LV_100_01_GNTOTST (STOCKREF, INVENNO, ONHAND) VALUES (10, 1, -2)");
                o.Merkez("INSERT INTO LV_100_01_GNTOTST (STOCKREF, INVENNO, ONHAND) VALUES (10, 2, 100)");
                o.Merkez("INSERT INTO LG_100_CLCARD (LOGICALREF, CODE, DEFINITION_, ADRESSNO, SPECODE5) VALUES (100, 'C100', 'BAKKAL ÖZGÜR', 'K', 'BOLGE1')");
                o.Merkez("INSERT INTO LG_100_CLCARD (LOGICALREF, CODE, DEFINITION_, SPECODE5) VALUES (101, 'C101', 'BAŞKA BÖLGE', 'BOLGE2')");
                o.Merkez("INSERT INTO LV_100_01_GNTOTCL (CARDREF, TOTTYP, DEBIT, CREDIT) VALUES (100, 1, 150.456, 50)");
                o.Merkez("INSERT INTO OZEL_FIYAT (CARI_KODU, TM_KODU, MIN_, MAX_, U_PRC, TARIH_1, TARIH_2) VALUES ('C100', 'ÇAY-1', 10, 20, 11, @p0, @p1)", DateTime.Today.AddDays(-1), DateTime.Today.AddDays(1));
                o.Merkez("INSERT INTO OZEL_FIYAT (CARI_KODU, TM_KODU, MIN_, MAX_, U_PRC, TARIH_1, TARIH_2) VALUES ('C100', 'ÇAY-1', 1, 9, 12, @p0, @p1)", DateTime.Today.AddDays(-9), DateTime.Today.AddDays(-1));
                o.Merkez("INSERT INTO LG_SLSMAN (FIRMNR, CODE, DEFINITION_, SPECODE) VALUES (100, '34ABC12', 'BOLGE1', '1')");

                Ekran.Calistir(() => Ekran.Bas(Ekran.Goster(new frmAnaMenu()), "btnVeriGuncelle"),
                    Ekran.Evet, Ekran.Evet,
                    f =>
                    {
                        foreach (var secenek in new[] { "chkUrun", "chkCariler", "chkOzelFiyat", "chkUrunGrubu", "chkKullanicilar" })
                            Ekran.Alan<CheckBox>(f, secenek).Checked = true;
                        Ekran.Bas(f, "btnOnayla");
                    });

                Assert.Equal(new object[] { "İÇECEK", true }, Yerel("SELECT GRUP, BIZIM FROM GRUPLAR")[0].ItemArray);
                var urunler = Yerel("SELECT URUNREF, GURUP, KODU, CINSI, BARKOD, KALAN, FIYAT FROM URUN ORDER BY URUNREF");
                Assert.Equal(2, urunler.Count);
                Assert.Equal(new object[] { 10, "GRP", "cay-1", "cay iki", "8690001", 8.0, 12.5 }, urunler[0].ItemArray);
                Assert.Equal(new object[] { 11, "GRP", "seker", "toz seker", "", 0.0, 0.0 }, urunler[1].ItemArray);
                Assert.Equal(new object[] { 100, "c100", "bakkal ozgur", 100.46, "K" }, Yerel("SELECT CARI_ID, KODU, UNVAN, BAKIYE, KARA FROM CARI")[0].ItemArray);
                Assert.Equal(1, Yerel("SELECT CARI_ID FROM CARI").Count);
                var kampanya = Yerel("SELECT CARI_KODU, TM_KODU, MIN_, MAX_, U_PRC FROM OZEL_FIYAT");
                Assert.Equal(1, kampanya.Count);
                Assert.Equal(new object[] { "c100", "cay-1", 10, 20, 11.0 }, kampanya[0].ItemArray);
                Assert.Equal("34ABC12", Yerel("SELECT PLAKA FROM PERSON")[0][0]);
            }
        }
    }
}
