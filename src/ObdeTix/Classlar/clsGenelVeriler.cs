namespace ObdeTix.Classlar
{
    #region

    using System;
    using System.Data;

    #endregion

    /// <summary>
    /// The cls genel veriler.
    /// </summary>
    public sealed class clsGenelVeriler
    {
        /// <summary>
        /// Single shared instance, created on first access through Ornekle.
        /// </summary>
        private static clsGenelVeriler __ornek;

        private static object __kilit = new object();

        /// <summary>
        ///     Diğer sınıflar için Tekil halde örnek üretir. Ekstra Kodlamaya gerek kalmaz.
        /// </summary>
        public static clsGenelVeriler Ornekle
        {
            get
            {
                // Locking makes concurrent first calls share one instance instead of each creating
                // its own.
                lock (__kilit)
                {
                    if (__ornek == null)
                        __ornek = new clsGenelVeriler();

                    return __ornek;
                }
            }
        }

        #region Methods

        /// <summary>
        /// Cariler:all data cari üzerinden işlemler da kullanılmak üzere bütün verileri döndürür.
        /// </summary>
        /// <returns>
        /// The <see cref="DataTable"/>.
        /// </returns>
        public DataTable Cariler()
        {
            // The second column is an unnamed expression joining code and title with a dash, so
            // callers must read it by position.
            return MyDBJop.Ornekle.CeExecuteReader(
                clsTools.MyConnect,
                "SELECT CARI_ID, KODU+'-'+UNVAN FROM CARI",
                CommandType.Text);
        }

        /// <summary>
        ///  Belirtilen koda uygun carileri getirir.
        /// </summary>
        /// <returns>
        /// The <see cref="DataTable"/>.
        /// </returns>
        public DataTable CarilerWithCode(string crKodu)
        {
            // Matches the code anywhere in KODU; percent and underscore in the input pass through
            // and act as wildcards.
            return MyDBJop.Ornekle.CeExecuteReader(
                clsTools.MyConnect,
                string.Format("SELECT CARI_ID, KODU, UNVAN, KARA FROM CARI WHERE KODU LIKE '%{0}%'", SqlMetni(crKodu)),
                CommandType.Text);
        }

        /// <summary>
        /// Belirtilen Unvana uygun carileri getirir.
        /// </summary>
        /// <param name="crUnvan">
        /// The cr unvan.
        /// </param>
        /// <returns>
        /// The <see cref="DataTable"/>.
        /// </returns>
        public DataTable CarilerWithName(string crUnvan)
        {
            // Same matching rules as CarilerWithCode, applied to UNVAN.
            return
                MyDBJop.Ornekle.CeExecuteReader(
                    clsTools.MyConnect,
                    string.Format(
                        "SELECT CARI_ID, KODU, UNVAN, KARA FROM CARI WHERE UNVAN LIKE '%{0}%'",
                        SqlMetni(crUnvan)),
                    CommandType.Text);
        }

        /// <summary>
        /// Belirtilen ID li cariyi getirir.
        /// </summary>
        /// <param name="crID">
        /// The cr iD.
        /// </param>
        /// <returns>
        /// The <see cref="DataTable"/>.
        /// </returns>
        public DataTable CarilerWithID(int crID)
        {
            // The id is an int, so it goes into the query text without quoting.
            return
                MyDBJop.Ornekle.CeExecuteReader(
                    clsTools.MyConnect,
                    string.Format(
                        "SELECT CARI_ID, KODU, UNVAN, KARA FROM CARI WHERE CARI_ID = {0}",
                        crID),
                    CommandType.Text);
        }

        /// <summary>
        /// Belirtilen koda uygun ürünleri getirir.
        /// </summary>
        /// <param name="crKodu">
        /// The cr kodu.
        /// </param>
        /// <returns>
        /// The <see cref="DataTable"/>.
        /// </returns>
        public DataTable UrunlerWithCode(string crKodu)
        {
            // Matches the code anywhere in KODU of URUN, with the same wildcard behaviour as the
            // customer searches.
            return
                MyDBJop.Ornekle.CeExecuteReader(
                    clsTools.MyConnect,
                    string.Format(
                        "SELECT URUNREF, KODU, CINSI, KALAN, FIYAT, GURUP FROM URUN WHERE KODU LIKE '%{0}%'",
                        SqlMetni(crKodu)),
                    CommandType.Text);
        }

        /// <summary>
        /// Belirtlen açıklamaya uygun ürünleri getirir.
        /// </summary>
        /// <param name="crAciklamasi">
        /// The cr aciklamasi.
        /// </param>
        /// <returns>
        /// The <see cref="DataTable"/>.
        /// </returns>
        public DataTable UrunlerWithName(string crAciklamasi)
        {
            return
                MyDBJop.Ornekle.CeExecuteReader(
                    clsTools.MyConnect,
                    string.Format(
                        "SELECT URUNREF, KODU, CINSI, KALAN, FIYAT, GURUP FROM URUN WHERE CINSI LIKE '%{0}%'",
                        SqlMetni(crAciklamasi)),
                    CommandType.Text);
        }

        /// <summary>
        /// The urun grup.
        /// </summary>
        /// <param name="_id">
        /// The _id.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        public string UrunGrup(int _id)
        {
            // Reads GURUP for the given product reference through a scalar query.
            return
                MyDBJop.Ornekle.CeExecuteScalar(
                    clsTools.MyConnect,
                    string.Format("SELECT GURUP FROM URUN WHERE URUNREF = {0}", _id),
                    CommandType.Text)._ToString();
        }

        /// <summary>
        /// The urun fiyat.
        /// </summary>
        /// <param name="_id">
        /// The _id.
        /// </param>
        /// <returns>
        /// The <see cref="double"/>.
        /// </returns>
        public double UrunFiyat(int _id)
        {
            // Reads FIYAT for the given product reference and returns it converted with
            // _ToDoubleR.
            return
                MyDBJop.Ornekle.CeExecuteScalar(
                    clsTools.MyConnect,
                    string.Format("SELECT FIYAT FROM URUN WHERE URUNREF = {0}", _id),
                    CommandType.Text)._ToDoubleR();
        }

        /// <summary>
        /// Sorgu metnine yazılacak değerdeki tek tırnakları kaçışlar.
        /// </summary>
        private static string SqlMetni(string deger)
        {
            // Doubling each single quote keeps the value inside the quoted literal, e.g. O'Brien
            // becomes O''Brien; null becomes an empty string.
            return deger == null ? string.Empty : deger.Replace("'", "''");
        }

        #endregion
    }
}
