/*
 * Handles two kinds of shipment. Transfers between vehicles are written straight to the central
 * database through YouConnect, while customer orders are kept in the local database through
 * MyConnect. A single, lazily created instance is reached through Ornekle. sevkiyatKaydet resolves
 * the source and target warehouse numbers onto the object it receives, writes the header, then
 * writes one line per row, each pointing to the header's identity. SatisKaydet writes a local
 * order header followed by its rows, and MusteriTalebi reads them back by header ID into a
 * clsFisBaslik.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ObdeTix.Classlar;
using ObdeTix.SatisIslemi;

namespace ObdeTix.Sevkiyatlar
{
    /// <summary>
    /// Araçlar arası transfer (merkezde ambar transfer fişi) ve müşteri siparişleri
    /// (yerelde CARIYE_SIPARIS_B/S).
    /// </summary>
    public sealed class clsSevkiyatIslemleri
    {
        /// <summary>
        /// The lock ensures the single instance is created only once, even if several threads call
        /// Ornekle at the same time.
        /// </summary>
        private static object __kilit = new object();
        private static clsSevkiyatIslemleri __ornek;
        public static clsSevkiyatIslemleri Ornekle
        {
            get
            {
                lock (__kilit)
                {
                    if (__ornek == null)
                        __ornek = new clsSevkiyatIslemleri();

                    return __ornek;
                }
            }
        }

        /// <summary>
        /// Transfer yapılabilecek araçlar: bu firmanın kendisi dışındaki satış elemanları.
        /// CODE plaka, DEFINITION_ ambar adıdır.
        /// </summary>
        public DataTable Depolar()
        {
            // Leaves out the user's own plate, so a vehicle cannot choose itself as the target;
            // FrmNo is converted to int to match FIRMNR.
            return MyDBJop.Ornekle.ExecuteReader(clsTools.YouConnect, "SELECT CODE, DEFINITION_ FROM LG_SLSMAN WHERE FIRMNR = @FRM AND CODE <> @PLAKA ORDER BY CODE",
                KomutArgumanlari: new KomutArgumanlari_[] { new KomutArgumanlari_ { Parametre = clsTools.FrmNo._ToIntegerR(), ParametreAdi = "@FRM" }, new KomutArgumanlari_ { Parametre = clsUser.Plaka, ParametreAdi = "@PLAKA" } });
        }

        /// <summary>
        /// Kullanıcının ambarından AmbarAciklamasi adlı ambara transfer fişi (TRCODE 25) ve satırlarını
        /// merkeze yazar. Fişin merkezdeki ID'sini, hata olursa 0 döndürür.
        /// </summary>
        public int sevkiyatKaydet(clsSevB sevkiyat)
        {
            // A null or empty row list returns 0 before anything is written, so no header is
            // created without lines.
            if (sevkiyat.Satirlar == null || sevkiyat.Satirlar.Count == 0)
                return 0;

            // Ambar1 and Ambar2 are set on the object passed in, so the caller sees the resolved
            // numbers afterwards.
            sevkiyat.Ambar1 = clsUser.AmbarNo;
            // The target warehouse is looked up by its name, which comes from AmbarAciklamasi; the
            // same text is stored as GENEXP1 on the header.
            sevkiyat.Ambar2 = MyDBJop.Ornekle.ExecuteScalar_Int(clsTools.YouConnect, "SELECT NR FROM L_CAPIWHOUSE WHERE FIRMNR = @FRM AND NAME = @NAME", KomutTimeOut: 60,
                KomutArgumanlari: new KomutArgumanlari_[] { new KomutArgumanlari_ { Parametre = clsTools.FrmNo._ToIntegerR(), ParametreAdi = "@FRM" }, new KomutArgumanlari_ { Parametre = sevkiyat.AmbarAciklamasi, ParametreAdi = "@NAME" } });

            // A table name cannot be a parameter, so it is built from the firm and period numbers;
            // for example, FrmNo "001" and DnmNo "01" give LG_001_01_STFICHE.
            string fis = string.Format("LG_{0}_{1}_STFICHE", clsTools.FrmNo, clsTools.DnmNo);
            // SCOPE_IDENTITY in the same batch returns the new header's identity, which becomes
            // sevkiyat.ID; a null FisNo falls back to the plate.
            sevkiyat.ID = MyDBJop.Ornekle.ExecuteScalar_Int(clsTools.YouConnect, "INSERT INTO " + fis + " (TRCODE, FICHENO, DATE_, SOURCEINDEX, DESTINDEX, GENEXP1) VALUES (25, @FICHENO, @DATE_, @SOURCEINDEX, @DESTINDEX, @GENEXP1); SELECT SCOPE_IDENTITY()", KomutTimeOut: 60,
                KomutArgumanlari: new KomutArgumanlari_[]
                {
                    new KomutArgumanlari_ { Parametre = sevkiyat.FisNo ?? clsUser.Plaka, ParametreAdi = "@FICHENO" },
                    new KomutArgumanlari_ { Parametre = sevkiyat.Tarih, ParametreAdi = "@DATE_" },
                    new KomutArgumanlari_ { Parametre = sevkiyat.Ambar1, ParametreAdi = "@SOURCEINDEX" },
                    new KomutArgumanlari_ { Parametre = sevkiyat.Ambar2, ParametreAdi = "@DESTINDEX" },
                    new KomutArgumanlari_ { Parametre = sevkiyat.AmbarAciklamasi, ParametreAdi = "@GENEXP1" }
                });
            // A non-positive ID means the header was not created, so no lines are written.
            if (sevkiyat.ID <= 0)
                return 0;

            foreach (clsSevkiyat satir in sevkiyat.Satirlar)
            {
                // Each line repeats TRCODE 25 and the header's source and target warehouses. The
                // method returns 0 at the first line that fails; later lines are not written,
                // while the header and earlier lines stay in place.
                if (!MyDBJop.Ornekle.ExecuteNonQuery(clsTools.YouConnect, string.Format("INSERT INTO LG_{0}_{1}_STLINE (STFICHEREF, TRCODE, STOCKREF, AMOUNT, UOMREF, USREF, SOURCEINDEX, DESTINDEX) VALUES (@STFICHEREF, 25, @STOCKREF, @AMOUNT, @UOMREF, @USREF, @SOURCEINDEX, @DESTINDEX)", clsTools.FrmNo, clsTools.DnmNo),
                    KomutArgumanlari: new KomutArgumanlari_[]
                    {
                        new KomutArgumanlari_ { Parametre = sevkiyat.ID, ParametreAdi = "@STFICHEREF" },
                        new KomutArgumanlari_ { Parametre = satir.TMID, ParametreAdi = "@STOCKREF" },
                        new KomutArgumanlari_ { Parametre = satir.Miktar, ParametreAdi = "@AMOUNT" },
                        new KomutArgumanlari_ { Parametre = satir.BirimID, ParametreAdi = "@UOMREF" },
                        new KomutArgumanlari_ { Parametre = satir.BirimSetID, ParametreAdi = "@USREF" },
                        new KomutArgumanlari_ { Parametre = sevkiyat.Ambar1, ParametreAdi = "@SOURCEINDEX" },
                        new KomutArgumanlari_ { Parametre = sevkiyat.Ambar2, ParametreAdi = "@DESTINDEX" }
                    }))
                    return 0;
            }

            // On success, returns the identity of the central header.
            return sevkiyat.ID;
        }

        /// <summary>
        /// Müşteri siparişini yerel CARIYE_SIPARIS_B/S'ye yazar. Type_ 0 bu aracın başka araca açtığı
        /// siparişidir, gün sonunda gönderilir. Type_ 1 gün sonunda merkezden gelen, bu aracın teslim
        /// edeceği siparişidir: gönderilmiş sayılır ve merkezdeki ID'si LOGO_ID'de tutulur.
        /// </summary>
        public bool SatisKaydet(clsFisBaslik fis)
        {
            // Type_ 1 marks an incoming order: it is stored with AKTARILDI 1 and with its KayitID
            // as LOGO_ID. For Type_ 0 both values are 0.
            bool gelen = fis.Type_ == 1;
            // The date is stored without its time so that comparisons are made by day. Null
            // strings become empty, and a missing plate or region falls back to the user's own.
            if (!MyDBJop.Ornekle.CeExecuteNonQuery(clsTools.MyConnect, @"INSERT INTO CARIYE_SIPARIS_B (TARIH, CARI_ID, KODU, UNVAN, TOPLAM, IND_MIKTAR, MAS_MIKTAR, GENEL_TOPLAM, AKTARILDI, PLAKA_ID, SIL, BOLGE, ARAC_ID, DURUM, TYPE_, OKUNDU, LOGO_ID) VALUES (@TARIH, @CARI_ID, @KODU, @UNVAN, @TOPLAM, @IND_MIKTAR, @MAS_MIKTAR, @GENEL_TOPLAM, @AKTARILDI, @PLAKA_ID, 0, @BOLGE, @ARAC_ID, 0, @TYPE, 0, @LOGO_ID)", CommandType.Text,
                new KomutArgumanlari_ { Parametre = fis.Tarih._ToDateTimeOnly(), ParametreAdi = "@TARIH" },
                new KomutArgumanlari_ { Parametre = fis.CariID, ParametreAdi = "@CARI_ID" },
                new KomutArgumanlari_ { Parametre = fis.Kodu ?? string.Empty, ParametreAdi = "@KODU" },
                new KomutArgumanlari_ { Parametre = fis.Unvan ?? string.Empty, ParametreAdi = "@UNVAN" },
                new KomutArgumanlari_ { Parametre = fis.Toplam, ParametreAdi = "@TOPLAM" },
                new KomutArgumanlari_ { Parametre = fis.IndMiktar, ParametreAdi = "@IND_MIKTAR" },
                new KomutArgumanlari_ { Parametre = fis.MasMiktar, ParametreAdi = "@MAS_MIKTAR" },
                new KomutArgumanlari_ { Parametre = fis.Net, ParametreAdi = "@GENEL_TOPLAM" },
                new KomutArgumanlari_ { Parametre = gelen ? 1 : 0, ParametreAdi = "@AKTARILDI" },
                new KomutArgumanlari_ { Parametre = fis.Plaka ?? clsUser.Plaka, ParametreAdi = "@PLAKA_ID" },
                new KomutArgumanlari_ { Parametre = fis.Bolge ?? clsUser.Aciklama, ParametreAdi = "@BOLGE" },
                new KomutArgumanlari_ { Parametre = fis.AracID ?? string.Empty, ParametreAdi = "@ARAC_ID" },
                new KomutArgumanlari_ { Parametre = (int)fis.Type_, ParametreAdi = "@TYPE" },
                new KomutArgumanlari_ { Parametre = gelen ? fis.KayitID : 0, ParametreAdi = "@LOGO_ID" }))
                return false;

            // The header's ID is taken as the table's largest ID right after the insert, and every
            // row links to it through SIP_ID.
            int id = MyDBJop.Ornekle.CeExecuteScalar_Int(clsTools.MyConnect, "SELECT MAX(ID) FROM CARIYE_SIPARIS_B", CommandType.Text);
            foreach (clsUrun urn in fis.Urunler)
            {
                // The return value depends only on the header insert and the ID, not on the
                // results of these row inserts.
                MyDBJop.Ornekle.CeExecuteNonQuery(clsTools.MyConnect, @"INSERT INTO CARIYE_SIPARIS_S (SIP_ID, TM_ID, GURUP, KODU, CINSI, MIKTAR, FIYAT, ARATOP, KDVORANI, NETTOPLAM) VALUES (@SIP_ID, @TM_ID, @GURUP, @KODU, @CINSI, @MIKTAR, @FIYAT, @ARATOP, @KDVORANI, @NETTOPLAM)", CommandType.Text,
                    new KomutArgumanlari_ { Parametre = id, ParametreAdi = "@SIP_ID" },
                    new KomutArgumanlari_ { Parametre = urn.ItemID, ParametreAdi = "@TM_ID" },
                    new KomutArgumanlari_ { Parametre = urn.Grup ?? string.Empty, ParametreAdi = "@GURUP" },
                    new KomutArgumanlari_ { Parametre = urn.Kodu ?? string.Empty, ParametreAdi = "@KODU" },
                    new KomutArgumanlari_ { Parametre = urn.Aciklamasi ?? string.Empty, ParametreAdi = "@CINSI" },
                    new KomutArgumanlari_ { Parametre = urn.Miktar, ParametreAdi = "@MIKTAR" },
                    new KomutArgumanlari_ { Parametre = urn.BirimF, ParametreAdi = "@FIYAT" },
                    new KomutArgumanlari_ { Parametre = urn.Net, ParametreAdi = "@ARATOP" },
                    new KomutArgumanlari_ { Parametre = urn.Kdv, ParametreAdi = "@KDVORANI" },
                    new KomutArgumanlari_ { Parametre = urn.Toplam, ParametreAdi = "@NETTOPLAM" });
            }
            // A MAX(ID) that converts to 0 reports failure even though the header insert itself
            // succeeded.
            return id > 0;
        }

        /// <summary>
        /// Bir müşteri siparişi: tarih, cari ve satırları.
        /// </summary>
        public clsFisBaslik MusteriTalebi(int id)
        {
            // The lists and Unvan start empty, so an unknown ID still returns a usable object with
            // no rows and a default KayitID.
            clsFisBaslik result = new clsFisBaslik { Urunler = new List<clsUrun>(), Odemeler = new List<clsOdemeler>(), Unvan = string.Empty };
            foreach (DataRow item in MyDBJop.Ornekle.CeExecuteReader(clsTools.MyConnect, "SELECT TARIH, UNVAN FROM CARIYE_SIPARIS_B WHERE ID = @ID", CommandType.Text,
                new KomutArgumanlari_ { Parametre = id, ParametreAdi = "@ID" }).Rows)
            {
                // Assigned inside the loop, so KayitID and Tarih are set only when the header row
                // exists.
                result.KayitID = id;
                result.Tarih = item[0]._ToDateTimeR();
                result.Unvan = item[1]._ToString();
            }
            foreach (DataRow item in MyDBJop.Ornekle.CeExecuteReader(clsTools.MyConnect, "SELECT TM_ID, GURUP, KODU, CINSI, MIKTAR, FIYAT, KDVORANI, ID FROM CARIYE_SIPARIS_S WHERE SIP_ID = @ID", CommandType.Text,
                new KomutArgumanlari_ { Parametre = id, ParametreAdi = "@ID" }).Rows)
            {
                // The row ID goes into SatirID. Quantity is converted to a whole number, and
                // ARATOP and NETTOPLAM are not read back.
                result.Urunler.Add(new clsUrun
                {
                    ItemID = item[0]._ToIntegerR(),
                    Grup = item[1]._ToString(),
                    Kodu = item[2]._ToString(),
                    Aciklamasi = item[3]._ToString(),
                    Miktar = item[4]._ToIntegerR(),
                    BirimF = item[5]._ToDoubleR(),
                    Kdv = item[6]._ToDoubleR(),
                    SatirID = item[7]._ToIntegerR()
                });
            }
            return result;
        }
    }
}
