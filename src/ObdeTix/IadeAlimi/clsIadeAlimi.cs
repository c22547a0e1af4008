/*
 * Saves, edits and reloads customer return slips through MyDBJop. clsIadeB is the slip header and
 * holds its lines as clsIadeS items; clsIadeAlimi, reached through one shared instance, writes a
 * new slip with iadeKaydet, rewrites the lines of a stored one with iadeGuncelle and reads one
 * back with Getir. Saving and editing keep product stock and the customer's balance in step. Lines
 * not marked faulty add their quantity to URUN.KALAN, and the balance moves by the negative of the
 * slip total. Getir also fills each line's KayitliMiktar, a field that the two write methods do
 * not read.
 */
using ObdeTix.Classlar;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace ObdeTix.IadeAlimi
{
    public class clsIadeB
    {
        int __KayitID;
        int __CariID;
        DateTime __Tarih;
        string __CariKodu;
        string __CariUnvan;

        public int KayitID { get => __KayitID; set => __KayitID = value; }
        public int CariID { get => __CariID; set => __CariID = value; }
        public DateTime Tarih { get => __Tarih; set => __Tarih = value; }
        public string CariKodu { get => __CariKodu; set => __CariKodu = value; }
        public string CariUnvan { get => __CariUnvan; set => __CariUnvan = value; }

        /// <summary>
        /// Summed from the lines on every read; Satirlar must be set first, as Sum throws on a null
        /// list.
        /// </summary>
        public double Toplam => Satirlar.Sum(x => x.Toplam);

        List<clsIadeS> __Satirlar;

        public List<clsIadeS> Satirlar { get => __Satirlar; set => __Satirlar = value; }
    }

    public class clsIadeS
    {
        int __SatirID;
        int __UrunID;

        bool __ArizaliMi;
        string __Kodu;
        string __Aciklamasi;
        int __Miktar;
        double __Toplam;

        public int SatirID { get => __SatirID; set => __SatirID = value; }
        public int UrunID { get => __UrunID; set => __UrunID = value; }
        public bool ArizaliMi { get => __ArizaliMi; set => __ArizaliMi = value; }
        public string Kodu { get => __Kodu; set => __Kodu = value; }
        public string Aciklamasi { get => __Aciklamasi; set => __Aciklamasi = value; }
        public int Miktar { get => __Miktar; set => __Miktar = value; }
        public double Toplam { get => __Toplam; set => __Toplam = value; }
        /// <summary>
        /// Display text for the faulty flag, shown instead of the bool.
        /// </summary>
        public string ArizaliMetni => ArizaliMi ? "Evet" : "Hayır";

        /// <summary>
        /// Getir fills this with the quantity read from the database, the same value it puts in
        /// Miktar.
        /// </summary>
        int __KayitliMiktar;
        public int KayitliMiktar { get => __KayitliMiktar; set => __KayitliMiktar = value; }
    }

    internal class clsIadeAlimi
    {
        /// <summary>
        /// Created on the first read of Ornekle; the lock stops two threads from each creating one.
        /// </summary>
        static clsIadeAlimi __ornek;
        static object __kilit = new object();
        public static clsIadeAlimi Ornekle
        {
            get
            {
                lock (__kilit)
                {
                    if (__ornek == null) __ornek = new clsIadeAlimi();
                    return __ornek;
                }
            }
        }

        /// <summary>
        /// Inserts the header with AKTARILDI 0 and the current user's plate and region from
        /// clsUser, then one row per line; returns true when a header ID above zero was found.
        /// </summary>
        public bool iadeKaydet(clsIadeB _fis)
        {
            MyDBJop db = MyDBJop.Ornekle;

            db.CeExecuteNonQuery(clsTools.MyConnect, "INSERT INTO IADE_B (TARIH, CARI_ID, KODU, UNVAN, AKTARILDI, PLAKA_ID, BOLGE) VALUES (@TARIH, @CARI_ID, @KODU, @UNVAN, 0, @PLAKA_ID, @BOLGE)", CommandType.Text,
                new KomutArgumanlari_ { Parametre = _fis.Tarih._ToDateTimeOnly(), ParametreAdi = "@TARIH" },
                new KomutArgumanlari_ { Parametre = _fis.CariID, ParametreAdi = "@CARI_ID" },
                new KomutArgumanlari_ { Parametre = _fis.CariKodu, ParametreAdi = "@KODU" },
                new KomutArgumanlari_ { Parametre = _fis.CariUnvan, ParametreAdi = "@UNVAN" },
                new KomutArgumanlari_ { Parametre = clsUser.Aciklama, ParametreAdi = "@BOLGE" },
                new KomutArgumanlari_ { Parametre = clsUser.Plaka, ParametreAdi = "@PLAKA_ID" });

            // The highest ID in IADE_B is taken as this header's ID, and each line row below is
            // linked to it through BID.
            _fis.KayitID = MyDBJop.Ornekle.CeExecuteScalar_Int(clsTools.MyConnect, "SELECT MAX(ID) FROM IADE_B", CommandType.Text);

            if (_fis.KayitID > 0)
            {
                foreach (var item in _fis.Satirlar)
                {
                    MyDBJop.Ornekle.CeExecuteNonQuery(clsTools.MyConnect, "INSERT INTO IADE_S (BID, URUN_ID, U_KODU, U_ACIKLAMA, MIKTAR, TOPLAM, ARIZALIMI) VALUES (@BID, @URUN_ID, @U_KODU, @U_ACIKLAMA, @MIKTAR, @TOPLAM, @ARIZALIMI)", CommandType.Text,
                        new KomutArgumanlari_ { Parametre = _fis.KayitID, ParametreAdi = "@BID" },
                        new KomutArgumanlari_ { Parametre = item.UrunID, ParametreAdi = "@URUN_ID" },
                        new KomutArgumanlari_ { Parametre = item.Kodu, ParametreAdi = "@U_KODU" },
                        new KomutArgumanlari_ { Parametre = item.Aciklamasi, ParametreAdi = "@U_ACIKLAMA" },
                        new KomutArgumanlari_ { Parametre = item.Miktar, ParametreAdi = "@MIKTAR" },
                        new KomutArgumanlari_ { Parametre = item.Toplam, ParametreAdi = "@TOPLAM" },
                        new KomutArgumanlari_ { Parametre = item.ArizaliMi ? 1 : 0, ParametreAdi = "@ARIZALIMI" });

                    // Faulty returned goods are recorded on the slip but not put back into stock.
                    if (!item.ArizaliMi)
                        MyDBJop.Ornekle.CeExecuteNonQuery(clsTools.MyConnect, "UPDATE URUN SET KALAN = KALAN + @KALAN WHERE URUNREF = @URUNREF", CommandType.Text,
                            new KomutArgumanlari_ { Parametre = item.Miktar, ParametreAdi = "@KALAN" },
                            new KomutArgumanlari_ { Parametre = item.UrunID, ParametreAdi = "@URUNREF" });

                }
            }

            // Runs even when no header ID was found; a slip whose lines total 150 lowers the
            // customer's balance by 150.
            clsCariBakiye.Ornekle.BakiyeDegistir(_fis.CariID, -1 * _fis.Toplam);

            return _fis.KayitID > 0;
        }

        public void iadeGuncelle(clsIadeB _fis)
        {
            // Read before the lines are deleted, so it is the total that the balance was last
            // moved by.
            double Toplam = MyDBJop.Ornekle.CeExecuteScalar(clsTools.MyConnect, "SELECT SUM(TOPLAM) FROM IADE_S WHERE BID = @BID", CommandType.Text,
                new KomutArgumanlari_ { Parametre = _fis.KayitID, ParametreAdi = "@BID" })._ToDoubleR();

            // The stock that the stored sound lines put back is taken out again first, so a line
            // removed or marked faulty leaves stock, and each line below adds its whole quantity.
            foreach (DataRow eski in MyDBJop.Ornekle.CeExecuteReader(clsTools.MyConnect, "SELECT URUN_ID, MIKTAR FROM IADE_S WHERE BID = @BID AND ARIZALIMI = 0", CommandType.Text,
                new KomutArgumanlari_ { Parametre = _fis.KayitID, ParametreAdi = "@BID" }).Rows)
                MyDBJop.Ornekle.CeExecuteNonQuery(clsTools.MyConnect, "UPDATE URUN SET KALAN = KALAN - @KALAN WHERE URUNREF = @URUNREF", CommandType.Text,
                    new KomutArgumanlari_ { Parametre = eski[1]._ToIntegerR(), ParametreAdi = "@KALAN" },
                    new KomutArgumanlari_ { Parametre = eski[0]._ToIntegerR(), ParametreAdi = "@URUNREF" });

            // The stored lines are removed and the current list written in full, so SatirID and
            // KayitliMiktar play no part here; the IADE_B header row, with its date and customer,
            // is left unchanged.
            MyDBJop.Ornekle.CeExecuteScalar_Int(clsTools.MyConnect, "DELETE FROM IADE_S WHERE BID = @BID", CommandType.Text,
                new KomutArgumanlari_ { Parametre = _fis.KayitID, ParametreAdi = "@BID" });

            foreach (var item in _fis.Satirlar)
            {
                MyDBJop.Ornekle.CeExecuteNonQuery(clsTools.MyConnect, "INSERT INTO IADE_S (BID, URUN_ID, U_KODU, U_ACIKLAMA, MIKTAR, TOPLAM, ARIZALIMI) VALUES (@BID, @URUN_ID, @U_KODU, @U_ACIKLAMA, @MIKTAR, @TOPLAM, @ARIZALIMI)", CommandType.Text,
                    new KomutArgumanlari_ { Parametre = _fis.KayitID, ParametreAdi = "@BID" },
                    new KomutArgumanlari_ { Parametre = item.UrunID, ParametreAdi = "@URUN_ID" },
                    new KomutArgumanlari_ { Parametre = item.Kodu, ParametreAdi = "@U_KODU" },
                    new KomutArgumanlari_ { Parametre = item.Aciklamasi, ParametreAdi = "@U_ACIKLAMA" },
                    new KomutArgumanlari_ { Parametre = item.Miktar, ParametreAdi = "@MIKTAR" },
                    new KomutArgumanlari_ { Parametre = item.Toplam, ParametreAdi = "@TOPLAM" },
                    new KomutArgumanlari_ { Parametre = item.ArizaliMi ? 1 : 0, ParametreAdi = "@ARIZALIMI" });

                // Adds each sound line's whole quantity, matching the removal done by the loop
                // above.
                if (!item.ArizaliMi)
                    MyDBJop.Ornekle.CeExecuteNonQuery(clsTools.MyConnect, "UPDATE URUN SET KALAN = KALAN + @KALAN WHERE URUNREF = @URUNREF", CommandType.Text,
                        new KomutArgumanlari_ { Parametre = item.Miktar, ParametreAdi = "@KALAN" },
                        new KomutArgumanlari_ { Parametre = item.UrunID, ParametreAdi = "@URUNREF" });

            }

            // Old total minus new total undoes the earlier balance change and applies the new one:
            // stored 200 and new 150 give +50, leaving the balance 150 below where it stood before
            // the slip.
            double _fark = Toplam - _fis.Toplam;
            clsCariBakiye.Ornekle.BakiyeDegistir(_fis.CariID, _fark);
        }

        public clsIadeB Getir(int ID)
        {
            // When no header has this ID, the slip comes back with KayitID 0 and Satirlar null.
            clsIadeB _fis = new clsIadeB();
            foreach (DataRow row in MyDBJop.Ornekle.CeExecuteReader(clsTools.MyConnect, "SELECT TARIH, CARI_ID, KODU, UNVAN FROM IADE_B WHERE ID = @ID", CommandType.Text,
                new KomutArgumanlari_ { Parametre = ID, ParametreAdi = "@ID" }).Rows)
            {
                _fis.KayitID = ID;
                _fis.Tarih = row[0]._ToDateTimeR();
                _fis.CariID = row[1]._ToIntegerR();
                _fis.CariKodu = row[2]._ToString();
                _fis.CariUnvan = row[3]._ToString();
                _fis.Satirlar = new List<clsIadeS>();

                // SatirID is a 1-based position in read order, not a stored key.
                int i = 0;
                foreach (DataRow _satir in MyDBJop.Ornekle.CeExecuteReader(clsTools.MyConnect, "SELECT URUN_ID, U_KODU, U_ACIKLAMA, MIKTAR, TOPLAM, ARIZALIMI FROM IADE_S WHERE BID = @BID", CommandType.Text,
                    new KomutArgumanlari_ { Parametre = ID, ParametreAdi = "@BID" }).Rows)
                {
                    // Only a stored ARIZALIMI of exactly 1 counts as faulty.
                    _fis.Satirlar.Add(new clsIadeS
                    {
                        SatirID = ++i,
                        UrunID = _satir[0]._ToIntegerR(),
                        Kodu = _satir[1]._ToString(),
                        Aciklamasi = _satir[2]._ToString(),
                        Miktar = _satir[3]._ToIntegerR(),
                        KayitliMiktar = _satir[3]._ToIntegerR(),
                        Toplam = _satir[4]._ToDoubleR(),
                        ArizaliMi = _satir[5]._ToIntegerR() == 1
                    });
                }
            }
            return _fis;
        }
    }
}
