/*
 * Plain data holder with an ID, a Tarih timestamp and three int flags (Aktarildi, Gonderildi,
 * Alindi), each paired with a read-only string view, plus a list of MerkezS lines in Satirlar;
 * callers fill and read the properties directly.
 */
using System;
using System.Collections.Generic;

namespace ObdeTix.Sevkiyatlar
{
    public class MerkezB
    {
        int _ID;
        int _Aktarildi;
        int _Alindi;
        int _Gonderildi;
        

        DateTime _Tarih;

        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        public int Aktarildi
        {
            get { return _Aktarildi; }
            set { _Aktarildi = value; }
        }
        /// <summary>
        /// Computed on each read from Aktarildi: 0 gives "HAYIR", any other value, negatives
        /// included, gives "EVET"; there is no setter.
        /// </summary>
        public string Aktarildi_
        {
            get
            {
                if (Aktarildi == 0)
                    return "HAYIR";
                else return "EVET";
            }
        }
        public DateTime Tarih
        {
            get { return _Tarih; }
            set { _Tarih = value; }
        }
        public int Gonderildi
        {
            get { return _Gonderildi; }
            set { _Gonderildi = value; }
        }
        /// <summary>
        /// Same rule as Aktarildi_, applied to Gonderildi.
        /// </summary>
        public string Gonderildi_
        {
            get
            {
                if (Gonderildi == 0)
                    return "HAYIR";
                else return "EVET";
            }            
        }
        public int Alindi
        {
            get { return _Alindi; }
            set { _Alindi = value; }
        }
        /// <summary>
        /// Same rule again, applied to Alindi.
        /// </summary>
        public string Alindi_
        {
            get
            {
                if (Alindi == 0)
                    return "HAYIR";
                else return "EVET";
            }
        }
        /// <summary>
        /// Starts null and this class never creates it, so Satirlar returns null until a caller
        /// assigns a list.
        /// </summary>
        List<MerkezS> _Satirlar = null;
        public List<MerkezS> Satirlar
        {
            get
            {
               
                return _Satirlar; 
            }
            set { _Satirlar = value; }
        }
    }
}
