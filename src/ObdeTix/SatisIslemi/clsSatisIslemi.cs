/*
 * Saves a sale receipt to the database, reads one back by its ID, and sums today's sold and
 * pending returned quantities for a single item. A single shared instance is reached through a
 * lazily created, locked property. Saving proceeds in order: it inserts the header row and reads
 * back its ID. It then writes each line item with a matching stock decrease, writes each payment,
 * and finally adjusts the customer balance. Reading fills a receipt from its header row and loads
 * that receipt's lines and payments only if the header was found.
 */
using ObdeTix.Classlar;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace ObdeTix.SatisIslemi
{
    public sealed class clsSatisIslemi
    {
        /// <summary>
        /// This lock object is shared by every caller of Ornekle, so the null check and the
        /// creation run as one step and two threads cannot each build an instance.
        /// </summary>
        private static object __kilit = new object();
        /// <summary>
        /// Holds null until the first read of Ornekle, and the same instance from then on.
        /// </summary>
        private static clsSatisIslemi __ornek;
        public static clsSatisIslemi Ornekle
        {
            get
            {
                // The lock is taken on every read, including reads after the instance exists.
                lock (__kilit)
                {
                    if (__ornek == null)
                        __ornek = new clsSatisIslemi();

                    return __ornek;
                }
            }
        }

        /// <summary>
        /// Returns the stored header ID, or 0 when the header insert reports failure.
        /// </summary>
        public int SatisKaydet(clsFisBaslik fis)
        {
            // Packs the time as hour×2^24 + minute×2^16 + second×2^8, so the low byte is always
            // zero and the value still fits an int at 23:59:59. For example, 14:05:09 gives
            // 234881024 + 327680 + 2304 = 235211008. The clock is read once, so all three parts
            // come from the same moment.
            DateTime simdi = DateTime.Now;
            int saat = simdi.Hour * 65536 * 256 + simdi.Minute * 65536 + simdi.Second * 256;


            // AKTARILDI and SIL are written as literal 0, and BOLGE and PLAKA_ID come from the
            // current user rather than from the receipt. The date goes through _ToDateTimeOnly,
            // the same call GunlukSatisMiktariUruneGore applies to today before comparing TARIH by
            // equality.
            if (MyDBJop.Ornekle.CeExecuteNonQuery(clsTools.MyConnect, @"INSERT INTO SIPARIS_B (TARIH, CARI_ID, KODU, UNVAN, TOPLAM, IND_MIKTAR, MAS_MIKTAR, GENEL_TOPLAM, AKTARILDI, PLAKA_ID, SIL, ODEMELER, BOLGE, SAAT) VALUES (@TARIH, @CARI_ID, @KODU, @UNVAN, @TOPLAM, @IND_MIKTAR, @MAS_MIKTAR, @GENEL_TOPLAM, 0, @PLAKA_ID, 0, @ODEMELER, @BOLGE, @SAAT)", System.Data.CommandType.Text,
                new KomutArgumanlari_(){ Parametre = fis.Tarih._ToDateTimeOnly(), ParametreAdi = "@TARIH" },
                new KomutArgumanlari_() { Parametre = fis.CariID, ParametreAdi = "@CARI_ID" },
                new KomutArgumanlari_() { Parametre = fis.Kodu, ParametreAdi = "@KODU" },
                new KomutArgumanlari_() { Parametre = fis.Unvan, ParametreAdi = "@UNVAN" },
                new KomutArgumanlari_() { Parametre = fis.Toplam, ParametreAdi = "@TOPLAM" },
                new KomutArgumanlari_() { Parametre = fis.IndMiktar, ParametreAdi = "@IND_MIKTAR" },
                new KomutArgumanlari_() { Parametre = fis.MasMiktar, ParametreAdi = "@MAS_MIKTAR" },
                new KomutArgumanlari_() { Parametre = fis.Net, ParametreAdi = "@GENEL_TOPLAM" },
                new KomutArgumanlari_() { Parametre = fis.Odeme, ParametreAdi = "@ODEMELER" },
                new KomutArgumanlari_() { Parametre = clsUser.Aciklama, ParametreAdi = "@BOLGE" },
                new KomutArgumanlari_() { Parametre = clsUser.Plaka, ParametreAdi = "@PLAKA_ID" },
                new KomutArgumanlari_() { Parametre = saat, ParametreAdi = "@SAAT" })
            )
            {
                // The new header's ID is read as the highest ID in SIPARIS_B. This relies on the
                // row just inserted being the newest one when this query runs.
                fis.KayitID = MyDBJop.Ornekle.CeExecuteScalar_Int(clsTools.MyConnect, "SELECT MAX(ID) FROM SIPARIS_B", System.Data.CommandType.Text);

                // Lines and payments are written only for a positive ID. The balance change below
                // still runs whenever the header insert succeeded.
                if (fis.KayitID > 0)
                {
                    foreach (var urn in fis.Urunler)
                    {
                        // ARATOP receives the line's Net value and NETTOPLAM receives its Toplam
                        // value, and every row carries the header ID in SIP_ID.
                        MyDBJop.Ornekle.CeExecuteNonQuery(clsTools.MyConnect, @"INSERT INTO SIPARIS_S (SIP_ID, TM_ID, GURUP, KODU, CINSI, MIKTAR, FIYAT, ARATOP, KDVORANI, NETTOPLAM) VALUES (@SIP_ID, @TM_ID, @GURUP, @KODU, @CINSI, @MIKTAR, @FIYAT, @ARATOP, @KDVORANI, @NETTOPLAM)",
                            System.Data.CommandType.Text,
                            new KomutArgumanlari_() { Parametre = fis.KayitID, ParametreAdi = "@SIP_ID" },
                            new KomutArgumanlari_() { Parametre = urn.ItemID, ParametreAdi = "@TM_ID" },
                            new KomutArgumanlari_() { Parametre = urn.Grup, ParametreAdi = "@GURUP" },
                            new KomutArgumanlari_() { Parametre = urn.Kodu, ParametreAdi = "@KODU" },
                            new KomutArgumanlari_() { Parametre = urn.Aciklamasi, ParametreAdi = "@CINSI" },
                            new KomutArgumanlari_() { Parametre = urn.Miktar, ParametreAdi = "@MIKTAR" },
                            new KomutArgumanlari_() { Parametre = urn.BirimF, ParametreAdi = "@FIYAT" },
                            new KomutArgumanlari_() { Parametre = urn.Net, ParametreAdi = "@ARATOP" },
                            new KomutArgumanlari_() { Parametre = urn.Kdv, ParametreAdi = "@KDVORANI" },
                            new KomutArgumanlari_() { Parametre = urn.Toplam, ParametreAdi = "@NETTOPLAM" });

                        // Stock falls by each line's quantity, with both values formatted straight
                        // into the SQL text. For example, KALAN 10 and Miktar 3 leave 7. An item
                        // that appears on two lines is decremented twice.
                        MyDBJop.Ornekle.CeExecuteNonQuery(clsTools.MyConnect, string.Format("UPDATE URUN SET KALAN = KALAN - {0} WHERE URUNREF = {1}", urn.Miktar, urn.ItemID), System.Data.CommandType.Text);
                    }

                    foreach (var odm in fis.Odemeler)
                    {
                        MyDBJop.Ornekle.CeExecuteNonQuery(clsTools.MyConnect, @"INSERT INTO ODEMELER (SIP_ID, TYPE, CINSI, TUTAR) VALUES (@SIP_ID, @TYPE, @CINSI, @TUTAR)",
                            System.Data.CommandType.Text,
                            new KomutArgumanlari_() { Parametre = fis.KayitID, ParametreAdi = "@SIP_ID" },
                            new KomutArgumanlari_() { Parametre = odm.Type, ParametreAdi = "@TYPE" },
                            new KomutArgumanlari_() { Parametre = odm.Name, ParametreAdi = "@CINSI" },
                            new KomutArgumanlari_() { Parametre = odm.Tutar, ParametreAdi = "@TUTAR" });
                    }
                }

                // The balance change runs after all line and payment rows are written, using the
                // receipt's own CariBakiyeEtkisi amount.
                clsCariBakiye.Ornekle.BakiyeDegistir(fis.CariID, fis.CariBakiyeEtkisi);
                return fis.KayitID;
            }

            return 0;
        }

        /// <summary>
        /// Sums the quantity of one item over every header whose TARIH equals today's date, after
        /// the same conversion the save path uses.
        /// </summary>
        public int GunlukSatisMiktariUruneGore(int tmId)
        {
            return MyDBJop.Ornekle.CeExecuteScalar_Int(clsTools.MyConnect, "SELECT SUM(FS.MIKTAR) FROM SIPARIS_B AS FB LEFT OUTER JOIN SIPARIS_S AS FS ON FB.ID = FS.SIP_ID WHERE FB.TARIH = @DT AND FS.TM_ID = @TM", System.Data.CommandType.Text,
                new KomutArgumanlari_() { Parametre = DateTime.Now._ToDateTimeOnly(), ParametreAdi = "@DT" },
                new KomutArgumanlari_() { Parametre = tmId, ParametreAdi = "@TM" });
        }

        /// <summary>
        /// Counts only return lines not flagged in ARIZALIMI whose header is not yet marked
        /// AKTARILDI. Unlike the sales sum, the query has no date filter.
        /// </summary>
        public int GunlukIadeMiktariUruneGore(int tmId)
        {
            return MyDBJop.Ornekle.CeExecuteScalar_Int(clsTools.MyConnect, "SELECT SUM(FS.MIKTAR) FROM IADE_B AS FB LEFT OUTER JOIN IADE_S AS FS ON FB.ID = FS.BID WHERE (FS.ARIZALIMI = 0) AND (FB.AKTARILDI = 0) AND (FS.URUN_ID = @TM)", System.Data.CommandType.Text,
                new KomutArgumanlari_() { Parametre = tmId, ParametreAdi = "@TM" });
        }


        /// <summary>
        /// Both lists are created before any query, so the caller always gets non-null, possibly
        /// empty, lists. KayitID is assigned only inside the header loop.
        /// </summary>
        public clsFisBaslik FisGetir(int ID)
        {
            clsFisBaslik result = new clsFisBaslik();
            result.Odemeler = new List<clsOdemeler>();
            result.Urunler = new List<clsUrun>();

            // The ID is concatenated into the SQL text. Each column is read by its position in the
            // SELECT list.
            foreach (DataRow item in MyDBJop.Ornekle.CeExecuteReader(clsTools.MyConnect, string.Concat("SELECT TARIH, CARI_ID, KODU, UNVAN, IND_MIKTAR, MAS_MIKTAR FROM SIPARIS_B WHERE ID = ", ID), System.Data.CommandType.Text).Rows)
            {
                result.KayitID = ID;
                result.Tarih = item[0]._ToDateTimeR();
                result.CariID = item[1]._ToIntegerR();
                result.Kodu = item[2]._ToString();
                result.Unvan = item[3]._ToString();
                result.IndMiktar = item[4]._ToDoubleR();
                result.MasMiktar = item[5]._ToDoubleR();
            }

            // Lines are loaded only when the header loop ran and set a positive KayitID.
            if (result.KayitID > 0)
            {
                foreach (DataRow item in MyDBJop.Ornekle.CeExecuteReader(clsTools.MyConnect, string.Concat("SELECT TM_ID, GURUP, CINSI, MIKTAR, FIYAT, KDVORANI, NETTOPLAM, ID, KODU FROM SIPARIS_S WHERE SIP_ID = ", result.KayitID), System.Data.CommandType.Text).Rows)
                {
                    // Indexes follow the SELECT order: SatirID comes from position 7 (ID) and Kodu
                    // from position 8.
                    result.Urunler.Add(new clsUrun()
                    {
                        ItemID = item[0]._ToIntegerR(),
                        Grup = item[1]._ToString(),
                        Aciklamasi = item[2].ToString(),
                        Miktar = item[3]._ToIntegerR(),
                        BirimF = item[4]._ToDoubleR(),
                        Kdv = item[5]._ToDoubleR(),
                        SatirID = item[7]._ToIntegerR(),
                        Kodu = item[8]._ToString()
                    });
                }
            }

            // Payments follow the same rule as lines: they are loaded only for a header that was
            // found.
            if (result.KayitID > 0)
            {
                foreach (DataRow item in MyDBJop.Ornekle.CeExecuteReader(clsTools.MyConnect, string.Concat("SELECT TYPE, CINSI, TUTAR FROM ODEMELER WHERE SIP_ID = ", result.KayitID), System.Data.CommandType.Text).Rows)
                {
                    result.Odemeler.Add(new clsOdemeler()
                    {
                        Type = item[0]._ToIntegerR(),
                        Name = item[1]._ToString(),
                        Tutar = item[2]._ToDoubleR()
                    });
                }
            }

            // When no header matched, the receipt comes back with empty lists and every other
            // field left as the constructor set it.
            return result;
        }

    }
}
