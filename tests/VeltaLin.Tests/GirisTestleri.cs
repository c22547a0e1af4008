/*
 * Covers the login screen: what it shows at startup, the first-setup path when the local database
 * file is missing, and the order of its login checks. Each test seeds PERSON or PARAM rows in the
 * local database Ortam creates, then drives frmLogin inside Ekran.Calistir.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ObdeTix;
using ObdeTix.Classlar;
using Xunit;

namespace VeltaLin.Tests
{
    public class GirisTestleri
    {
        [Fact]
        public void Acilista_surum_telif_ve_34_ile_baslayan_plakalar_gorunur()
        {
            using (var o = new Ortam())
            {
                // With a PARAM row present, the connection button stays hidden, as checked at the
                // end of the body.
                o.Yerel("INSERT INTO PARAM (CNN, FRM, DNM, CODE, YAZDIRMA) VALUES ('x', '100', '01', 'KOD', 1)");
                o.Yerel("INSERT INTO PERSON (PLAKA, SIFRE) VALUES ('34ABC12', '1')");
                // Of the two plates seeded, only '34ABC12' reaches the combo box's DataTable.
                o.Yerel("INSERT INTO PERSON (PLAKA, SIFRE) VALUES ('06XYZ99', '1')");
                Ekran.Calistir(() =>
                {
                    var giris = Ekran.Goster(new frmLogin());
                    string bilgi = Ekran.Alan<Label>(giris, "label5").Text;
                    Assert.Contains("1.0.0.0", bilgi);
                    Assert.Contains("Copyright", bilgi);
                    var plakalar = (DataTable)Ekran.Alan<ComboBox>(giris, "cmbPlaka").DataSource;
                    Assert.Equal(new[] { "34ABC12" }, plakalar.Rows.Cast<DataRow>().Select(r => r[0].ToString()));
                    Assert.False(Ekran.Alan<Control>(giris, "btnBaglanti").Visible);
                });
            }
        }

        [Fact]
        public void Ilk_kurulum_veritabanini_kurar_ve_parametreleri_saklar()
        {
            using (var o = new Ortam())
            {
                // Deleting RBS.sdf and clearing YouConnect and FrmNo leaves the program
                // unconfigured, so the login screen shows btnBaglanti.
                File.Delete(Path.Combine(clsTools.Path, "data", "RBS.sdf"));
                clsTools.YouConnect = null;
                clsTools.FrmNo = null;
                Ekran.Calistir(() =>
                {
                    var giris = Ekran.Goster(new frmLogin());
                    Assert.True(Ekran.Alan<Control>(giris, "btnBaglanti").Visible);
                    // Pressing it runs setup. The two dialogs it opens are answered No and then
                    // OK, and the button hides once setup is done.
                    Ekran.Bas(giris, "btnBaglanti");
                    Assert.False(Ekran.Alan<Control>(giris, "btnBaglanti").Visible);
                }, Ekran.Hayir, Ekran.Tamam);

                // Setup leaves exactly one PARAM row, with YAZDIRMA false, and every listed table
                // empty.
                var param = MyDBJop.Ornekle.CeExecuteReader(clsTools.MyConnect, "SELECT FRM, DNM, CODE, YAZDIRMA FROM PARAM").Rows;
                Assert.Equal(1, param.Count);
                Assert.Equal(new object[] { "100", "01", "<registration-code>", false }, param[0].ItemArray);
                foreach (var tablo in new[] { "SIPARIS_B", "SIPARIS_S", "ODEMELER", "TALEP", "MASRAF", "IADE_B", "IADE_S", "OZEL", "MERKEZ_B", "MERKEZ_S", "CARIYE_SIPARIS_B", "CARIYE_SIPARIS_S", "GRUPLAR", "URUN", "CARI", "OZEL_FIYAT", "PERSON" })
                    Assert.Equal(0, MyDBJop.Ornekle.CeExecuteScalar(clsTools.MyConnect, "SELECT COUNT(*) FROM " + tablo)._ToIntegerR());
                Assert.Equal(1, MyDBJop.Ornekle.CeExecuteScalar(clsTools.MyConnect, "SELECT COUNT(*) FROM PARAM")._ToIntegerR());
            }
        }

        [Fact]
        public void Giris_plaka_ve_sifreyle_ana_menuyu_acar_eksik_ve_yanlis_bilgiyi_reddeder()
        {
            using (var o = new Ortam())
            {
                o.Yerel("INSERT INTO PERSON (LOGICALREF, PLAKA, SIFRE, ACIKLAMA, AMBARNO) VALUES (7, '34ABC12', '1234', 'KADIKOY', 3)");
                string bolge = null, surum = null;
                Ekran.Calistir(() =>
                {
                    var giris = Ekran.Goster(new frmLogin());
                    var plaka = Ekran.Alan<ComboBox>(giris, "cmbPlaka");
                    // Both index and text are cleared, so the plate box is empty for the first
                    // attempt.
                    plaka.SelectedIndex = -1;
                    plaka.Text = "";
                    Ekran.Yaz(giris, "txtSifresi", "1234");
                    // The four presses meet the checks in order: empty plate, empty password,
                    // wrong password, each answered OK. The correct password then opens the main
                    // menu, which the fourth answer reads and closes.
                    Ekran.Bas(giris, "mnGiris");
                    plaka.SelectedIndex = 0;
                    Ekran.Yaz(giris, "txtSifresi", "");
                    Ekran.Bas(giris, "mnGiris");
                    Ekran.Yaz(giris, "txtSifresi", "9999");
                    Ekran.Bas(giris, "mnGiris");
                    Ekran.Yaz(giris, "txtSifresi", "1234");
                    Ekran.Bas(giris, "mnGiris");
                }, Ekran.Tamam, Ekran.Tamam, Ekran.Tamam, f => { bolge = Ekran.Alan<Label>(f, "lblBolge").Text; surum = f.Text + " " + Ekran.Alan<Label>(f, "btnVersiyonuYenile").Text; f.Close(); });

                Assert.Equal(new[] { "Araç Plakası Boş Geçilemez", "Şifre Boş Geçilemez", "Kullanıcı Bilgileri Hatalı" }, Ekran.Mesajlar.Take(3));
                // The region label is ACIKLAMA, a slash, then the plate. AMBARNO 3 from the PERSON
                // row is copied into clsUser.AmbarNo.
                Assert.Equal("KADIKOY/34ABC12", bolge);
                Assert.Equal(3, clsUser.AmbarNo);
                // No wireless here: the version check does not run.
                Assert.Equal("Pro Version: 1.0 Versiyon Kontrolü Yapılamadı", surum);
            }
        }
    }
}
