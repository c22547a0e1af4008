/*
 * Drives the terminal's forms against a local database and a central SQL server that each test
 * fills through Ortam, then reads both sides back to check what the server jobs copied. Rows are
 * seeded with o.Merkez on the server and o.Yerel on the terminal. A form is then started inside
 * Ekran.Calistir, with handlers listed in the order the test expects windows and messages to
 * appear, and Ekran.Mesajlar holds the message texts afterwards. Local rows are read through
 * Yerel, server rows through o.Merkez1. The clsTools connection settings are static and shared,
 * and the first test changes them to force a failed connection.
 */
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
        /// <summary>
        /// Runs a query on the terminal database named by clsTools.MyConnect and returns its rows,
        /// so each assertion can index rows and columns directly.
        /// </summary>
        static DataRowCollection Yerel(string sql)
        {
            return MyDBJop.Ornekle.CeExecuteReader(clsTools.MyConnect, sql).Rows;
        }

        [Fact]
        public void Kullanici_yukleme_satis_elemanlarini_ve_ambarlarini_kopyalar_sunucu_yoksa_eskileri_korur()
        {
            using (var o = new Ortam().Sunucu())
            {
                o.Merkez("INSERT INTO LG_SLSMAN (FIRMNR, CODE, DEFINITION_, SPECODE) VALUES (100, '34ABC12', 'KADIKÖY', '1234')");
                // A salesman of firm 200; the single PERSON row expected below shows that only the
                // firm 100 salesman is copied.
                o.Merkez("INSERT INTO LG_SLSMAN (FIRMNR, CODE, DEFINITION_, SPECODE) VALUES (200, '34ZZZ00', 'BAŞKA FİRMA', '1')");
                // The warehouse shares the name KADIKÖY with the firm 100 salesman's DEFINITION_,
                // and its NR, DIVISNR, FACTNR and COSTGRP values, 4, 1, 2 and 3, are expected on
                // that salesman's PERSON row.
                o.Merkez("INSERT INTO L_CAPIWHOUSE (FIRMNR, NR, NAME, DIVISNR, FACTNR, COSTGRP) VALUES (100, 4, 'KADIKÖY', 1, 2, 3)");
                Ekran.Calistir(() => Ekran.Bas(Ekran.Goster(new frmLogin()), "btnUser"), Ekran.Tamam);

                var kisiler = Yerel("SELECT PLAKA, SIFRE, ACIKLAMA, AMBARNO, DIVISNR, FACTNR, COSTGRP FROM PERSON");
                Assert.Equal(1, kisiler.Count);
                // SPECODE lands in SIFRE and DEFINITION_ in ACIKLAMA. Integer columns that come
                // back as long are turned into int so they equal the int literals in the expected
                // array.
                Assert.Equal(new object[] { "34ABC12", "1234", "KADIKÖY", 4, 1, 2, 3 }, kisiler[0].ItemArray.Select(v => v is long ? (object)Convert.ToInt32(v) : v));
                Assert.Equal("Kullanıcılar Kaydedildi.", Ekran.Mesajlar.Single());

                // The server cannot be reached: the users stored on the terminal stay.
                clsTools.SqlSunucu = "127.0.0.1,1";
                // With the server address above set to a loopback port, the second press fails to
                // connect; cutting the timeout from 60 to 1 second keeps that failure quick, and
                // Replace changes nothing if YouConnect lacks that exact text.
                clsTools.YouConnect = clsTools.YouConnect.Replace("connection timeout=60", "connection timeout=1");
                Ekran.Calistir(() => Ekran.Bas(Ekran.Goster(new frmLogin()), "btnUser"), Ekran.Tamam);
                // The row copied by the first press is still there, so a failed load does not
                // clear the users already on the terminal.
                Assert.Equal(1, Yerel("SELECT PLAKA FROM PERSON").Count);
                Assert.StartsWith("Kullanıcılar Kaydedilemedi", Ekran.Mesajlar.Single());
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
                // Item 12 differs from items 10 and 11 by having SPECODE4 set and no SPECODE, and
                // URUN is expected to hold only items 10 and 11.
                o.Merkez("INSERT INTO LG_100_ITEMS (LOGICALREF, CODE, NAME, SPECODE4) VALUES (12, 'ESKİ', 'ESKİ ÜRÜN', 'X')");
                o.Merkez("INSERT INTO LG_100_UNITBARCODE (ITEMREF, BARCODE) VALUES (10, '8690001')");
                // Several prices for one product: the newest one stands.
                o.Merkez("INSERT INTO LG_100_PRCLIST (CARDREF, PRICE, CYPHCODE, CAPIBLOCK_CREADEDDATE) VALUES (10, 12.5, 'BOLGE1', @p0)", new DateTime(2026, 6, 1));
                // Of item 10's two BOLGE1 prices, the later-dated 12.5 is expected, although the
                // older 10 is inserted after it.
                o.Merkez("INSERT INTO LG_100_PRCLIST (CARDREF, PRICE, CYPHCODE, CAPIBLOCK_CREADEDDATE) VALUES (10, 10, 'BOLGE1', @p0)", new DateTime(2026, 1, 1));
                // Item 11's only price has CYPHCODE BASKA rather than BOLGE1, the DEFINITION_ of
                // salesman 34ABC12, and item 11 arrives with FIYAT 0.
                o.Merkez("INSERT INTO LG_100_PRCLIST (CARDREF, PRICE, CYPHCODE, CAPIBLOCK_CREADEDDATE) VALUES (11, 5, 'BASKA', @p0)", new DateTime(2026, 1, 1));
                // Stock: positive on-hand rows of the user's warehouse only.
                o.Merkez("INSERT INTO L_CAPIWHOUSE (FIRMNR, NR, NAME) VALUES (100, 1, 'BOLGE1')");
                o.Merkez("INSERT INTO L_CAPIWHOUSE (FIRMNR, NR, NAME) VALUES (100, 2, 'DEPO')");
                o.Merkez("INSERT INTO LV_100_01_GNTOTST (STOCKREF, INVENNO, ONHAND) VALUES (10, 1, 5)");
                o.Merkez("INSERT INTO LV_100_01_GNTOTST (STOCKREF, INVENNO, ONHAND) VALUES (10, 1, 3)");
                // Traced: warehouse 1, named like the salesman's DEFINITION_, gives 5 + 3 = 8; the
                // -2 row is left out, and the 100 in warehouse 2 is ignored, so item 10 gets KALAN
                // 8. Item 11 has no stock rows and gets 0.
                o.Merkez("INSERT INTO LV_100_01_GNTOTST (STOCKREF, INVENNO, ONHAND) VALUES (10, 1, -2)");
                o.Merkez("INSERT INTO LV_100_01_GNTOTST (STOCKREF, INVENNO, ONHAND) VALUES (10, 2, 100)");
                o.Merkez("INSERT INTO LG_100_CLCARD (LOGICALREF, CODE, DEFINITION_, ADRESSNO, SPECODE5) VALUES (100, 'C100', 'BAKKAL ÖZGÜR', 'K', 'BOLGE1')");
                // Customer 101 has SPECODE5 BOLGE2, so only customer 100, with BOLGE1, is expected
                // in CARI.
                o.Merkez("INSERT INTO LG_100_CLCARD (LOGICALREF, CODE, DEFINITION_, SPECODE5) VALUES (101, 'C101', 'BAŞKA BÖLGE', 'BOLGE2')");
                // DEBIT 150.456 less CREDIT 50 is 100.456, which CARI holds as BAKIYE rounded to
                // 100.46.
                o.Merkez("INSERT INTO LV_100_01_GNTOTCL (CARDREF, TOTTYP, DEBIT, CREDIT) VALUES (100, 1, 150.456, 50)");
                o.Merkez("INSERT INTO OZEL_FIYAT (CARI_KODU, TM_KODU, MIN_, MAX_, U_PRC, TARIH_1, TARIH_2) VALUES ('C100', 'ÇAY-1', 10, 20, 11, @p0, @p1)", DateTime.Today.AddDays(-1), DateTime.Today.AddDays(1));
                // This tier's TARIH_2 is yesterday, so only the 10 to 20 tier, valid until
                // tomorrow, is copied.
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
                // Codes and names arrive lower case, with Turkish letters replaced by plain ones
                // and the double space collapsed, so ÇAY  İKİ becomes cay iki. The group name in
                // GRUPLAR above keeps its case and letters.
                Assert.Equal(new object[] { 10, "GRP", "cay-1", "cay iki", "8690001", 8.0, 12.5 }, urunler[0].ItemArray);
                // Item 11 has no barcode, no stock row and no BOLGE1 price, giving an empty BARKOD
                // and zero KALAN and FIYAT.
                Assert.Equal(new object[] { 11, "GRP", "seker", "toz seker", "", 0.0, 0.0 }, urunler[1].ItemArray);
                Assert.Equal(new object[] { 100, "c100", "bakkal ozgur", 100.46, "K" }, Yerel("SELECT CARI_ID, KODU, UNVAN, BAKIYE, KARA FROM CARI")[0].ItemArray);
                Assert.Equal(1, Yerel("SELECT CARI_ID FROM CARI").Count);
                var kampanya = Yerel("SELECT CARI_KODU, TM_KODU, MIN_, MAX_, U_PRC FROM OZEL_FIYAT");
                Assert.Equal(1, kampanya.Count);
                Assert.Equal(new object[] { "c100", "cay-1", 10, 20, 11.0 }, kampanya[0].ItemArray);
                Assert.Equal("34ABC12", Yerel("SELECT PLAKA FROM PERSON")[0][0]);
            }
        }

        [Fact]
        public void Gun_sonu_kayitlari_gonderir_siparisleri_alir_ve_durumlari_esitler()
        {
            using (var o = new Ortam().Sunucu())
            {
                var bugun = DateTime.Today;
                // Sale 1 is complete: a header total of 25, one line and one payment of 10,
                // matching ODEMELER 10 on the header.
                o.Yerel("INSERT INTO SIPARIS_B (TARIH, CARI_ID, KODU, UNVAN, TOPLAM, IND_MIKTAR, MAS_MIKTAR, GENEL_TOPLAM, AKTARILDI, PLAKA_ID, SIL, ODEMELER, BOLGE, SAAT) VALUES (@p0, 100, 'c100', 'bakkal', 25, 0, 0, 25, 0, '34ABC12', 0, 10, 'BOLGE1', 0)", bugun);
                o.Yerel("INSERT INTO SIPARIS_S (SIP_ID, TM_ID, GURUP, KODU, CINSI, MIKTAR, FIYAT, ARATOP, KDVORANI, NETTOPLAM) VALUES (1, 10, 'GRP', 'u10', 'cay', 2, 12.5, 25, 0, 25)");
                o.Yerel("INSERT INTO ODEMELER (SIP_ID, TYPE, CINSI, TUTAR) VALUES (1, 1, 'NAKİT', 10)");
                // A sale with no lines and no payments is sent once, as a complete header.
                o.Yerel("INSERT INTO SIPARIS_B (TARIH, CARI_ID, KODU, UNVAN, TOPLAM, IND_MIKTAR, MAS_MIKTAR, GENEL_TOPLAM, AKTARILDI, PLAKA_ID, SIL, ODEMELER, BOLGE, SAAT) VALUES (@p0, 100, 'c100', 'bakkal', 0, 0, 0, 0, 0, '34ABC12', 0, 0, 'BOLGE1', 0)", bugun);
                // The request, expense, return and centre order rows seeded here are all unsent
                // (AKTARILDI 0) for vehicle 34ABC12, and day end is expected to send each one and
                // flag it as sent.
                o.Yerel("INSERT INTO TALEP (TARIH, CARI_ID, KODU, CARI, TALEP, PLAKA_ID, AKTARILDI, BOLGE) VALUES (@p0, 100, 'c100', 'bakkal', 'raf istiyor', '34ABC12', 0, 'BOLGE1')", bugun);
                o.Yerel("INSERT INTO MASRAF (TARIH, ACIKLAMA, TUTAR, PLAKA_ID, AKTARILDI, BOLGE) VALUES (@p0, 'Yakıt', 300, '34ABC12', 0, 'BOLGE1')", bugun);
                o.Yerel("INSERT INTO IADE_B (TARIH, CARI_ID, KODU, UNVAN, PLAKA_ID, AKTARILDI, BOLGE) VALUES (@p0, 100, 'c100', 'bakkal', '34ABC12', 0, 'BOLGE1')", bugun);
                o.Yerel("INSERT INTO IADE_S (BID, URUN_ID, U_KODU, U_ACIKLAMA, MIKTAR, TOPLAM, ARIZALIMI) VALUES (1, 10, 'u10', 'cay', 1, 12.5, 1)");
                o.Yerel("INSERT INTO MERKEZ_B (ALINDI, AKTARILDI, LOGO_ID, TARIH, PLAKA_ID, BOLGE, GONDERILDI) VALUES (0, 0, 0, @p0, '34ABC12', 'BOLGE1', 0)", bugun);
                o.Yerel("INSERT INTO MERKEZ_S (SIP_ID, TM_ID, GRUP, KODU, CINSI, MIKTAR) VALUES (1, 11, 'GRP', 'u11', 'seker', 40)");
                // The server order names this vehicle in ARAC_ID and another, 06XYZ99, in
                // PLAKA_ID, with OKUNDU 0, which is expected to read 1 after day end fetches it.
                o.Merkez("INSERT INTO CARIYE_SIPARIS_B (TARIH, CARI_ID, KODU, UNVAN, IND_MIKTAR, MAS_MIKTAR, PLAKA_ID, ARAC_ID, BOLGE, SIL, OKUNDU, DURUM, TYPE_) VALUES (@p0, 100, 'c100', 'bakkal', 0, 0, '06XYZ99', '34ABC12', 'BOLGE2', 0, 0, 1, 0)", bugun);
                o.Merkez("INSERT INTO CARIYE_SIPARIS_S (SIP_ID, TM_ID, GURUP, KODU, CINSI, MIKTAR, FIYAT, KDVORANI) VALUES (1, 11, 'GRP', 'u11', 'seker', 6, 5, 10)");

                // Day end is answered with two Evet handlers and one Tamam; the last message is
                // the delivery reminder raised by the fetched order.
                Ekran.Calistir(() => Ekran.Bas(Ekran.Goster(new frmAnaMenu()), "btnGunSonu"), Ekran.Evet, Ekran.Evet, Ekran.Tamam);

                Assert.Equal(new object[] { "c100", 25.0, 10.0, "BOLGE1", "34ABC12", 0 }, o.Merkez1("SELECT KODU, GENEL_TOPLAM, ODEMELER, BOLGE, PLAKA_ID, HATALI FROM SIPARIS_B WHERE ID = 1"));
                Assert.Equal(new object[] { 1, 10, 2.0, 25.0 }, o.Merkez1("SELECT SIP_ID, TM_ID, MIKTAR, NETTOPLAM FROM SIPARIS_S"));
                Assert.Equal(new object[] { 1, 1, 10.0 }, o.Merkez1("SELECT SIP_ID, TYPE, TUTAR FROM ODEMELER"));
                Assert.Equal(new object[] { 1, 1 }, Yerel("SELECT AKTARILDI FROM SIPARIS_B ORDER BY ID").Cast<DataRow>().Select(r => r[0]));
                Assert.Equal(0, o.Merkez1("SELECT HATALI FROM SIPARIS_B WHERE ID = 2")[0]);
                Assert.Equal(new object[] { "raf istiyor", "34ABC12" }, o.Merkez1("SELECT TALEP, PLAKA_ID FROM TALEP"));
                Assert.Equal(new object[] { "Yakıt", 300.0 }, o.Merkez1("SELECT ACIKLAMA, TUTAR FROM MASRAF"));
                Assert.Equal(new object[] { 0, 1 }, o.Merkez1("SELECT IADE_B.HATALI, ARIZALIMI FROM IADE_B JOIN IADE_S ON IADE_S.BID = IADE_B.ID"));
                Assert.Equal(new object[] { "34ABC12", 40 }, o.Merkez1("SELECT MERKEZ_B.PLAKA_ID, MIKTAR FROM MERKEZ_B JOIN MERKEZ_S ON MERKEZ_S.SIP_ID = MERKEZ_B.ID"));
                // Convert.ToInt64 lets one check read the flag whatever integer type each table
                // returns.
                foreach (var tablo in new[] { "TALEP", "MASRAF", "IADE_B", "MERKEZ_B" })
                    Assert.Equal(1L, Convert.ToInt64(Yerel("SELECT AKTARILDI FROM " + tablo)[0][0]));
                Assert.Equal(1, Yerel("SELECT LOGO_ID FROM MERKEZ_B")[0][0]);

                // The order addressed to this vehicle came down as type 1, still to deliver.
                Assert.Equal(1, o.Merkez1("SELECT OKUNDU FROM CARIYE_SIPARIS_B")[0]);
                // Locally the order has TYPE_ 1 and DURUM 0, while the server row has TYPE_ 0 and
                // DURUM 1; LOGO_ID is 1 and PLAKA_ID keeps the sending vehicle 06XYZ99.
                Assert.Equal(new object[] { 1, 0, 1, "06XYZ99", 1 }, Yerel("SELECT TYPE_, DURUM, LOGO_ID, PLAKA_ID, AKTARILDI FROM CARIYE_SIPARIS_B")[0].ItemArray.Select(v => v is long ? (object)Convert.ToInt32(v) : v));
                Assert.Equal(new object[] { 11, 6.0, 5.0 }, Yerel("SELECT TM_ID, MIKTAR, FIYAT FROM CARIYE_SIPARIS_S")[0].ItemArray);
                Assert.StartsWith("Teslim etmeniz gereken sipariş var.", Ekran.Mesajlar.Last());
            }
        }
    }
}
