/*
 * Holds a header record of stored identifiers, text, a date and two amounts, and derives every
 * total from its Urunler and Odemeler lists on each read rather than storing them. Toplam sums
 * each clsUrun.Toplam. Net takes that sum, subtracts IndMiktar and adds MasMiktar. Odeme sums
 * every clsOdemeler.Tutar, while CariBakiyeEtkisi subtracts from Net only the payments whose Type
 * is not 3. Both lists must be assigned before any derived value is read, because nothing here
 * creates them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ObdeTix.SatisIslemi
{
    public class clsFisBaslik
    {
        int _KayitID;
        public int KayitID
        {
            get { return _KayitID; }
            set { _KayitID = value; }
        }

        int _CariID;
        public int CariID
        {
            get { return _CariID; }
            set { _CariID = value; }
        }

        string _Kodu;
        public string Kodu
        {
            get { return _Kodu; }
            set { _Kodu = value; }
        }

        string _Unvan;
        public string Unvan
        {
            get { return _Unvan; }
            set { _Unvan = value; }
        }

        DateTime _Tarih;
        public DateTime Tarih
        {
            get { return _Tarih; }
            set { _Tarih = value; }
        }

        string _Plaka;
        public string Plaka
        {
            get { return _Plaka; }
            set { _Plaka = value; }
        }

        string _Bolge;
        public string Bolge
        {
            get { return _Bolge; }
            set { _Bolge = value; }
        }

        string _AracID;
        public string AracID
        {
            get { return _AracID; }
            set { _AracID = value; }
        }

        /// <summary>
        /// An empty Urunler gives 0. For example, two lines with Toplam 110 and 55 give 165.
        /// </summary>
        public double Toplam
        {
            get { return Urunler.Sum(x => x.Toplam); }
        }

        double _IndMiktar;
        public double IndMiktar
        {
            get { return _IndMiktar; }
            set { _IndMiktar = value; }
        }

        double _MasMiktar;
        public double MasMiktar
        {
            get { return _MasMiktar; }
            set { _MasMiktar = value; }
        }

        double _Type_;
        public double Type_
        {
            get { return _Type_; }
            set { _Type_ = value; }
        }

        /// <summary>
        /// This repeats the product sum instead of reading Toplam. For example, a product sum of
        /// 165 with IndMiktar 15 and MasMiktar 5 gives 165 - 15 + 5 = 155.
        /// </summary>
        public double Net
        {
            get { return Urunler.Sum(x => x.Toplam) - IndMiktar + MasMiktar; }
        }

        string _SatisPersonel;
        public string SatisPersoneli
        {
            get { return _SatisPersonel; }
            set { _SatisPersonel = value; }
        }

        /// <summary>
        /// This counts every payment whatever its Type, unlike CariBakiyeEtkisi.
        /// </summary>
        public double Odeme
        {
            get { return Odemeler.Sum(x => x.Tutar); }
        }

        /// <summary>
        /// Type 3 payments are skipped, so they do not lower this value. For example, Net 155 with
        /// payments 100 (Type 1) and 30 (Type 3) gives 155 - 100 = 55.
        /// </summary>
        public double CariBakiyeEtkisi
        {
            get { return Net - Odemeler.Where(x=>x.Type!=3).Sum(x => x.Tutar); }
        }

        /// <summary>
        /// Neither list is initialized here. If one is still null, reading a property that sums it
        /// makes LINQ throw ArgumentNullException.
        /// </summary>
        public List<clsUrun> Urunler { get; set; }
        public List<clsOdemeler> Odemeler { get; set; }
    }
}
