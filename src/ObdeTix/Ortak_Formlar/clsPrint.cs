/*
 * Builds sales receipts and a stock list from a sale header and local SQL Server Compact tables,
 * then sends them over a serial port to a mobile printer. A single lazily created instance exposes
 * two public print methods. Each opens the port, writes one rendered string, closes the port, and
 * returns "OK" or a Turkish message naming the stage that failed. For receipts,
 * clsTools.YeniYazdirma chooses between a ZPL layout built through ZplPrint and a fixed-width text
 * layout whose Turkish letters are folded to ASCII. Both receipt layouts first set grouping flags
 * from GRUPLAR, then print one summed line per group plus one line per ungrouped product, and end
 * with totals and the customer balance before and after the sale.
 */
using System;
using System.Data;
using System.Text;
using System.Linq;
using System.IO.Ports;
using VeltaLin.Ortak_Formlar;
using System.Collections.Generic;
using ObdeTix.Classlar;
using ObdeTix.SatisIslemi;
using System.Data.SqlServerCe;

namespace ObdeTix.Ortak_Formlar
{
    public sealed class clsPrint
    {
        #region Singleton
        /// <summary>
        /// Guards creation of the shared instance; the null check and the assignment both run under
        /// this lock, so concurrent first calls still produce one instance.
        /// </summary>
        private static object __kilit = new object();
        private static clsPrint __ornek;
        public static clsPrint Ornekle
        {
            get
            {
                lock (__kilit) { if (__ornek == null) __ornek = new clsPrint(); return __ornek; }
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Each stage has its own try block, so the returned text tells the caller which stage
        /// failed. The port is opened and closed within this call (COM0, 9600 baud, 8 data bits, no
        /// parity, one stop bit, no handshake), so nothing is kept open between prints.
        /// </summary>
        public String FisYazdir(clsFisBaslik fis)
        {
            SerialPort SP = null;
            try
            {
                SP = new SerialPort("COM0", 9600, Parity.None, 8, StopBits.One);
                SP.Handshake = Handshake.None;
            }
            catch (Exception ex)
            {
                return "Mobil yazıcı portu tanımlı değil! Sebep:" + ex.Message;
            }
            try
            {
                if (!SP.IsOpen) SP.Open();
            }
            catch (Exception ex)
            {
                return "Mobil yazıcı portu açılamadı! Sebep:" + ex.Message;
            }
            try
            {
                // The ZPL output is written unchanged, Turkish letters included. The text layout
                // is first passed through Turkceyecevir, which also turns its line ends into CRLF.
                if (clsTools.YeniYazdirma == true) SP.WriteLine(TeslimatFisi(fis));
                else SP.WriteLine(Turkceyecevir(FisDosyasiOlustur(fis)));
            }
            catch (Exception ex)
            {
                // The port is closed, so the next print can open it again.
                SP.Close();
                return "Yazıcıya yazdırılırken bir sorun oluştu. Sebep:" + ex.Message;
            }
            try
            {
                if (SP.IsOpen) SP.Close();
            }
            catch (Exception ex)
            {
                return "Yazıcı portu kapatılırken bir sorun oluştu. Sebep:" + ex.Message;
            }

            return "OK";
        }

        /// <summary>
        /// Replaces the twelve Turkish-specific letters (six lower-case, six upper-case) with ASCII
        /// look-alikes, then turns every "\n" into "\r\n"; for example "TARİH\n" becomes
        /// "TARIH\r\n". Running it twice on the same text would turn each "\r\n" into "\r\r\n".
        /// </summary>
        private String Turkceyecevir(String deger)
        {
            deger = deger.Replace('ş', 's');
            deger = deger.Replace('ç', 'c');
            deger = deger.Replace('ğ', 'g');
            deger = deger.Replace('İ', 'I');
            deger = deger.Replace('ı', 'i');
            deger = deger.Replace('ü', 'u');
            deger = deger.Replace('ö', 'o');
            deger = deger.Replace('Ş', 'S');
            deger = deger.Replace('Ç', 'C');
            deger = deger.Replace('Ğ', 'G');
            deger = deger.Replace('Ü', 'U');
            deger = deger.Replace('Ö', 'O');
            deger = deger.Replace("\n", "\r\n");
            return deger;
        }

        private String FisDosyasiOlustur(clsFisBaslik _fis)
        {
            #region Gruplamalar
            // For each GRUPLAR row, copies its BIZIM value into the grupla flag of every product
            // whose Grup equals that row's GRUP. Products in groups without a row keep their
            // current flag. The flags are written onto the caller's product objects and stay set
            // after the call.
            foreach (DataRow item1 in MyDBJop.Ornekle.CeExecuteReader(clsTools.MyConnect, "SELECT GRUP, BIZIM FROM GRUPLAR", CommandType.Text).Rows)
                foreach (var item in _fis.Urunler.Where(x => x.Grup == item1[0]._ToString()).ToList())
                    item.grupla = item1[1]._ToBooleanR();
            #endregion

            // The text receipt is 47 characters wide: a dashed rule, the upper-cased code, the
            // date as dd/MM/yyyy, and the column headings.
            String result = "-----------------------------------------------\n";
            result += _fis.Kodu.ToUpper() + "\n";
            result += "TARİH     : " + _fis.Tarih.ToString("dd/MM/yyyy") + "\n";
            result += "URUN ADI              MİKTAR   FİYAT    TUTAR\n";
            result += "--------------------- ------  -------  -------\n";

            if (_fis.Urunler.Count != 0)
            {
                // Each distinct group among the flagged products produces one line. Its quantity
                // and total are summed over every product whose Grup matches that group.
                List<string> dGrp = _fis.Urunler.Where(x => x.grupla == true).Select(x => x.Grup).Distinct().ToList();
                foreach (string item1 in dGrp)
                {
                    int GrupMik = _fis.Urunler.Where(x => x.Grup == item1).Sum(x => x.Miktar);
                    double GrupTop = _fis.Urunler.Where(x => x.Grup == item1).Sum(x => x.Toplam);
                    // The unit price shown is the average, total divided by quantity; for example,
                    // quantities 4 and 6 totalling 50 print 10 and 5.00. The name is padded and
                    // then cut to exactly 22 characters, so longer names are truncated. The
                    // columns are 22, 6, 7 and 11 characters wide.
                    result += string.Format("{0}{1}{2}{3}\n", item1.ToUpper().PadRight(22, ' ').Substring(0, 22), GrupMik.ToString().PadLeft(6, ' '), (GrupTop / GrupMik._ToDoubleR()).ToString("N").PadLeft(7, ' '), GrupTop.ToString("N").PadLeft(11, ' '));
                }

                // Unflagged products print one line each and use their stored BirimF rather than a
                // derived price.
                foreach (var item in _fis.Urunler.Where(x => x.grupla == false).ToList())
                    result += string.Format("{0}{1}{2}{3}\n", item.Aciklamasi.ToUpper().PadRight(22, ' ').Substring(0, 22), item.Miktar.ToString().PadLeft(6, ' '), item.BirimF.ToString("N").PadLeft(7, ' '), item.Toplam.ToString("N").PadLeft(11, ' '));
            }
            else
                result += "Ürün Satışı Gerçekleşmedi.\n";

            // The discount line appears only when IndMiktar is nonzero: a positive discount prints
            // negated, and a negative one prints as 0.00. The expense line appears only when
            // MasMiktar is nonzero. The payment total leaves out payments of Type 3.
            result += "-----------------------------------------------\n" +
                "TOPLAM TUTAR   : " + _fis.Toplam.ToString("N2").PadLeft(14) +
                    (_fis.IndMiktar == 0 ? "" : "\nİNDİRİM TUTAR  : " + ((_fis.IndMiktar <= 0 ? 0 : -1 * _fis.IndMiktar).ToString("N2").PadLeft(14))) +
                    (_fis.MasMiktar == 0 ? "" : "\nMASRAF TUTAR   : " + _fis.MasMiktar.ToString("N2").PadLeft(14)) +
                "\nNET TUTAR      : " + _fis.Net.ToString("N2").PadLeft(14) +
                "\nTOPLAM ÖDEME   : " + _fis.Odemeler.Where(x => x.Type != 3).Sum(x => x.Tutar).ToString("N2").PadLeft(14) + "\n";
            // The CARI balance read here is treated as the balance after the sale, and the balance
            // before it is recovered by subtracting the sale's effect; for example, 150 minus 40
            // gives 110. Negative amounts print as their absolute value with "(A)", so -25 prints
            // "25.00 (A)"; all other amounts get "(B)".
            var son = cariBakiye(_fis.CariID);
            var onceki = son - _fis.CariBakiyeEtkisi;
            result += "-----------------------------------------------\n" +
                "ÖNCEKİ BAKİYE  : " + (onceki < 0 ? (-1 * onceki).ToString("N2") + " (A)" : onceki.ToString("N2") + " (B)").PadLeft(14) +
                "\nSON BAKİYE     : " + (son < 0 ? (-1 * son).ToString("N2") + " (A)" : son.ToString("N2") + " (B)").PadLeft(14) + "\n" +
                "-----------------------------------------------";
            // Three extra line feeds follow the last rule, and the output ends with the ESC 'm'
            // control sequence.
            for (int i = 0; i <= 2; i++) { result += "\n"; }
            return result + "\x1b" + "m";
        }

        /// <summary>
        /// Returns the BAKIYE of the CARI row for this ID, converted through _ToDoubleR.
        /// </summary>
        private double cariBakiye(int ID)
        {
            return MyDBJop.Ornekle.CeExecuteScalar(clsTools.MyConnect, "SELECT BAKIYE FROM CARI WHERE CARI_ID = " + ID, CommandType.Text)._ToDoubleR();
        }

        /// <summary>
        /// Uses the same open, write and close stages and the same messages as FisYazdir, but
        /// always sends the text stock list folded to ASCII.
        /// </summary>
        public String StokListesiniYazdir()
        {
            SerialPort SP = null;
            try
            {
                SP = new SerialPort("COM0", 9600, Parity.None, 8, StopBits.One);
                SP.Handshake = Handshake.None;
            }
            catch (Exception ex)
            {
                return "Mobil yazıcı portu tanımlı değil! Sebep:" + ex.Message;
            }
            try
            {
                if (!SP.IsOpen) SP.Open();
            }
            catch (Exception ex)
            {
                return "Mobil yazıcı portu açılamadı! Sebep:" + ex.Message;
            }

            try
            {
                SP.WriteLine(Turkceyecevir(Stoklar()));
            }
            catch (Exception ex)
            {
                SP.Close();
                return "Yazıcıya yazdırılırken bir sorun oluştu. Sebep:" + ex.Message;
            }
            try
            {
                if (SP.IsOpen) SP.Close();
            }
            catch (Exception ex)
            {
                return "Yazıcı portu kapatılırken bir sorun oluştu. Sebep:" + ex.Message;
            }
            return "OK";
        }

        /// <summary>
        /// Lists only products with KALAN above zero, sorted by CINSI, under a header with today's
        /// date and clsUser.Plaka. Each line is a name padded or cut to 37 characters, a space, and
        /// the quantity as an integer right-aligned in 6.
        /// </summary>
        private string Stoklar()
        {
            String result = "-----------------------------------------------\n";
            result += string.Format("TARİH     : {0}  ARAÇ: {1}\n", DateTime.Now.ToString("dd/MM/yyyy"), clsUser.Plaka);
            result += "URUN ADI                               MİKTAR \n";
            result += "------------------------------------- --------\n";

            foreach (DataRow item in MyDBJop.Ornekle.CeExecuteReader(clsTools.MyConnect, "SELECT CINSI, KALAN FROM URUN WHERE (KALAN > 0) ORDER BY CINSI", CommandType.Text).Rows)
            {
                result += string.Format("{0} {1}\n",
                    item[0]._ToString().ToUpper().PadRight(37, ' ').Substring(0, 37),
                    item[1]._ToIntegerR().ToString().PadLeft(6, ' '));
            }

            result += "-----------------------------------------------";
            for (int i = 0; i <= 2; i++) { result += "\n"; }
            return result + "\x1b" + "m";
        }

        /// <summary>
        /// Builds the receipt as ZPL commands, one AppendLine per command. The first argument to
        /// Start grows by 3.2 per product from 68.8, so five products give 84.8. Grouping flags are
        /// set from GRUPLAR exactly as in the text layout.
        /// </summary>
        private String TeslimatFisi(clsFisBaslik _fis)
        {
            #region Gruplamalar
            foreach (DataRow item1 in MyDBJop.Ornekle.CeExecuteReader(clsTools.MyConnect, "SELECT GRUP, BIZIM FROM GRUPLAR", CommandType.Text).Rows)
                foreach (var item in _fis.Urunler.Where(x => x.Grup == item1[0]._ToString()).ToList())
                    item.grupla = item1[1]._ToBooleanR();
            #endregion

            StringBuilder tmp = new StringBuilder();
            tmp.AppendLine(ZplPrint.Instance.Start(68.8M + _fis.Urunler.Count * 3.2M, 72, 25, 1));
            tmp.AppendLine(ZplPrint.Instance.AddLine(0, 2, 72, 2, 2));
            tmp.AppendLine(ZplPrint.Instance.AddString(ZplPrint.ZebraFont.Zebra_Standard_0_2, 4.16M, 5.64M, _fis.Unvan.ToUpper()));
            tmp.AppendLine(ZplPrint.Instance.AddString(ZplPrint.ZebraFont.Zebra_Standard_0_2, 4.16M, 9.91M, clsUser.Aciklama.ToUpper()));
            tmp.AppendLine(ZplPrint.Instance.AddString(ZplPrint.ZebraFont.Zebra_Standard_0_2, 45.41M, 9.91M, DateTime.Now.ToString("dd/MM/yyyy HH:mm")));
            tmp.AppendLine(ZplPrint.Instance.AddLine(0, 13.87M, 72, 13.87M, 2));
            tmp.AppendLine(ZplPrint.Instance.AddString(ZplPrint.ZebraFont.Zebra_Standard_0_2, 6.89M, 16, "URUN ADI                             MİKTAR   FİYAT    TUTAR"));
            tmp.AppendLine(ZplPrint.Instance.AddString(ZplPrint.ZebraFont.Zebra_Standard_0_2, 1, 19, "---------------------------------------- --------- ------- ---------"));

            // j counts the item rows actually drawn. Row j sits at y = 25 + j × 3.2, with its
            // columns at x 2, 42, 50 and 57, so the third row is at 31.4.
            int j = 0;
            if (_fis.Urunler.Count != 0)
            {
                // Group lines use the same summed quantity, average unit price and total as the
                // text layout.
                List<string> dGrp = _fis.Urunler.Where(x => x.grupla == true).Select(x => x.Grup).Distinct().ToList();
                foreach (string item1 in dGrp)
                {
                    int GrupMik = _fis.Urunler.Where(x => x.Grup == item1).Sum(x => x.Miktar);
                    double GrupTop = _fis.Urunler.Where(x => x.Grup == item1).Sum(x => x.Toplam);
                    tmp.AppendLine(ZplPrint.Instance.AddString(ZplPrint.ZebraFont.Zebra_Standard_0_2, 2, 25 + j * 3.2M, item1.ToUpper().PadRight(22, ' ').Substring(0, 22)));
                    tmp.AppendLine(ZplPrint.Instance.AddString(ZplPrint.ZebraFont.Zebra_Standard_0_2, 42, 25 + j * 3.2M, GrupMik.ToString().PadLeft(6, ' ')));
                    tmp.AppendLine(ZplPrint.Instance.AddString(ZplPrint.ZebraFont.Zebra_Standard_0_2, 50, 25 + j * 3.2M, (GrupTop / GrupMik._ToDoubleR()).ToString("N").PadLeft(7, ' ')));
                    tmp.AppendLine(ZplPrint.Instance.AddString(ZplPrint.ZebraFont.Zebra_Standard_0_2, 57, 25 + j * 3.2M, GrupTop.ToString("N").PadLeft(11, ' ')));
                    j++;
                }

                foreach (var item in _fis.Urunler.Where(x => x.grupla == false).ToList())
                {
                    tmp.AppendLine(ZplPrint.Instance.AddString(ZplPrint.ZebraFont.Zebra_Standard_0_2, 2, 25 + j * 3.2M, item.Aciklamasi.ToUpper().PadRight(22, ' ').Substring(0, 22)));
                    tmp.AppendLine(ZplPrint.Instance.AddString(ZplPrint.ZebraFont.Zebra_Standard_0_2, 42, 25 + j * 3.2M, item.Miktar.ToString().PadLeft(6, ' ')));
                    tmp.AppendLine(ZplPrint.Instance.AddString(ZplPrint.ZebraFont.Zebra_Standard_0_2, 50, 25 + j * 3.2M, item.BirimF.ToString("N").PadLeft(7, ' ')));
                    tmp.AppendLine(ZplPrint.Instance.AddString(ZplPrint.ZebraFont.Zebra_Standard_0_2, 57, 25 + j * 3.2M, item.Toplam.ToString("N").PadLeft(11, ' ')));
                    j++;
                }
            }
            else tmp.AppendLine(ZplPrint.Instance.AddString(ZplPrint.ZebraFont.Zebra_Standard_0_2, 4.16M, 25 + j * 3.2M, "Ürün Satışı Gerçekleşmedi."));

            // The footer positions come from Urunler.Count, not from j. With two products, the
            // rule is at 33.2, TOPLAM at 36.4, and each later line sits 3.2 lower.
            tmp.AppendLine(ZplPrint.Instance.AddLine(0, 30 + (_fis.Urunler.Count - 1) * 3.2M, 72, 30 + (_fis.Urunler.Count - 1) * 3.2M, 2));
            tmp.AppendLine(ZplPrint.Instance.AddString(ZplPrint.ZebraFont.Zebra_Standard_0_2, 4, 30 + _fis.Urunler.Count * 3.2M, "TOPLAM TUTAR   : " + _fis.Toplam.ToString("N2").PadLeft(14)));
            // Unlike the text layout, the discount and expense lines are always drawn, and the
            // discount keeps its stored sign.
            tmp.AppendLine(ZplPrint.Instance.AddString(ZplPrint.ZebraFont.Zebra_Standard_0_2, 4, 30 + (_fis.Urunler.Count + 1) * 3.2M, "İNDİRİM TUTAR  : " + _fis.IndMiktar.ToString("N2").PadLeft(14)));
            tmp.AppendLine(ZplPrint.Instance.AddString(ZplPrint.ZebraFont.Zebra_Standard_0_2, 4, 30 + (_fis.Urunler.Count + 2) * 3.2M, "MASRAF TUTAR   : " + _fis.MasMiktar.ToString("N2").PadLeft(14)));
            tmp.AppendLine(ZplPrint.Instance.AddString(ZplPrint.ZebraFont.Zebra_Standard_0_2, 4, 30 + (_fis.Urunler.Count + 3) * 3.2M, "NET TUTAR      : " + _fis.Net.ToString("N2").PadLeft(14)));
            // As in the text layout, payments of Type 3 are left out of the payment total.
            tmp.AppendLine(ZplPrint.Instance.AddString(ZplPrint.ZebraFont.Zebra_Standard_0_2, 4, 30 + (_fis.Urunler.Count + 4) * 3.2M, "TOPLAM ÖDEME   : " + _fis.Odemeler.Where(x => x.Type != 3).Sum(x => x.Tutar).ToString("N2").PadLeft(14)));
            // The previous balance is derived as in the text layout, current balance minus
            // CariBakiyeEtkisi, and printed with the same (A)/(B) marks.
            var son = cariBakiye(_fis.CariID);
            var onceki = son - _fis.CariBakiyeEtkisi;
            tmp.AppendLine(ZplPrint.Instance.AddString(ZplPrint.ZebraFont.Zebra_Standard_0_2, 2, 30 + (_fis.Urunler.Count + 5) * 3.2M, "-----------------------------------------------"));
            tmp.AppendLine(ZplPrint.Instance.AddString(ZplPrint.ZebraFont.Zebra_Standard_0_2, 4, 30 + (_fis.Urunler.Count + 6) * 3.2M, "ÖNCEKİ BAKİYE  : " + (onceki < 0 ? (-1 * onceki).ToString("N2") + " (A)" : onceki.ToString("N2") + " (B)").PadLeft(14)));
            tmp.AppendLine(ZplPrint.Instance.AddString(ZplPrint.ZebraFont.Zebra_Standard_0_2, 4, 30 + (_fis.Urunler.Count + 7) * 3.2M, "SON BAKİYE     : " + (son < 0 ? (-1 * son).ToString("N2") + " (A)" : son.ToString("N2") + " (B)").PadLeft(14)));
            tmp.AppendLine(ZplPrint.Instance.AddString(ZplPrint.ZebraFont.Zebra_Standard_0_2, 2, 30 + (_fis.Urunler.Count + 8) * 3.2M, "-----------------------------------------------"));
            // End completes the command set. The returned string is written to the port by
            // FisYazdir without ASCII folding.
            tmp.AppendLine(ZplPrint.Instance.End());

            return tmp.ToString();
        }
        #endregion
    }
}
