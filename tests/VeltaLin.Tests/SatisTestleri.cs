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

        /// <summary>The line screen: quantity typed, then EKLE.</summary>
        static Action<Form> Miktar(string miktar)
        {
            return f => { Ekran.Enter(f, "txtMiktar", miktar); Ekran.Bas(f, "mnEkle"); };
        }

        [Fact]
        public void Satis_cari_urun_indirim_ve_odemelerle_kaydedilir_stok_ve_bakiye_degisir()
        {
            using (var o = new Ortam())
            {
                o.UrunVeCari();
                Ekran.Calistir(() =>
                {
                    var satis = Ekran.Goster(new frmAnaSatisMenu(0));
                    Ekran.Bas(satis, "btnCariFiltre");
                    Ekran.Enter(satis, "txtUrunBilgisi", "8690001");
                    Ekran.Bas(satis, "btnItemSearch");
                    // The first line is edited from 2 to 3, the second deleted and added again.
                    Ekran.Sec(satis, 0);
                    Ekran.Cift(satis, "dataGrid1");
                    Ekran.Sec(satis, 1);
                    Ekran.Bas(satis, "btnSil");
                    Ekran.Bas(satis, "btnItemSearch");
                    Ekran.Bas(satis, "btnInd");
                    Ekran.Bas(satis, "btnInd");
                    Ekran.Bas(satis, "btnMas");
                    Assert.Equal(5.0.ToString("N"), Ekran.Alan<Label>(satis, "lblInd").Text);
                    Ekran.Bas(satis, "btnCariBakiye");
                    Ekran.Bas(satis, "mnKaydet");
                },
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

                // cay 3 x 12.5 = 37.5; seker 2 x 5 + 10 % KDV = 11; less 5 discount, plus 1.5 expense.
                Assert.Equal(new object[] { 100, "c100", 48.5, 5.0, 1.5, 45.0, 25.0, 0, "34ABC12" },
                    Yerel("SELECT CARI_ID, KODU, TOPLAM, IND_MIKTAR, MAS_MIKTAR, GENEL_TOPLAM, ODEMELER, AKTARILDI, PLAKA_ID FROM SIPARIS_B")[0].ItemArray.Select(v => v is long ? (object)Convert.ToInt32(v) : v));
                Assert.Equal(new[] { "10:3", "11:2" }, Yerel("SELECT TM_ID, MIKTAR FROM SIPARIS_S ORDER BY TM_ID").Cast<DataRow>().Select(r => r[0] + ":" + r[1]));
                Assert.Equal(new object[] { 1, "NAKİT TAHSİLAT", 25.0 }, Yerel("SELECT TYPE, CINSI, TUTAR FROM ODEMELER")[0].ItemArray);
                Assert.Equal(1, Yerel("SELECT ID FROM ODEMELER").Count);
                Assert.Equal(new[] { 5.0, 18.0 }, Yerel("SELECT KALAN FROM URUN ORDER BY URUNREF").Cast<DataRow>().Select(r => (double)r[0]));
                Assert.Equal(70.0, clsCariBakiye.Ornekle.BakiyeGetir(100));
                Assert.Contains("Siparişiniz Eklenmiştir.\r\nYazdırmak İster misiniz?", Ekran.Mesajlar);
            }
        }
    }
}
