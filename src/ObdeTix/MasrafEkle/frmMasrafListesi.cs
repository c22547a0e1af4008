using ObdeTix.Ortak_Formlar;

namespace ObdeTix.MasrafEkle
{
    /// <summary>
    /// Aracın masrafları, en yenisi üstte. Ekleme ve düzenleme frmMasrafEkle ile yapılır.
    /// </summary>
    public class frmMasrafListesi : frmKayitListesi
    {
        public frmMasrafListesi()
            : base("BRINOLOR / MASRAFLAR", "MASRAF EKLE",
                "SELECT ID, TARIH, ACIKLAMA, TUTAR FROM MASRAF WHERE PLAKA_ID = @PLAKA_ID ORDER BY TARIH DESC, ID DESC",
                new[] { "", "TARİH", "AÇIKLAMA", "TUTAR" }, new[] { -1, 61, 113, 60 }, new[] { "", "dd/MM/yyyy", "", "n" },
                id => new frmMasrafEkle(id), 11)
        {
        }
    }
}
