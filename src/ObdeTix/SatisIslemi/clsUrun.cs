/*
 * Describes one line of a clsFisBaslik. It derives Net as Miktar times BirimF, and Toplam as Net
 * plus Kdv percent of Net. clsFisBaslik sums Toplam across its Urunler. Both values are computed
 * on each read, so a change to Miktar, BirimF or Kdv shows up at once.
 */
namespace ObdeTix.SatisIslemi
{
    public class clsUrun
    {
        int _SatirID;
        public int SatirID
        {
            get { return _SatirID; }
            set { _SatirID = value; }
        }

        int _ItemID;
        public int ItemID
        {
            get { return _ItemID; }
            set { _ItemID = value; }
        }
        string _Grup;
        public string Grup
        {
            get { return _Grup; }
            set { _Grup = value; }
        }

        string _Kodu;
        public string Kodu
        {
            get { return _Kodu; }
            set { _Kodu = value; }
        }

        string _Aciklamasi;
        public string Aciklamasi
        {
            get { return _Aciklamasi; }
            set { _Aciklamasi = value; }
        }

        int _Miktar;
        public int Miktar
        {
            get { return _Miktar; }
            set { _Miktar = value; }
        }

        double _BirimF;
        public double BirimF
        {
            get { return _BirimF; }
            set { _BirimF = value; }
        }

        public double Net
        {
            // Miktar is an int and is promoted to double here. For example, 3 × 12.5 = 37.5.
            get { return Miktar * BirimF; }
        }

        double _Kdv;
        public double Kdv
        {
            get { return _Kdv; }
            set { _Kdv = value; }
        }

        public double Toplam
        {
            // Kdv is divided by 100, so it is read as a percentage. For example, Net 37.5 with Kdv
            // 18 gives 37.5 + 6.75 = 44.25.
            get { return Net + (Net * Kdv / 100); }
        }


        bool _grupla;
        public bool grupla
        {
            get { return _grupla; }
            set { _grupla = value; }
        }
    }
}
