using ObdeTix.Ortak_Formlar;

namespace ObdeTix.IadeAlimi
{
    /// <summary>
    /// Aracın iade fişleri, en yenisi üstte. Ekleme ve düzenleme frmIadeEkle ile yapılır.
    /// </summary>
    public class frmIadeAlimListesi : frmKayitListesi
    {
        public frmIadeAlimListesi()
            : base("BRINOLOR / İADELER", "İADE EKLE",
                "SELECT ID, CASE AKTARILDI WHEN 0 THEN 'H' ELSE 'E' END A, TARIH, UNVAN FROM IADE_B WHERE PLAKA_ID = @PLAKA_ID ORDER BY TARIH DESC, ID DESC",
                new[] { "", "#", "TARİH", "ÜNVAN" }, new[] { -1, 13, 61, 160 }, new[] { "", "", "dd/MM/yyyy", "" },
                id => new frmIadeEkle(id), 13)
        {
        }
    }
}
