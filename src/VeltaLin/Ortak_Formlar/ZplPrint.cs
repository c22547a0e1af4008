using System;

namespace VeltaLin.Ortak_Formlar
{
    internal class ZplPrint
    {

        static object lockObject = new object();

        private static ZplPrint zplPrint;

        public static ZplPrint Instance
        {
            get
            {
                // The lock stops two threads from each creating an instance on first access.
                lock (lockObject)
                {
                    if (zplPrint == null)
                        zplPrint = new ZplPrint();
                    return zplPrint;
                }
            }
        }

        /// <summary>
        /// Print yazıcı fontları
        /// </summary>
        public enum ZebraFont : int
        {
            Zebra_Standard_0_0 = 0,
            Zebra_Standard_0_1,
            Zebra_Standard_0_2,
            Zebra_Standard_0_3,
            Zebra_Standard_0_4,
            Zebra_Standard_0_5,
            Zebra_Standard_0_6,
            Zebra_Standard_0_7,

            Zebra_Hlv_4_0 = 40,
            Zebra_Hlv_4_1,
            Zebra_Hlv_4_2,
            Zebra_Hlv_4_3,
            Zebra_Hlv_4_4,
            Zebra_Hlv_4_5,
            Zebra_Hlv_4_6,
            Zebra_Hlv_4_7,

            Zebra_Times_5_0 = 50,
            Zebra_Times_5_1,
            Zebra_Times_5_2,
            Zebra_Times_5_3
        }



        #region ZPL BAŞLAT BİTİR KOMUTLARI

        /// <summary>
        /// Yapı Format, Koyuluk ve Hız belirler
        /// ! 0 200 200 SayfaYkk DPI
        /// PW Sayfa Genişliği
        /// TONE SayfaKoyuluk
        /// SPEED Yazdırma Hızı
        /// ON-FEED IGNORE belirsiz senaryo hatalarını önlemek için
        /// NO-PACE belirsiz senaryo hatalarını önlemek için
        /// JOURNAL Sayfa Tipi
        /// 
        /// ÖR: ! 0 200 200 2200 1\r\nPW 1500\r\nTONE 0\r\nSPEED 8\r\nON-FEED IGNORE\r\nNO-PACE\r\nJOURNAL
        /// </summary>
        public string Start(decimal sayfaYukseklik, decimal sayfaGenislik, int koyuluk, int hiz)
        {
            // {0} is the line break between commands. Height and width go through Dots, while tone
            // and speed are written unchanged.
            return string.Format("! 0 200 200 {1} 1{0}PW {2}{0}TONE {3}{0}SPEED {4}{0}ON-FEED IGNORE{0}NO-PACE{0}JOURNAL", Environment.NewLine,
                Dots(sayfaYukseklik), Dots(sayfaGenislik), koyuluk, hiz);
        }

        /// <summary>
        /// Yazıcının komutları silmesi ve yazdırması içim gerekli ZPL kod
        /// </summary>
        public string End()
        {
            // Unlike the other builders, this one ends with a line break.
            return "PRINT" + Environment.NewLine;
        }

        #endregion


        #region ZPL NESNELERİ

        /// <summary>
        /// Birimi yazıcı noktasına çevirir (1 birim = 7.99 nokta).
        /// </summary>
        int Dots(decimal birim)
        {
            // Convert.ToInt32 rounds to the nearest whole dot. For example, 5 units × 7.99 = 39.95
            // gives 40 dots. An exact .5 goes to the even neighbour.
            decimal deger = birim * 7.99m;
            return Convert.ToInt32(deger);
        }

        /// <summary>
        /// Çizgi Oluştur
        /// LINE BaşlangıçX BaşlangıçY BitişX BitişY Kalınlık
        /// Örn\r\n
        /// LINE 6 400 590 6 3\r\n
        /// </summary>
        public string AddLine(decimal startX, decimal startY, decimal finisX, decimal finisY, decimal thickness)
        {
            // Only the four coordinates are converted to dots, and thickness is written as given.
            // AddBox converts all five values.
            return string.Format("LINE {0} {1} {2} {3} {4}", Dots(startX), Dots(startY), Dots(finisX), Dots(finisY), thickness);
        }

        /// <summary>
        /// Kutu Oluştur
        /// BOX BaşlangıçX BaşlangıçY BitişX BitişY Kalınlık
        /// Örn\r\n
        /// BOX 6 400 590 6 3\r\n
        /// </summary>
        public string AddBox(decimal startX, decimal startY, decimal finisX, decimal finisY, decimal thickness)
        {
            return string.Format("BOX {0} {1} {2} {3} {4}", Dots(startX), Dots(startY), Dots(finisX), Dots(finisY), Dots(thickness));
        }


        /// <summary>
        /// Metin Oluştur
        /// T YaziTipi X Y Text
        /// Örn\r\n
        /// T 0 5 5 500\r\n
        /// </summary>
        public string AddString(ZebraFont font, decimal x, decimal y, string metin)
        {
            return string.Format("T {0} {1} {2} {3}", YaziTipiDegeri(font), Dots(x), Dots(y), Turkceyecevir(metin));
        }


        /// <summary>
        /// Zebra yaızıcı yazdıramadığı Türkçe karakteri Latin karşılığı ile değiştirir
        /// </summary>
        private string Turkceyecevir(string deger)
        {
            // metin must not be null, because calling Replace on null throws
            // NullReferenceException. Each letter is swapped one-for-one, so the text length does
            // not change.
            deger = deger.Replace('Ğ', 'G');
            deger = deger.Replace('Ş', 'S');
            deger = deger.Replace('Ü', 'U');
            deger = deger.Replace('İ', 'I');
            deger = deger.Replace('Ö', 'O');
            deger = deger.Replace('Ç', 'C');
            deger = deger.Replace('ğ', 'g');
            deger = deger.Replace('ş', 's');
            deger = deger.Replace('ü', 'u');
            deger = deger.Replace('ı', 'i');
            deger = deger.Replace('ö', 'o');
            deger = deger.Replace('ç', 'c');

            deger = deger.Replace('ç', 'c');
            deger = deger.Replace('ü', 'u');
            deger = deger.Replace('ö', 'o');
            deger = deger.Replace('Ç', 'C');
            deger = deger.Replace('Ü', 'U');
            deger = deger.Replace('Ö', 'O');

            // Line feeds inside the text become CR LF, the same break that Start puts between
            // commands; a CR LF already in the text stays a single CR LF.
            deger = deger.Replace("\r\n", "\n").Replace("\n", "\r\n");
            
            return deger;
        }

        /// <summary>
        /// Zebra yazıcı sabit yazız tipi tanımlıdır - Her satır başında aynı yazı tipi tanımlanmalı
        /// Bknz : ZebraFont
        /// </summary>
        string YaziTipiDegeri(ZebraFont font)
        {
            int deger = Convert.ToInt32(font);

            string metin = string.Empty;

            // Two-digit font values hold the font in the tens digit and the size in the units
            // digit, so Zebra_Hlv_4_3 (43) becomes "4 3" and Zebra_Times_5_0 (50) becomes "5 0".
            // Values below 9 are font 0 with the value as size, so 6 becomes "0 6". New enum
            // members must keep this numbering.
            if (deger < 9)
                metin = string.Format("0 {0}", deger);
            else
                metin = string.Format("{0} {1}", deger.ToString().Substring(0, 1), deger.ToString().Substring(1));

            return metin;
        }

        #endregion

    }
}
