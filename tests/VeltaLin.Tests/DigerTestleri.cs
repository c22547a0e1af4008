/*
 * Drives the terminal program's screens and data layer against its local database and, where
 * Sunucu() is called, a SQL Server endpoint started on this machine. Each test builds an Ortam
 * inside using, so Dispose puts back the global connection setting it changes. Screen steps run
 * inside Ekran.Calistir, whose trailing answers go to modal dialogs in the order the dialogs open.
 * The tests cover the login screen's connection choice, the online price and stock update of one
 * product, the main menu's help and exit flow, and how the data layer reports failures.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ObdeTix;
using ObdeTix.Classlar;
using Xunit;

namespace VeltaLin.Tests
{
    public class DigerTestleri
    {
        /// <summary>
        /// Checking each radio button rewrites clsTools.YouConnect. The value is copied right after
        /// each check, so the two strings are checked separately, and each is then given its own
        /// connection attempt.
        /// </summary>
        [Fact]
        public void Ic_ve_dis_sunucu_secimi_iki_baglantiyi_da_bu_makinedeki_sunucuya_goturur()
        {
            using (var o = new Ortam().Sunucu())
            {
                // With a PARAM row present, the login screen opens without its first-setup button,
                // as the startup test in GirisTestleri checks.
                o.Yerel("INSERT INTO PARAM (CNN, FRM, DNM, CODE, YAZDIRMA) VALUES ('x', '100', '01', 'KOD', 0)");
                string ic = null, dis = null, mesaj = "";
                bool icBaglandi = false, disBaglandi = false;
                // No answers are passed, so any modal dialog the body opens is closed by Ekran's
                // default answer.
                Ekran.Calistir(() =>
                {
                    var giris = Ekran.Goster(new frmLogin());
                    Ekran.Alan<RadioButton>(giris, "rdIc").Checked = true;
                    ic = clsTools.YouConnect;
                    // mesaj is passed by ref and carries the failure text. The second call can
                    // overwrite it, so the assertion message shows the latest text.
                    icBaglandi = MyDBJop.Ornekle.ConnectionControl(clsTools.YouConnect, ref mesaj);
                    Ekran.Alan<RadioButton>(giris, "rdDis").Checked = true;
                    dis = clsTools.YouConnect;
                    disBaglandi = MyDBJop.Ornekle.ConnectionControl(clsTools.YouConnect, ref mesaj);
                });
                // The two strings name different data sources, yet the check below needs both
                // connection attempts to succeed against the server Sunucu() started.
                Assert.Contains("Data Source=192.168.2.250;", ic);
                Assert.Contains("Data Source=203.0.113.10;", dis);
                Assert.True(icBaglandi && disBaglandi, mesaj);
            }
        }

        /// <summary>
        /// Local product 10 (barcode 8690001, KALAN 8, FIYAT 12.5) comes from UrunVeCari, and its
        /// central records are seeded below. The online update refreshes the screen and writes the
        /// central values back into URUN.
        /// </summary>
        [Fact]
        public void Tek_urunun_fiyati_ve_stogu_merkezden_guncellenir()
        {
            using (var o = new Ortam().Sunucu())
            {
                o.UrunVeCari();
                o.Merkez("INSERT INTO LG_100_ITEMS (LOGICALREF, CODE, NAME, SPECODE) VALUES (10, 'ÇAY-1', 'ÇAY', 'GRP2')");
                o.Merkez("INSERT INTO LG_100_UNITBARCODE (ITEMREF, BARCODE) VALUES (10, '8690001')");
                // Both price rows are for region BOLGE1, which Ortam sets as clsUser.Aciklama. The
                // final assertion expects 14 from the later-dated row, not 10.
                o.Merkez("INSERT INTO LG_100_PRCLIST (CARDREF, PRICE, CYPHCODE, CAPIBLOCK_CREADEDDATE) VALUES (10, 14, 'BOLGE1', @p0)", new DateTime(2026, 6, 1));
                o.Merkez("INSERT INTO LG_100_PRCLIST (CARDREF, PRICE, CYPHCODE, CAPIBLOCK_CREADEDDATE) VALUES (10, 10, 'BOLGE1', @p0)", new DateTime(2026, 1, 1));
                // Warehouse number 1 matches clsUser.AmbarNo set by Ortam.
                o.Merkez("INSERT INTO L_CAPIWHOUSE (FIRMNR, NR, NAME) VALUES (100, 1, 'BOLGE1')");
                o.Merkez("INSERT INTO LV_100_01_GNTOTST (STOCKREF, INVENNO, ONHAND) VALUES (10, 1, 30)");
                // This order is transferred but not yet received, for today and the Ortam plate.
                // Its line has 4 of product 10 sent, so 30 on hand minus 4 gives the 26 asserted
                // below.
                o.Merkez("INSERT INTO MERKEZ_B (ALINDI, AKTARILDI, TARIH, PLAKA_ID) VALUES (0, 1, @p0, '34ABC12')", DateTime.Today);
                o.Merkez("INSERT INTO MERKEZ_S (SIP_ID, TM_ID, MIKTAR, GONDERILEN) VALUES (1, 10, 5, 4)");
                // A product with no active price left on the server.
                o.Merkez("INSERT INTO LG_100_ITEMS (LOGICALREF, CODE, NAME, SPECODE) VALUES (11, 'ŞEKER', 'ŞEKER', 'GRP')");
                string stok = null, fiyatsiz = null;
                // Four Yes answers wait for the dialogs the two updates open; any dialog beyond
                // them is closed by Ekran's default.
                Ekran.Calistir(() =>
                {
                    // Opens the product screen for barcode 8690001 and customer c100.
                    var satir = Ekran.Goster(new frmUrunSatisBilgisiEkrani("8690001", 0, "c100", null, 0, 0));
                    Ekran.Bas(satir, "btnOnlineFiyatGuncelle");
                    stok = Ekran.Alan<Label>(satir, "lblMiktar").Text;
                    // Locally, barcode 8690002 is product 11, and its central item has no price
                    // row, so the price box ends at 0 in "N" format.
                    satir = Ekran.Goster(new frmUrunSatisBilgisiEkrani("8690002", 0, "c100", null, 0, 0));
                    Ekran.Bas(satir, "btnOnlineFiyatGuncelle");
                    fiyatsiz = Ekran.Alan<TextBox>(satir, "txtBirimFiyat").Text;
                }, Ekran.Evet, Ekran.Evet, Ekran.Evet, Ekran.Evet);

                Assert.Equal("26", stok);
                Assert.Equal(0.0.ToString("N"), fiyatsiz);
                // The local row after the update has its group from SPECODE and code 'ÇAY-1'
                // stored as 'cay-1'. Price 14 and KALAN 26 replace the seeded 12.5 and 8.
                Assert.Equal(new object[] { "GRP2", "cay-1", 14.0, 26.0 }, MyDBJop.Ornekle.CeExecuteReader(clsTools.MyConnect, "SELECT GURUP, KODU, FIYAT, KALAN FROM URUN WHERE URUNREF = 10").Rows[0].ItemArray);
            }
        }

        /// <summary>
        /// No server is started here.
        /// </summary>
        [Fact]
        public void Yardim_ekranin_kendi_metnini_gosterir_ve_cikis_onayla_kapanir()
        {
            using (new Ortam())
            {
                string yardim = null;
                bool acik = true;
                Ekran.Calistir(() =>
                {
                    var menu = Ekran.Goster(new frmAnaMenu());
                    // The help screen is answered first: its text is read and it is closed. The
                    // first exit prompt then gets No, so the menu stays visible, and the second
                    // gets Yes, so the menu hides.
                    Ekran.Bas(menu, "mnYardim");
                    Ekran.Bas(menu, "mnKapat");
                    Assert.True(menu.Visible);
                    Ekran.Bas(menu, "mnKapat");
                    acik = menu.Visible;
                }, f => { yardim = Ekran.Alan<TextBox>(f, "txtYardim").Text; f.Close(); }, Ekran.Hayir, Ekran.Evet);

                Assert.StartsWith("ANA MENÜ:", yardim);
                Assert.False(acik);
            }
        }

        /// <summary>
        /// The local Ce methods report errors as false, 0, "" or an empty table rather than
        /// throwing; the central methods are checked at the end for how they differ.
        /// </summary>
        [Fact]
        public void Veritabani_hatasi_islemi_geri_alir_ve_bilinen_bos_degerleri_dondurur()
        {
            using (var o = new Ortam().Sunucu())
            {
                var islemler = new[]
                {
                    new TransacsionArgumanlari_ { Komut = "INSERT INTO MASRAF (ACIKLAMA, TUTAR) VALUES (@A, 1)", KomutArgumanDizisi = new[] { new KomutArgumanlari_ { ParametreAdi = "@A", Parametre = "yakıt" } } },
                    new TransacsionArgumanlari_ { Komut = "INSERT INTO YOK (A) VALUES (1)", KomutArgumanDizisi = new KomutArgumanlari_[0] }
                };
                // The second command names a missing table, so the batch returns false and the
                // first insert is rolled back, leaving a count of 0.
                Assert.False(MyDBJop.Ornekle.CeExecuteNonQuery_WithTransaction(clsTools.MyConnect, islemler));
                Assert.Equal(0, MyDBJop.Ornekle.CeExecuteScalar_Int(clsTools.MyConnect, "SELECT COUNT(*) FROM MASRAF"));
                // The same argument set used twice commits both rows, giving a count of 2.
                Assert.True(MyDBJop.Ornekle.CeExecuteNonQuery_WithTransaction(clsTools.MyConnect, new[] { islemler[0], islemler[0] }));
                Assert.Equal(2, MyDBJop.Ornekle.CeExecuteScalar_Int(clsTools.MyConnect, "SELECT COUNT(*) FROM MASRAF"));
                // A command given no argument list fails outside SQL: the batch is still rolled back.
                var argumansiz = new TransacsionArgumanlari_ { Komut = "DELETE FROM MASRAF" };
                // The first insert succeeds before the command with a null argument list fails,
                // and the count staying at 2 shows it was undone.
                Assert.False(MyDBJop.Ornekle.CeExecuteNonQuery_WithTransaction(clsTools.MyConnect, new[] { islemler[0], argumansiz }));
                Assert.Equal(2, MyDBJop.Ornekle.CeExecuteScalar_Int(clsTools.MyConnect, "SELECT COUNT(*) FROM MASRAF"));

                // A failing local read gives an empty table instead of throwing.
                Assert.Equal(0, MyDBJop.Ornekle.CeExecuteReader(clsTools.MyConnect, "SELECT * FROM YOK").Rows.Count);
                Assert.False(MyDBJop.Ornekle.CeExecuteNonQuery(clsTools.MyConnect, "DELETE FROM YOK"));
                // A DELETE that runs but matches no row also returns false, so false does not tell
                // an error from zero affected rows.
                Assert.False(MyDBJop.Ornekle.CeExecuteNonQuery(clsTools.MyConnect, "DELETE FROM MASRAF WHERE ID = 99"));
                Assert.Equal(0, MyDBJop.Ornekle.CeExecuteScalar_Int(clsTools.MyConnect, "SELECT X FROM YOK"));
                Assert.Equal(0, MyDBJop.Ornekle.CeExecuteScalar(clsTools.MyConnect, "SELECT X FROM YOK"));
                // From CeExecuteScalar, an error gives 0 and no row gives "". A NULL column, here
                // TARIH, which these inserts never set, comes back as DBNull.Value.
                Assert.Equal("", MyDBJop.Ornekle.CeExecuteScalar(clsTools.MyConnect, "SELECT ID FROM MASRAF WHERE ID = 99"));
                Assert.Equal(DBNull.Value, MyDBJop.Ornekle.CeExecuteScalar(clsTools.MyConnect, "SELECT TARIH FROM MASRAF"));
                // For the decimal variant, both an error and a SUM over no rows give 0m.
                Assert.Equal(0m, MyDBJop.Ornekle.CeExecuteScalar_Decimal(clsTools.MyConnect, "SELECT X FROM YOK"));
                Assert.Equal(0m, MyDBJop.Ornekle.CeExecuteScalar_Decimal(clsTools.MyConnect, "SELECT SUM(TUTAR) FROM MASRAF WHERE ID = 99"));

                // The central server: NULL results give 0, and a failed query is not taken for an
                // empty one.
                Assert.Equal(0, MyDBJop.Ornekle.ExecuteScalar_Int(clsTools.YouConnect, "SELECT MAX(ID) FROM MASRAF"));
                Assert.Equal(0m, MyDBJop.Ornekle.ExecuteScalar_Decimal(clsTools.YouConnect, "SELECT SUM(TUTAR) FROM MASRAF"));
                // Unlike CeExecuteReader, the central reader lets the SqlException out.
                Assert.Throws<System.Data.SqlClient.SqlException>(() => MyDBJop.Ornekle.ExecuteReader(clsTools.YouConnect, "SELECT * FROM YOK"));
            }
        }
    }
}
