/*
 * Header record holding ID, Tarih, FisNo, AmbarAciklamasi, two int values Ambar1 and Ambar2, and a
 * list of clsSevkiyat lines in Satirlar, all as unvalidated get/set properties.
 */
using System;
using System.Collections.Generic;

namespace ObdeTix.Sevkiyatlar
{
    public class clsSevB
    {
        int _ID;
        /// <summary>
        /// Reads as DateTime.MinValue if never assigned.
        /// </summary>
        DateTime _Tarih;
        string _FisNo;
        string _AmbarAciklamasi;
        int _Ambar1;
        int _Ambar2;
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        public DateTime Tarih
        {
            get { return _Tarih; }
            set { _Tarih = value; }
        }
        public string FisNo
        {
            get { return _FisNo; }
            set { _FisNo = value; }
        }
        public string AmbarAciklamasi
        {
            get { return _AmbarAciklamasi; }
            set { _AmbarAciklamasi = value; }
        }
        public int Ambar1
        {
            get { return _Ambar1; }
            set { _Ambar1 = value; }
        }
        public int Ambar2
        {
            get { return _Ambar2; }
            set { _Ambar2 = value; }
        }
        /// <summary>
        /// Not initialised, so Satirlar is null until a caller assigns a list, and readers must
        /// check before iterating.
        /// </summary>
        List<clsSevkiyat> _Satirlar;
        public List<clsSevkiyat> Satirlar
        {
            get { return _Satirlar; }
            set { _Satirlar = value; }
        }
    }
}
