using System;
using System.Globalization;

namespace ObdeTix.Classlar
{
    /// <summary>
    /// Dönüşüm yardımcıları. "R" ile bitenler veritabanından okunan değerler içindir:
    /// null, DBNull ya da boş/okunamayan değer hata vermez, türün boş değerini döndürür.
    /// </summary>
    public static class clsExtension
    {
        public static string _ToString(this object deger)
        {
            return deger == null || deger == DBNull.Value ? string.Empty : deger.ToString();
        }

        public static double _ToDoubleR(this object deger)
        {
            if (deger == null || deger == DBNull.Value)
                return 0;
            if (deger is IConvertible && !(deger is string) && !(deger is char) && !(deger is DateTime))
                return Convert.ToDouble(deger);
            double sonuc;
            return double.TryParse(deger.ToString(), NumberStyles.Any, CultureInfo.CurrentCulture, out sonuc) ? sonuc : 0;
        }

        /// <summary>SQL'deki float gibi çift duyarlıklıdır.</summary>
        public static double _ToFloatR(this object deger)
        {
            return deger._ToDoubleR();
        }

        /// <summary>
        /// Kesirli değerler Convert.ToInt32 gibi en yakın tam sayıya yuvarlanır; karakterin
        /// karşılığı kodudur (KeyChar 8 = Backspace).
        /// </summary>
        public static int _ToIntegerR(this object deger)
        {
            if (deger is char)
                return (char)deger;
            if (deger is bool)
                return (bool)deger ? 1 : 0;
            return Convert.ToInt32(deger._ToDoubleR());
        }

        public static DateTime _ToDateTimeR(this object deger)
        {
            if (deger is DateTime)
                return (DateTime)deger;
            DateTime sonuc;
            return DateTime.TryParse(deger._ToString(), CultureInfo.CurrentCulture, DateTimeStyles.None, out sonuc) ? sonuc : DateTime.MinValue;
        }

        /// <summary>Saat kısmını atar; tarih karşılaştırmaları gün üzerinden yapılır.</summary>
        public static DateTime _ToDateTimeOnly(this DateTime deger)
        {
            return deger.Date;
        }

        public static bool _ToBooleanR(this object deger)
        {
            if (deger is bool)
                return (bool)deger;
            bool sonuc;
            if (bool.TryParse(deger._ToString(), out sonuc))
                return sonuc;
            return deger._ToDoubleR() != 0;
        }
    }
}
