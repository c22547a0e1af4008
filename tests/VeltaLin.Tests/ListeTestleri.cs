/*
 * Exercises the sales list, request list, expense and return screens against the local database
 * only. Helpers read local rows, push a scan result straight into a form's decode handler, and
 * count grid rows through the form's BindingContext. Each test seeds data with UrunVeCari or the
 * program's own saving code; the answers given to Ekran.Calistir then play the nested dialogs in
 * opening order. A form still open after its message box closes is answered again by the next
 * entry.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using HSM.Embedded.Decoding.DecodeAssembly;
using ObdeTix;
using ObdeTix.Classlar;
using ObdeTix.SatisIslemi;
using ObdeTix.SatisListesi;
using ObdeTix.TalepEkle;
using Xunit;

namespace VeltaLin.Tests
{
    /// <summary>Sales list, requests, expenses and returns.</summary>
    public class ListeTestleri
    {
        /// <summary>
        /// Returns all rows of a local query. Callers convert long values to int before comparing
        /// ItemArray contents.
        /// </summary>
        static DataRowCollection Yerel(string sql)
        {
            return MyDBJop.Ornekle.CeExecuteReader(clsTools.MyConnect, sql).Rows;
        }

        /// <summary>
        /// Calls the private decode handler by reflection with a SUCCESS result, as a barcode scan
        /// would. The tests pass "100", after which customer c100 is the selected customer.
        /// </summary>
        static void Okut(Form form, string veri)
        {
            form.GetType().GetMethod("decodeComponent1_DecodeEvent", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(form, new object[] { null, new DecodeEventArgs(ResultCodes.SUCCESS, veri) });
        }

        /// <summary>
        /// Counts through the CurrencyManager, so a filtered view counts as the grid shows it; a
        /// grid with no data source gives 0.
        /// </summary>
        static int Satir(Form form)
        {
            var grid = Ekran.Grid(form);
            return grid.DataSource == null ? 0 : form.BindingContext[grid.DataSource].Count;
        }

        [Fact]
        public void Satis_listesi_detay_gosterir_gonderilmemis_satisi_nedenle_siler_gonderilmisi_silmez()
        {
            using (var o = new Ortam())
            {
                o.UrunVeCari();
                // A sale of net 25.50 with 10 cash and a 5 transfer (type 3) takes the balance from 50 to 65.50.
                clsSatisIslemi.Ornekle.SatisKaydet(new clsFisBaslik
                {
                    CariID = 100, Kodu = "c100", Unvan = "bakkal", Tarih = DateTime.Now,
                    Urunler = new List<clsUrun> { new clsUrun { ItemID = 10, Miktar = 2, BirimF = 12.75 } },
                    Odemeler = new List<clsOdemeler> { new clsOdemeler { Type = 1, Tutar = 10 }, new clsOdemeler { Type = 3, Tutar = 5 } }
                });
                // The program's own save becomes ID 1. This transferred row (AKTARILDI 1) dated
                // today is ID 2.
                o.Yerel("INSERT INTO SIPARIS_B (TARIH, CARI_ID, KODU, UNVAN, TOPLAM, IND_MIKTAR, MAS_MIKTAR, GENEL_TOPLAM, AKTARILDI, PLAKA_ID, SIL, ODEMELER, BOLGE, SAAT) VALUES (@p0, 101, 'c101', 'market', 5, 0, 0, 5, 1, '34ABC12', 0, 0, 'BOLGE1', 0)", DateTime.Today);
                // ID 3 is untransferred and dated 14 days back. The list shows 2 rows, so this row
                // is left out.
                o.Yerel("INSERT INTO SIPARIS_B (TARIH, CARI_ID, KODU, UNVAN, TOPLAM, IND_MIKTAR, MAS_MIKTAR, GENEL_TOPLAM, AKTARILDI, PLAKA_ID, SIL, ODEMELER, BOLGE, SAAT) VALUES (@p0, 101, 'c101', 'market', 5, 0, 0, 5, 0, '34ABC12', 0, 0, 'BOLGE1', 0)", DateTime.Today.AddDays(-14));
                Ekran.Calistir(() =>
                {
                    var liste = Ekran.Goster(new frmSatisListesi());
                    Assert.Equal(2, Satir(liste));
                    Ekran.Sec(liste, 0);
                    // Double-clicking row 0 opens the bakkal sale's detail, with one product line
                    // and two payments.
                    Ekran.Cift(liste, "dataGrid1");
                    // The first mnTamam with an empty reason gives "Silinme Nedeni Boş Geçilemez."
                    // as Mesajlar[2], after the detail and reason screens' titles. After OK, the
                    // reason form gets the next answer, which supplies a reason.
                    Ekran.Bas(liste, "btnSil");
                    Assert.Equal(1, Satir(liste));
                    Ekran.Sec(liste, 0);
                    // Row 0 is now the transferred sale, and its delete is refused with the last
                    // message.
                    Ekran.Bas(liste, "btnSil");
                },
                    f =>
                    {
                        Assert.Contains("bakkal", Ekran.Alan<Label>(f, "lblBaslik").Text);
                        Assert.Equal(1, f.BindingContext[Ekran.Alan<DataGrid>(f, "dgUrunler").DataSource].Count);
                        Assert.Equal(2, f.BindingContext[Ekran.Alan<DataGrid>(f, "dgOdemeler").DataSource].Count);
                        f.Close();
                    },
                    f => Ekran.Bas(f, "mnTamam"), Ekran.Tamam,
                    f => { Ekran.Yaz(f, "txtNeden", "yanlış cari"); Ekran.Bas(f, "mnTamam"); },
                    Ekran.Tamam);

                Assert.Equal("Silinme Nedeni Boş Geçilemez.", Ekran.Mesajlar[2]);
                Assert.Equal("Logoya Aktarılmış Kayıtlarda Düzenleme Yapılamaz.", Ekran.Mesajlar.Last());
                // The delete only marks the row: SIL 1, plus the reason and the deleting plate.
                Assert.Equal(new object[] { 1, "yanlış cari", "34ABC12" }, Yerel("SELECT SIL, SILME_NEDENI, SILEN_KISI FROM SIPARIS_B WHERE ID = 1")[0].ItemArray.Select(v => v is long ? (object)Convert.ToInt32(v) : v));
                Assert.Equal(0, Yerel("SELECT SIL FROM SIPARIS_B WHERE ID = 2")[0][0]);
                // After the delete, stock is back at the seeded 8 and the balance at 50, undoing
                // the sale's 2 units and its balance change.
                Assert.Equal(8.0, Yerel("SELECT KALAN FROM URUN WHERE URUNREF = 10")[0][0]);
                Assert.Equal(50.0, clsCariBakiye.Ornekle.BakiyeGetir(100));
            }
        }

        [Fact]
        public void Talepler_eklenir_cariye_gore_suzulur_duzenlenir_ve_silinir()
        {
            using (var o = new Ortam())
            {
                o.UrunVeCari();
                Ekran.Calistir(() =>
                {
                    var liste = Ekran.Goster(new frmTalepListesi());
                    // The first save without a customer fails with "Cari Seçimi Yapmalısınız.",
                    // and after OK the same form is answered again with a scan of 100 and "raf".
                    // The second press picks market through the customer search before saving
                    // "indirim".
                    Ekran.Bas(liste, "btnEkle");
                    Ekran.Bas(liste, "btnEkle");
                    Assert.Equal(2, Satir(liste));
                    // Filtering by bakkal, chosen in the search dialog, leaves only the "raf" row.
                    Ekran.Bas(liste, "btnCariFiltre");
                    Ekran.Bas(liste, "btnFiltrele");
                    Assert.Equal(1, Satir(liste));
                    // The edit saves "raf ve afiş", which shows in column 4 of the grid.
                    Ekran.Cift(liste, "dataGrid1");
                    Assert.Equal("raf ve afiş", Ekran.Grid(liste)[0, 4]);
                    // Delete asks for confirmation, answered Yes, so only market's "indirim"
                    // request remains.
                    Ekran.Bas(liste, "btnSil");
                    Assert.Equal(0, Satir(liste));
                },
                    f => { Ekran.Bas(f, "btnKaydet"); }, Ekran.Tamam,
                    f => { Okut(f, "100"); Ekran.Yaz(f, "txtTalep", "raf"); Ekran.Bas(f, "btnKaydet"); },
                    f => { Ekran.Bas(f, "btnCariFiltre"); Ekran.Yaz(f, "txtTalep", "indirim"); Ekran.Bas(f, "btnKaydet"); },
                    f => { Ekran.Yaz(f, "txtVeri", "mark"); Ekran.Bas(f, "btnAra"); Ekran.Cift(f, "dataGrid1"); },
                    f => { Ekran.Yaz(f, "txtVeri", "bak"); Ekran.Bas(f, "btnAra"); Ekran.Cift(f, "dataGrid1"); },
                    f => { Ekran.Yaz(f, "txtTalep", "raf ve afiş"); Ekran.Bas(f, "btnKaydet"); },
                    Ekran.Evet);

                Assert.Equal("Cari Seçimi Yapmalısınız.", Ekran.Mesajlar[1]);
                Assert.Equal(new object[] { 101, "c101", "market", "indirim", "BOLGE1" }, Yerel("SELECT CARI_ID, KODU, CARI, TALEP, BOLGE FROM TALEP")[0].ItemArray.Select(v => v is long ? (object)Convert.ToInt32(v) : v));
                Assert.Equal(1, Yerel("SELECT ID FROM TALEP").Count);
            }
        }

        [Fact]
        public void Masraf_ana_menuden_eklenir_ve_listelenir()
        {
            using (var o = new Ortam())
            {
                int satir = 0;
                // btnMasrafEkle opens the expense list. Its answer presses Add, whose form takes
                // the second answer, then counts the list's rows and closes it.
                Ekran.Calistir(() => Ekran.Bas(Ekran.Goster(new frmAnaMenu()), "btnMasrafEkle"),
                    f => { Ekran.Bas(f, "btnEkle"); satir = Satir(f); f.Close(); },
                    f => { Ekran.Yaz(f, "txtMasraf", "Yakıt"); Ekran.Yaz(f, "txtTutar", "300"); Ekran.Bas(f, "btnKaydet"); });

                Assert.Equal(1, satir);
                // The saved row has the plate from clsUser.Plaka, AKTARILDI 0 and today's date.
                Assert.Equal(new object[] { "Yakıt", 300.0, "34ABC12", 0, DateTime.Today }, Yerel("SELECT ACIKLAMA, TUTAR, PLAKA_ID, AKTARILDI, TARIH FROM MASRAF")[0].ItemArray.Select(v => v is long ? (object)Convert.ToInt32(v) : v));
            }
        }

        [Fact]
        public void Iade_iki_satirla_kaydedilir_duzenlenir_stok_ve_bakiye_farkla_degisir()
        {
            using (var o = new Ortam())
            {
                o.UrunVeCari();
                double kayittanSonra = 0;
                // The return list's answer adds a return, reads the balance, then reopens the
                // saved return by double-click for editing.
                Ekran.Calistir(() => Ekran.Bas(Ekran.Goster(new frmAnaMenu()), "btnIadeAl"),
                    f =>
                    {
                        Ekran.Bas(f, "btnEkle");
                        kayittanSonra = clsCariBakiye.Ornekle.BakiyeGetir(100);
                        Ekran.Cift(f, "dataGrid1");
                        f.Close();
                    },
                    f =>
                    {
                        // The customer comes from the scan of 100. Enter on barcode 8690001 asks
                        // quantity 2, and the search for "sek" adds product 11 at quantity 1,
                        // marked faulty.
                        Okut(f, "100");
                        Ekran.Enter(f, "txtUrunBilgisi", "8690001");
                        Ekran.Bas(f, "btnItemSearch");
                        Ekran.Bas(f, "btnKaydet");
                    },
                    f => { Ekran.Yaz(f, "txtMiktar", "2"); Ekran.Bas(f, "mnTamam"); },
                    f => { Ekran.Yaz(f, "txtVeri", "sek"); Ekran.Bas(f, "btnAra"); Ekran.Cift(f, "dataGrid1"); },
                    f => { Ekran.Yaz(f, "txtMiktar", "1"); Ekran.Alan<CheckBox>(f, "chkArizali").Checked = true; Ekran.Bas(f, "mnTamam"); },
                    Ekran.Evet,
                    // The sound line goes to 3 and is marked faulty, the faulty one becomes sound.
                    f => { Ekran.Sec(f, 0); Ekran.Cift(f, "dataGrid1"); Ekran.Sec(f, 1); Ekran.Cift(f, "dataGrid1"); Ekran.Bas(f, "btnKaydet"); },
                    f => { Ekran.Yaz(f, "txtMiktar", "3"); Ekran.Alan<CheckBox>(f, "chkArizali").Checked = true; Ekran.Bas(f, "mnTamam"); },
                    f => { Ekran.Alan<CheckBox>(f, "chkArizali").Checked = false; Ekran.Bas(f, "mnTamam"); },
                    Ekran.Evet);

                // On the first save, 2 × 12.5 = 25 for product 10 and 1 × 5 = 5 for product 11
                // take the balance from 50 to 20.
                Assert.Equal(50 - 25 - 5, kayittanSonra);
                // After editing, product 10 is 3 × 12.5 = 37.5 and faulty, and product 11 is 1 × 5
                // and sound.
                Assert.Equal(new[] { "10:3:37.5:1", "11:1:5:0" }, Yerel("SELECT URUN_ID, MIKTAR, TOPLAM, ARIZALIMI FROM IADE_S ORDER BY URUN_ID").Cast<DataRow>()
                    .Select(r => string.Join(":", r.ItemArray.Select(v => Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture)))));
                Assert.Equal(new object[] { 100, "c100", "bakkal", 0 }, Yerel("SELECT CARI_ID, KODU, UNVAN, AKTARILDI FROM IADE_B")[0].ItemArray.Select(v => v is long ? (object)Convert.ToInt32(v) : v));
                // The final stock counts only the sound line: product 10, now faulty, stays at 8,
                // and product 11 goes from 20 + 1 to 21.
                Assert.Equal(new[] { 8.0, 21.0 }, Yerel("SELECT KALAN FROM URUN ORDER BY URUNREF").Cast<DataRow>().Select(r => (double)r[0]));
                // The new total of 42.5 is 12.5 above the first 30, so the balance falls from 20
                // to 7.5.
                Assert.Equal(kayittanSonra - 12.5, clsCariBakiye.Ornekle.BakiyeGetir(100));
            }
        }
    }
}
