/*
 * Holds a Fiyat value with an integer Min and Max pair. Nothing here checks that Min does not
 * exceed Max, and nothing here reads the range.
 */
namespace ObdeTix.SatisIslemi
{
    public class clsFiyat
    {
        int _Min;
        public int Min
        {
            get { return _Min; }
            set { _Min = value; }
        }

        int _Max;
        public int Max
        {
            get { return _Max; }
            set { _Max = value; }
        }

        double _Fiyat;
        public double Fiyat
        {
            get { return _Fiyat; }
            set { _Fiyat = value; }
        }
    }
}
