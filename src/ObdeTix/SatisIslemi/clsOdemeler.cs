/*
 * Describes one payment of a clsFisBaslik. Tutar feeds its Odeme and CariBakiyeEtkisi sums, and a
 * Type of 3 keeps the payment out of CariBakiyeEtkisi.
 */
using System;

namespace ObdeTix.SatisIslemi
{
    public class clsOdemeler
    {
        int _Type;
        public int Type
        {
            get { return _Type; }
            set { _Type = value; }
        }

        string _Name;
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        double _Tutar;
        public double Tutar
        {
            get { return _Tutar; }
            set { _Tutar = value; }
        }
    }
}
