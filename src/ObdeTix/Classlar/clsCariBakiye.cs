using System.Data;

namespace ObdeTix.Classlar
{
    /// <summary>
    /// Cari bakiyesi yerel veritabanındaki CARI.BAKIYE alanında tutulur; veri güncellemesi
    /// sunucudan doldurur, satış, satış silme ve iade burada değiştirir.
    /// </summary>
    public sealed class clsCariBakiye
    {
        private static object __kilit = new object();
        private static clsCariBakiye __ornek;
        public static clsCariBakiye Ornekle
        {
            get
            {
                lock (__kilit)
                {
                    if (__ornek == null)
                        __ornek = new clsCariBakiye();

                    return __ornek;
                }
            }
        }

        public double BakiyeGetir(int cariID)
        {
            return MyDBJop.Ornekle.CeExecuteScalar(clsTools.MyConnect, "SELECT BAKIYE FROM CARI WHERE CARI_ID = @CARI_ID", CommandType.Text,
                new KomutArgumanlari_ { Parametre = cariID, ParametreAdi = "@CARI_ID" })._ToDoubleR();
        }

        /// <summary>
        /// tutar bakiyeye eklenir; eksi tutar bakiyeyi düşürür.
        /// </summary>
        public bool BakiyeDegistir(int cariID, double tutar)
        {
            return MyDBJop.Ornekle.CeExecuteNonQuery(clsTools.MyConnect, "UPDATE CARI SET BAKIYE = COALESCE(BAKIYE, 0) + @TUTAR WHERE CARI_ID = @CARI_ID", CommandType.Text,
                new KomutArgumanlari_ { Parametre = tutar, ParametreAdi = "@TUTAR" },
                new KomutArgumanlari_ { Parametre = cariID, ParametreAdi = "@CARI_ID" });
        }
    }
}
