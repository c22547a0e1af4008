/*
 * Drives the shipment screens reached from frmAnaMenu and frmSevkiyatlar and checks the rows they
 * leave on the terminal and, for tests built with Sunucu(), on the central server read through
 * clsTools.YouConnect. Each test seeds data with Ortam.UrunVeCari and plain inserts, then runs the
 * forms in Ekran.Calistir with handlers listed in the order the windows should appear; the small
 * helpers below build those handlers. Customer orders between vehicles carry the sending plate in
 * PLAKA_ID and the delivering one in ARAC_ID.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using HSM.Embedded.Decoding.DecodeAssembly;
using ObdeTix;
using ObdeTix.Classlar;
using ObdeTix.Sevkiyatlar;
using Xunit;

namespace VeltaLin.Tests
{
    /// <summary>Shipments: transfers, orders to the centre, customer orders and the stock list.</summary>
    public class SevkiyatTestleri
    {
        static DataRowCollection Yerel(string sql)
        {
            return MyDBJop.Ornekle.CeExecuteReader(clsTools.MyConnect, sql).Rows;
        }

        /// <summary>
        /// Turns long column values into int so rows compare with int literals; other values pass
        /// unchanged.
        /// </summary>
        static object[] Tamsayi(DataRow satir)
        {
            return satir.ItemArray.Select(v => v is long ? (object)Convert.ToInt32(v) : v).ToArray();
        }

        /// <summary>
        /// Calls the form's private scanner handler through reflection with a successful read of
        /// veri, as a scan would.
        /// </summary>
        static void Okut(Form form, string veri)
        {
            form.GetType().GetMethod("decodeComponent1_DecodeEvent", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(form, new object[] { null, new DecodeEventArgs(ResultCodes.SUCCESS, veri) });
        }

        static Action<Form> Miktar(string miktar)
        {
            return f => { Ekran.Yaz(f, "txtMiktar", miktar); Ekran.Bas(f, "mnTamam"); };
        }

        /// <summary>
        /// Answers a search form: types the text, searches, and double-clicks dataGrid1 to take the
        /// current row.
        /// </summary>
        static Action<Form> Urun(string ara)
        {
            return f => { Ekran.Yaz(f, "txtVeri", ara); Ekran.Bas(f, "btnAra"); Ekran.Cift(f, "dataGrid1"); };
        }

        [Fact]
        public void Araclar_arasi_transfer_merkeze_ambar_fisi_yazar_iki_kez_okutulan_urun_tek_satir_kalir()
        {
            using (var o = new Ortam().Sunucu())
            {
                o.UrunVeCari();
                // The salesmen and warehouses share the names BOLGE1 and ANKARA, and the fiche's
                // warehouse numbers follow those names.
                o.Merkez("INSERT INTO LG_SLSMAN (FIRMNR, CODE, DEFINITION_) VALUES (100, '34ABC12', 'BOLGE1')");
                o.Merkez("INSERT INTO LG_SLSMAN (FIRMNR, CODE, DEFINITION_) VALUES (100, '34XYZ99', 'ANKARA')");
                o.Merkez("INSERT INTO L_CAPIWHOUSE (FIRMNR, NR, NAME) VALUES (100, 1, 'BOLGE1')");
                o.Merkez("INSERT INTO L_CAPIWHOUSE (FIRMNR, NR, NAME) VALUES (100, 2, 'ANKARA')");
                Ekran.Calistir(() => Ekran.Bas(Ekran.Goster(new frmAnaMenu()), "btnSevkiyatlar"),
                    f => { Ekran.Bas(f, "btnAraclarArasiTransfer"); f.Close(); },
                    Ekran.Evet,
                    f =>
                    {
                        Assert.Equal("34XYZ99", Ekran.Alan<ComboBox>(f, "cmbPlaka").Text);
                        Okut(f, "8690001");
                        // The second scan of the same barcode gets 5 after the first got 3, and
                        // the server line shows 5, so the second quantity replaces the first on a
                        // single row.
                        Okut(f, "8690001");
                        Ekran.Bas(f, "btnItemSearch");
                        Assert.Equal(2, f.BindingContext[Ekran.Grid(f).DataSource].Count);
                        Ekran.Bas(f, "btnSevkiyatYap");
                    },
                    Miktar("3"), Miktar("5"), Urun("sek"), Miktar("2"), Ekran.Evet, Ekran.Tamam);

                // Source warehouse 1 is BOLGE1, this vehicle's; destination 2 is ANKARA, the name
                // of vehicle 34XYZ99, which GENEXP1 also carries.
                Assert.Equal(new object[] { 25, 1, 2, "ANKARA" }, o.Merkez1("SELECT TRCODE, SOURCEINDEX, DESTINDEX, GENEXP1 FROM LG_100_01_STFICHE"));
                Assert.Equal(new[] { "1:10:5", "1:11:2" }, MyDBJop.Ornekle.ExecuteReader(clsTools.YouConnect, "SELECT STFICHEREF, STOCKREF, AMOUNT FROM LG_100_01_STLINE ORDER BY STOCKREF").Rows
                    .Cast<DataRow>().Select(r => string.Join(":", r.ItemArray)));
                Assert.Equal("İstenilen Ürünlerin Transferi Yapılmıştır.", Ekran.Mesajlar.Last());
            }
        }

        [Fact]
        public void Merkeze_siparis_urun_ve_miktarlarla_kaydedilir()
        {
            using (var o = new Ortam())
            {
                o.UrunVeCari();
                int satir = 0;
                // The handlers after this one serve the dialogs that btnYeni opens, and these
                // finish before the count is read, so the list already holds the saved order.
                Ekran.Calistir(() => Ekran.Bas(Ekran.Goster(new frmSevkiyatlar()), "btnMerkezeSiparisAc"),
                    f => { Ekran.Bas(f, "btnYeni"); satir = f.BindingContext[Ekran.Grid(f).DataSource].Count; f.Close(); },
                    Urun("cay"), Miktar("40"), Ekran.Evet, Urun("sek"), Miktar("10"), Ekran.Hayir, Ekran.Evet);

                Assert.Equal(1, satir);
                // The order stays on the terminal: ALINDI and AKTARILDI are 0, with this vehicle's
                // plate and BOLGE1.
                Assert.Equal(new object[] { 0, 0, "34ABC12", "BOLGE1" }, Tamsayi(Yerel("SELECT ALINDI, AKTARILDI, PLAKA_ID, BOLGE FROM MERKEZ_B")[0]));
                Assert.Equal(new[] { "1:10:40", "1:11:10" }, Yerel("SELECT SIP_ID, TM_ID, MIKTAR FROM MERKEZ_S ORDER BY TM_ID").Cast<DataRow>().Select(r => string.Join(":", r.ItemArray)));
            }
        }

        [Fact]
        public void Baska_araca_musteri_siparisi_acilir_ve_gun_sonunda_gonderilir()
        {
            using (var o = new Ortam().Sunucu())
            {
                o.UrunVeCari();
                // Adds the target vehicle 34XYZ99 to the local PERSON table.
                o.Yerel("INSERT INTO PERSON (PLAKA, SIFRE) VALUES ('34XYZ99', '1')");
                Ekran.Calistir(() =>
                {
                    var menu = Ekran.Goster(new frmAnaMenu());
                    Ekran.Bas(menu, "btnSevkiyatlar");
                    Ekran.Bas(menu, "btnGunSonu");
                },
                    f => { Ekran.Bas(f, "btnMusteriIcinTalep"); f.Close(); },
                    f => { Ekran.Bas(f, "btnYeni"); f.Close(); },
                    f =>
                    {
                        Ekran.Bas(f, "btnCariFiltre");
                        Ekran.Alan<ComboBox>(f, "cmbPlaka").Text = "34XYZ99";
                        Ekran.Enter(f, "txtUrunBilgisi", "8690002");
                        // A second line of the same product, edited on its own.
                        Ekran.Enter(f, "txtUrunBilgisi", "8690002");
                        Ekran.Sec(f, 1);
                        // The edit answers 3, changing row 1 from 2 to 3 while row 0 keeps 6.
                        Ekran.Cift(f, "dataGrid1");
                        Ekran.Bas(f, "mnKaydet");
                    },
                    Urun("bak"), f => { Ekran.Enter(f, "txtMiktar", "6"); Ekran.Bas(f, "mnEkle"); },
                    f => { Ekran.Enter(f, "txtMiktar", "2"); Ekran.Bas(f, "mnEkle"); },
                    f => { Ekran.Enter(f, "txtMiktar", "3"); Ekran.Bas(f, "mnEkle"); }, Ekran.Tamam,
                    Ekran.Evet, Ekran.Evet);

                Assert.Equal("Müşterinize Sipariş Talebiniz Alınmıştır.", Ekran.Mesajlar[7]);
                // GENEL_TOPLAM is (6 + 3) × 5 = 45, plus 10 % KDV, 49.5. PLAKA_ID is this vehicle
                // and ARAC_ID the one that delivers.
                Assert.Equal(new object[] { 100, "c100", "34ABC12", "34XYZ99", 0, 0, 49.5 }, o.Merkez1("SELECT CARI_ID, KODU, PLAKA_ID, ARAC_ID, TYPE_, OKUNDU, GENEL_TOPLAM FROM CARIYE_SIPARIS_B"));
                Assert.Equal(new[] { "11:6:5", "11:3:5" }, MyDBJop.Ornekle.ExecuteReader(clsTools.YouConnect, "SELECT TM_ID, MIKTAR, FIYAT FROM CARIYE_SIPARIS_S ORDER BY ID").Rows
                    .Cast<DataRow>().Select(r => string.Join(":", r.ItemArray)));
                Assert.Equal(new object[] { 1, 1, 1, 0 }, Tamsayi(Yerel("SELECT AKTARILDI, DURUM, LOGO_ID, TYPE_ FROM CARIYE_SIPARIS_B")[0]));
            }
        }

        [Fact]
        public void Gelen_siparis_incelenir_teslim_edilir_durumlar_gun_sonunda_2_3_4_ilerler()
        {
            using (var o = new Ortam().Sunucu())
            {
                o.UrunVeCari();
                // Server order 1 came to this vehicle; server order 2 is this vehicle's own, delivered by the other one.
                o.Merkez("INSERT INTO CARIYE_SIPARIS_B (TARIH, CARI_ID, UNVAN, PLAKA_ID, ARAC_ID, SIL, OKUNDU, DURUM, TYPE_) VALUES (@p0, 100, 'bakkal', '34XYZ99', '34ABC12', 0, 1, 1, 0)", DateTime.Today);
                o.Merkez("INSERT INTO CARIYE_SIPARIS_B (TARIH, CARI_ID, UNVAN, PLAKA_ID, ARAC_ID, SIL, OKUNDU, DURUM, TYPE_) VALUES (@p0, 101, 'market', '34ABC12', '34XYZ99', 0, 1, 3, 0)", DateTime.Today);
                // Local row 1 matches server order 1, with TYPE_ 1, DURUM 0 and one cay line of 4;
                // local row 2 matches server order 2, with TYPE_ 0 and DURUM 1. Their LOGO_ID
                // values, 1 and 2, follow the order the server rows were inserted.
                o.Yerel("INSERT INTO CARIYE_SIPARIS_B (TARIH, CARI_ID, UNVAN, PLAKA_ID, ARAC_ID, AKTARILDI, SIL, DURUM, TYPE_, OKUNDU, LOGO_ID) VALUES (@p0, 100, 'bakkal', '34XYZ99', '34ABC12', 1, 0, 0, 1, 0, 1)", DateTime.Today);
                o.Yerel("INSERT INTO CARIYE_SIPARIS_S (SIP_ID, TM_ID, GURUP, KODU, CINSI, MIKTAR, FIYAT, KDVORANI) VALUES (1, 10, 'GRP', 'u10', 'cay', 4, 12.5, 0)");
                o.Yerel("INSERT INTO CARIYE_SIPARIS_B (TARIH, CARI_ID, UNVAN, PLAKA_ID, ARAC_ID, AKTARILDI, SIL, DURUM, TYPE_, OKUNDU, LOGO_ID) VALUES (@p0, 101, 'market', '34ABC12', '34XYZ99', 1, 0, 1, 0, 0, 2)", DateTime.Today);
                string incelenen = null;
                Ekran.Calistir(() =>
                {
                    var liste = Ekran.Goster(new frmMusteriIcinTalepler());
                    // Row 1 of the list is expected to be the bakkal order, whose inspection shows
                    // one line.
                    Ekran.Sec(liste, 1);
                    Ekran.Bas(liste, "btnIncele");
                    // Delivering row 1 is confirmed with Evet; row 0, the other order, is refused
                    // with the message checked at index 2.
                    Ekran.Bas(liste, "btnTeslim");
                    Ekran.Sec(liste, 0);
                    Ekran.Bas(liste, "btnTeslim");
                    Assert.Equal(2, Ekran.Grid(liste)[1, 2]);
                    // Day end moves the delivered order to 3 and the other order, 3 on the server,
                    // to 4, on both sides.
                    Ekran.Bas(Ekran.Goster(new frmAnaMenu()), "btnGunSonu");
                },
                    f => { incelenen = Ekran.Alan<Label>(f, "lblMusteri").Text + ":" + f.BindingContext[Ekran.Grid(f).DataSource].Count; f.Close(); },
                    Ekran.Evet, Ekran.Tamam, Ekran.Evet, Ekran.Evet);

                Assert.Equal("BAKKAL:1", incelenen);
                Assert.StartsWith("Yalnız size gelen", Ekran.Mesajlar[2]);
                // Server DURUM is read directly as int; the local value goes through
                // Convert.ToInt32, as its type may differ.
                Assert.Equal(new[] { 3, 4 }, MyDBJop.Ornekle.ExecuteReader(clsTools.YouConnect, "SELECT DURUM FROM CARIYE_SIPARIS_B ORDER BY ID").Rows.Cast<DataRow>().Select(r => (int)r[0]));
                Assert.Equal(new[] { 3, 4 }, Yerel("SELECT DURUM FROM CARIYE_SIPARIS_B ORDER BY ID").Cast<DataRow>().Select(r => Convert.ToInt32(r[0])));
            }
        }

        [Fact]
        public void Stok_listesi_yazdirma_yazici_portu_acilamadi_der()
        {
            using (var o = new Ortam())
            {
                o.UrunVeCari();
                // Printing the stock list ends in one message, answered by Tamam, because no
                // mobile printer port opens.
                Ekran.Calistir(() => Ekran.Bas(Ekran.Goster(new frmSevkiyatlar()), "btnStokListesi"), Ekran.Tamam);
                Assert.StartsWith("Mobil yazıcı portu açılamadı!", Ekran.Mesajlar.Single());
            }
        }
    }
}
