/*
 * Keeps a local SQL Server Compact database and the server database in step, in both directions.
 * Guncelleme empties and refills chosen local tables from server queries: groups, products with
 * price and stock, customers and special prices. Its SplashScreen progress is measured against
 * server row counts taken before any table is touched. VeriAktarimi uploads local rows of the
 * current plate that still have AKTARILDI = 0, each header before its lines, and marks a row sent
 * only after its server insert returns an ID. It then pulls customer orders addressed to this
 * plate and moves order statuses forward in both databases. Both methods read the shared clsUser
 * and clsTools settings, and on error they close their splash and rethrow.
 */
using Device;
using ObdeTix.Classlar;
using ObdeTix.SatisIslemi;
using ObdeTix.Sevkiyatlar;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.Linq;
using System.Windows.Forms;

namespace ObdeTix.VeriGuncelleme
{
    public class clsVeriGuncelleme
    {
        /// <summary>
        /// Each flag selects one table family, and a false flag leaves that local table as it is.
        /// First the matching server rows are counted into total. Then each selected local table is
        /// cleared and refilled through an updatable SqlCeResultSet on one connection. The steps
        /// run in a fixed order: groups, then products (rows, prices, stock), then customers, then
        /// special prices, then users. Progress is integer division: with total 203, the 20th group
        /// row shows 100 * 20 / 203 = 9 percent.
        /// </summary>
        public static void Guncelleme(bool urun, bool fiyat, bool cari, bool urunGrubu, bool kullanicilar)
        {
            SplashScreen spl = new SplashScreen("Veriler Güncelleniyor...");
            spl.Show();
            // DoEvents lets the splash paint before the blocking server counts start.
            Application.DoEvents();

            int total = 0;
            int x = 0;

            if (urunGrubu)
                total += MyDBJop.Ornekle.ExecuteScalar_Int(clsTools.YouConnect, "SELECT COUNT(*) FROM URUN_GURUPLARI WITH(NOLOCK)");

            if (urun)
            {
                // This counts every item card, while the product load further down keeps only
                // filtered cards, so x can stop short of total.
                total += MyDBJop.Ornekle.ExecuteScalar_Int(clsTools.YouConnect, string.Format("SELECT COUNT(LOGICALREF) FROM LG_{0}_ITEMS WITH(NOLOCK)", clsTools.FrmNo));
                // This counts the same type 2 price rows for the user's CYPHCODE that the price
                // step reads later, passing Aciklama as a parameter.
                total += MyDBJop.Ornekle.ExecuteScalar_Int(clsTools.YouConnect, string.Format("SELECT COUNT(LOGICALREF) FROM LG_{0}_PRCLIST WHERE PTYPE=2 AND ACTIVE = 0 AND CYPHCODE = @ACIKLAMA", clsTools.FrmNo), KomutTipi: CommandType.Text, KomutTimeOut: 60, KomutArgumanlari: new KomutArgumanlari_[] { new KomutArgumanlari_() { Parametre = clsUser.Aciklama, ParametreAdi = "@ACIKLAMA" } });
                // This counts the user's warehouse rows with ONHAND above zero before they are
                // grouped; the stock step later reads them grouped by STOCKREF.
                total += MyDBJop.Ornekle.ExecuteScalar_Int(clsTools.YouConnect, string.Format("SELECT COUNT(STOCKREF) FROM LV_{0}_{1}_GNTOTST AS TST WITH(NOLOCK) LEFT OUTER JOIN L_CAPIWHOUSE AS WH ON TST.INVENNO = WH.NR WHERE WH.FIRMNR = {0} AND WH.NR = {2} AND ONHAND>0", clsTools.FrmNo, clsTools.DnmNo, clsUser.AmbarNo), KomutTipi: CommandType.Text, KomutTimeOut: 60);
                // The three extra units pay for the three fetch messages in the product branch
                // that advance x with ++x before their loops (products, prices, stock). The group,
                // customer and special price fetch messages do not advance x.
                total += 3;
            }
            if (cari)
                total += MyDBJop.Ornekle.ExecuteScalar_Int(clsTools.YouConnect, string.Format("SELECT COUNT(LOGICALREF) FROM LG_{0}_CLCARD WHERE CARDTYPE <> 22 AND ACTIVE=0 AND SPECODE5 = @ACIKLAMA", clsTools.FrmNo), KomutArgumanlari: new KomutArgumanlari_[] { new KomutArgumanlari_() { Parametre = clsUser.Aciklama, ParametreAdi = "@ACIKLAMA" } });

            // The special price count uses the same date-only TARIH_2 filter as the load, so both
            // see the same rows.
            if (fiyat)
                total += MyDBJop.Ornekle.ExecuteScalar_Int(clsTools.YouConnect, "SELECT COUNT(ID) FROM OZEL_FIYAT WHERE TARIH_2 >= @TARIH", KomutArgumanlari: new KomutArgumanlari_[] { new KomutArgumanlari_() { Parametre = DateTime.Now._ToDateTimeOnly(), ParametreAdi = "@TARIH" } });

            // Total stays 0 when every flag is false or the selected tables are empty. Raising it
            // to 1 keeps the progress divisions from dividing by zero, since some of them run
            // before any row is read.
            if (total == 0)
                total = 1;

            // Con carries only the result sets. Deletes, index changes and UPDATE statements go
            // through MyDBJop.Ornekle.CeExecuteNonQuery with the same connection string. The
            // finally block closes con on success and on failure.
            SqlCeConnection con = new SqlCeConnection(clsTools.MyConnect);
            con.Open();
            try
            {
                // One command is reused: each section sets its own CommandText before it opens its
                // result set.
                var cmd = con.CreateCommand();
                if (urunGrubu)
                {
                    // The table is emptied before the result set opens, so the set starts with no
                    // rows and holds only what the server sends.
                    MyDBJop.Ornekle.CeExecuteNonQuery(clsTools.MyConnect, "DELETE FROM GRUPLAR");
                    cmd.CommandText = "SELECT * FROM GRUPLAR";
                    // Updatable lets the set take Insert calls. Scrollable lets the product branch
                    // later jump to a row with ReadAbsolute and write it back with Update.
                    var results = cmd.ExecuteResultSet(ResultSetOptions.Updatable | ResultSetOptions.Scrollable);
                    // One record is created per table and refilled for each server row. Every
                    // Insert writes the values the record holds at that moment.
                    var record = results.CreateRecord();

                    // X is not advanced here, which matches the extra 3 in total covering only the
                    // product branch.
                    spl.ShowProgress(100 * x / total, "Gruplar Çekiliyor");

                    string query = "SELECT ACIKLAMA, BIZIM FROM URUN_GURUPLARI";
                    foreach (DataRow row in MyDBJop.Ornekle.ExecuteReader(clsTools.YouConnect, query).Rows)
                    {
                        // The pre-increment counts the row before the percentage is taken, so the
                        // last group row shows its full share.
                        int _progress = 100 * ++x / total;
                        spl.ShowProgress(_progress, "Gruplar Kaydediliyor");

                        record.SetString(1, row[0].ToString());
                        record.SetBoolean(2, row[1]._ToBooleanR());

                        results.Insert(record);
                    }
                }

                // Yard maps a server LOGICALREF to the zero-based order in which that product row
                // was inserted into the URUN result set. The price and stock steps pass that order
                // to ReadAbsolute. YIndex is the next position to hand out, so the first three
                // products get Index 0, 1 and 2.
                List<clsYard> yard = new List<clsYard>();
                int yIndex = 0;
                if (urun)
                {
                    // The four URUN indexes are dropped before the bulk load and created again
                    // after the stock step. The inserts and the per-row price and stock updates
                    // therefore run with no index to maintain.
                    MyDBJop.Ornekle.CeExecuteNonQuery(clsTools.MyConnect, "DROP INDEX URUN.inxURUN_GURUP");
                    MyDBJop.Ornekle.CeExecuteNonQuery(clsTools.MyConnect, "DROP INDEX URUN.inxURUN_BARKOD");
                    MyDBJop.Ornekle.CeExecuteNonQuery(clsTools.MyConnect, "DROP INDEX URUN.inxURUN_CINSI");
                    MyDBJop.Ornekle.CeExecuteNonQuery(clsTools.MyConnect, "DROP INDEX URUN.inxURUN_KOD");
                    MyDBJop.Ornekle.CeExecuteNonQuery(clsTools.MyConnect, "DELETE FROM URUN");

                    cmd.CommandText = "SELECT * FROM URUN";
                    var results = cmd.ExecuteResultSet(ResultSetOptions.Updatable | ResultSetOptions.Scrollable);
                    var record = results.CreateRecord();

                    // This ++x is the first of the three product fetch steps counted in the extra
                    // 3 of total.
                    spl.ShowProgress(100 * ++x / total, "Ürünler Çekiliyor");

                    string query = string.Format("SELECT I.LOGICALREF R, I.SPECODE, LOWER(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(I.CODE,'Ğ','G'),'Ü','U'),'Ş','S'),'I','İ'),'Ö','O'),'Ç','C'),'  ', ' '),'  ', ' ')) C, LOWER(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(I.NAME,'Ğ','G'),'Ü','U'),'Ş','S'),'I','İ'),'Ö','O'),'Ç','C'),'  ', ' '),'  ', ' ')) N, ISNULL((SELECT TOP 1 BARCODE FROM LG_{0}_UNITBARCODE WITH(NOLOCK) WHERE ITEMREF=I.LOGICALREF),'') B FROM LG_{0}_ITEMS I WITH(NOLOCK) WHERE I.ACTIVE=0 AND I.CARDTYPE <> 22 AND I.SPECODE4 = '' ORDER BY I.CODE", clsTools.FrmNo, clsTools.DnmNo, clsUser.AmbarNo, clsUser.Aciklama);
                    foreach (DataRow row in MyDBJop.Ornekle.ExecuteReader(clsTools.YouConnect, query).Rows)
                    {
                        int _progress = 100 * ++x / total;
                        spl.ShowProgress(_progress, "Ürünler Kaydediliyor");

                        // Index is taken before the insert, so it equals the number of product
                        // rows already inserted in this run.
                        yard.Add(new clsYard() { ID = row[0]._ToIntegerR(), Index = yIndex++ });

                        record.SetInt32(0, row[0]._ToIntegerR());
                        record.SetString(1, row[1].ToString());
                        record.SetString(2, row[2].ToString());
                        record.SetString(3, row[3].ToString());
                        record.SetString(4, row[4].ToString());
                        // The three numeric columns start at 0. The stock step later writes column
                        // 5 and the price step writes column 6.
                        record.SetDouble(5, 0);
                        record.SetDouble(6, 0);
                        record.SetDouble(7, 0);

                        results.Insert(record);
                    }

                    // This is the second counted fetch step. Prices are zeroed in the table before
                    // any server price is applied.
                    spl.ShowProgress(100 * ++x / total, "Fiyatlar Çekiliyor");
                    MyDBJop.Ornekle.CeExecuteNonQuery(clsTools.MyConnect, "UPDATE URUN SET FIYAT = 0");
                    // Price rows come ordered by CARDREF and then by creation time ascending. When
                    // a product has several active type 2 prices for this CYPHCODE, each one
                    // overwrites the previous one, so the newest stays. For example, card 15 with
                    // 10.00 created first and 12.50 later ends with 12.50.
                    query = string.Format("SELECT CARDREF, PRICE FROM LG_{0}_PRCLIST WITH(NOLOCK) WHERE PTYPE=2 AND ACTIVE = 0 AND CYPHCODE = @ACIKLAMA ORDER BY CARDREF, CAPIBLOCK_CREADEDDATE ASC", clsTools.FrmNo);
                    foreach (DataRow item in MyDBJop.Ornekle.ExecuteReader(clsTools.YouConnect, query, KomutArgumanlari: new KomutArgumanlari_[] { new KomutArgumanlari_() { Parametre = clsUser.Aciklama, ParametreAdi = "@ACIKLAMA" } }).Rows)
                    {
                        int _progress = 100 * ++x / total;
                        spl.ShowProgress(_progress, "Fiyatlar Kaydediliyor");

                        // Only prices for products loaded in this run are applied. A price for a
                        // card the product query filtered out is skipped.
                        if (yard.Select(o => o.ID).ToList().Contains(item[0]._ToIntegerR()))
                        {
                            // The matching entry's Index moves the result set onto that product's
                            // row, and Update writes the new price back. If ReadAbsolute returns
                            // false, the price is not stored.
                            if (results.ReadAbsolute(yard.First(o => o.ID == item[0]._ToIntegerR()).Index))
                            {
                                results.SetDouble(6, item[1]._ToDoubleR());
                                results.Update();
                            }
                        }
                    }

                    // This is the third counted fetch step. YuklenenIDler holds the loaded IDs
                    // once, for membership tests in the stock loop.
                    spl.ShowProgress(100 * ++x / total, "Miktarlar Çekiliyor");
                    var yuklenenIDler = yard.Select(o => o.ID).ToList();

                    MyDBJop.Ornekle.CeExecuteNonQuery(clsTools.MyConnect, "UPDATE URUN SET KALAN = 0");
                    // The server sums ONHAND per STOCKREF over rows above zero in warehouse
                    // AmbarNo of firm FrmNo. Two rows of 5 and 3 for one item give 8. Products
                    // with no such rows keep the 0 written just above.
                    query = string.Format("SELECT STOCKREF, sum(ONHAND) FROM LV_{0}_{1}_GNTOTST AS TST WITH(NOLOCK) LEFT OUTER JOIN L_CAPIWHOUSE AS WH ON TST.INVENNO = WH.NR WHERE WH.FIRMNR = {0} AND WH.NR = {2} AND ONHAND>0 GROUP BY STOCKREF order by 1", clsTools.FrmNo, clsTools.DnmNo, clsUser.AmbarNo);
                    foreach (DataRow item in MyDBJop.Ornekle.ExecuteReader(clsTools.YouConnect, query).Rows)
                    {
                        int _progress = 100 * ++x / total;
                        spl.ShowProgress(_progress, "Miktarlar Kaydediliyor");

                        if (yuklenenIDler.Contains(item[0]._ToIntegerR()))
                        {
                            // The row is found the same way as in the price step; when
                            // ReadAbsolute returns false, that stock total is not stored.
                            if (results.ReadAbsolute(yard.First(o => o.ID == item[0]._ToIntegerR()).Index))
                            {
                                results.SetDouble(5, item[1]._ToDoubleR());
                                results.Update();
                            }
                        }
                    }

                    // The indexes come back only after both update passes, so their build sees the
                    // final prices and stock.
                    MyDBJop.Ornekle.CeExecuteNonQuery(clsTools.MyConnect, "CREATE INDEX inxURUN_GURUP ON URUN (GURUP)");
                    MyDBJop.Ornekle.CeExecuteNonQuery(clsTools.MyConnect, "CREATE INDEX inxURUN_BARKOD ON URUN (BARKOD)");
                    MyDBJop.Ornekle.CeExecuteNonQuery(clsTools.MyConnect, "CREATE INDEX inxURUN_CINSI ON URUN (CINSI)");
                    MyDBJop.Ornekle.CeExecuteNonQuery(clsTools.MyConnect, "CREATE INDEX inxURUN_KOD ON URUN (KODU)");
                }

                // YIndex restarts at 0 for the customer load, and its entries are added to the
                // same yard list after the product entries.
                yIndex = 0;
                if (cari)
                {
                    // The two CARI indexes follow the same pattern: drop, load, then create again.
                    MyDBJop.Ornekle.CeExecuteNonQuery(clsTools.MyConnect, "DROP INDEX CARI.inxCARI_KODU");
                    MyDBJop.Ornekle.CeExecuteNonQuery(clsTools.MyConnect, "DROP INDEX CARI.inxCARI_UNVAN");
                    MyDBJop.Ornekle.CeExecuteNonQuery(clsTools.MyConnect, "DELETE FROM CARI");

                    cmd.CommandText = "SELECT * FROM CARI";
                    var results = cmd.ExecuteResultSet(ResultSetOptions.Updatable | ResultSetOptions.Scrollable);
                    var record = results.CreateRecord();

                    // As with groups, x is not advanced for the customer fetch message.
                    spl.ShowProgress(100 * x / total, "Cariler Çekiliyor");

                    // The query takes customers with CARDTYPE other than 22, ACTIVE = 0 and
                    // SPECODE5 equal to the user's Aciklama. Code and DEFINITION_ are normalised
                    // like product codes, and the name is cut to 40 characters after that. B is
                    // DEBIT minus CREDIT from the TOTTYP = 1 total row, or 0 when none exists, as
                    // DECIMAL(10,2). For example, 1500.50 debit and 200.25 credit give 1300.25.
                    string query = string.Format("SELECT  C.LOGICALREF R, LOWER(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(C.CODE,'Ğ','G'),'Ü','U'),'Ş','S'),'I','İ'),'Ö','O'),'Ç','C'),'  ', ' '),'  ', ' ')) C, LEFT(LOWER(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(C.DEFINITION_,'Ğ','G'),'Ü','U'),'Ş','S'),'I','İ'),'Ö','O'),'Ç','C'),'  ', ' '),'  ', ' ')),40) D, CONVERT(DECIMAL(10,2), ISNULL((SELECT CONVERT(DECIMAL(12,2), DEBIT-CREDIT) FROM LV_{0}_{1}_GNTOTCL WITH(NOLOCK) WHERE TOTTYP=1 AND CARDREF=C.LOGICALREF),0)) B, ADRESSNO FROM LG_{0}_CLCARD C WITH(NOLOCK) WHERE C.CARDTYPE <> 22 AND C.ACTIVE=0 AND C.SPECODE5 = @ACIKLAMA", clsTools.FrmNo, clsTools.DnmNo);
                    foreach (DataRow row in MyDBJop.Ornekle.ExecuteReader(clsTools.YouConnect, query, KomutArgumanlari: new KomutArgumanlari_[] { new KomutArgumanlari_() { Parametre = clsUser.Aciklama, ParametreAdi = "@ACIKLAMA" } }).Rows)
                    {
                        int _progress = 100 * ++x / total;
                        spl.ShowProgress(_progress, "Cariler Kaydediliyor");

                        yard.Add(new clsYard() { Index = yIndex++, ID = row[0]._ToIntegerR() });

                        record.SetInt32(0, row[0]._ToIntegerR());
                        record.SetString(1, row[1].ToString());
                        record.SetString(2, row[2].ToString());
                        // The balance arrives as a decimal and is stored through SetDouble.
                        record.SetDouble(3, row[3]._ToDoubleR());
                        record.SetString(4, row[4].ToString());
                        results.Insert(record);
                    }

                    MyDBJop.Ornekle.CeExecuteNonQuery(clsTools.MyConnect, "CREATE INDEX inxCARI_KODU ON CARI (KODU)");
                    MyDBJop.Ornekle.CeExecuteNonQuery(clsTools.MyConnect, "CREATE INDEX inxCARI_UNVAN ON CARI (UNVAN)");
                }

                if (fiyat)
                {
                    // The special price index is dropped, then all rows are deleted, before the
                    // load.
                    MyDBJop.Ornekle.CeExecuteNonQuery(clsTools.MyConnect, "DROP INDEX OZEL_FIYAT.inxOzel_Fiyat_CrTm");
                    MyDBJop.Ornekle.CeExecuteNonQuery(clsTools.MyConnect, "DELETE FROM OZEL_FIYAT");

                    cmd.CommandText = "SELECT * FROM OZEL_FIYAT";
                    var results = cmd.ExecuteResultSet(ResultSetOptions.Updatable | ResultSetOptions.Scrollable);
                    var record = results.CreateRecord();

                    // X is not advanced for this fetch message either.
                    spl.ShowProgress(100 * x / total, "Kampanyalar Çekiliyor");

                    // Only rows whose TARIH_2 is today or later are copied, with today taken as a
                    // date only from DateTime.Now. CARI_KODU and TM_KODU get the same
                    // normalisation as the product and customer code columns.
                    string query = "SELECT LOWER(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(CARI_KODU,'Ğ','G'),'Ü','U'),'Ş','S'),'I','İ'),'Ö','O'),'Ç','C'),'  ', ' '),'  ', ' ')) C_KODU, LOWER(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(TM_KODU,'Ğ','G'),'Ü','U'),'Ş','S'),'I','İ'),'Ö','O'),'Ç','C'),'  ', ' '),'  ', ' ')) T_KODU, MIN_, MAX_, U_PRC, TARIH_1, TARIH_2 FROM OZEL_FIYAT WITH(NOLOCK) WHERE TARIH_2 >= @TARIH";
                    foreach (DataRow row in MyDBJop.Ornekle.ExecuteReader(clsTools.YouConnect, query, KomutArgumanlari: new KomutArgumanlari_[] { new KomutArgumanlari_() { Parametre = DateTime.Now._ToDateTimeOnly(), ParametreAdi = "@TARIH" } }).Rows)
                    {
                        int _progress = 100 * ++x / total;
                        spl.ShowProgress(_progress, "Kampanyalar Kaydediliyor");


                        record.SetString(0, row[0]._ToString());
                        record.SetString(1, row[1]._ToString());
                        // MIN_ and MAX_ are stored as integers, U_PRC as a double, and TARIH_1 and
                        // TARIH_2 as dates in columns 5 and 6.
                        record.SetInt32(2, row[2]._ToIntegerR());
                        record.SetInt32(3, row[3]._ToIntegerR());
                        record.SetDouble(4, row[4]._ToDoubleR());
                        record.SetDateTime(5, row[5]._ToDateTimeR());
                        record.SetDateTime(6, row[6]._ToDateTimeR());

                        results.Insert(record);
                    }

                    // The index was dropped before the load, so it is created again here.
                    MyDBJop.Ornekle.CeExecuteNonQuery(clsTools.MyConnect, "CREATE INDEX inxOzel_Fiyat_CrTm ON OZEL_FIYAT (CARI_KODU ASC, TM_KODU ASC)");
                }

                // This call runs inside the try, so an exception from clsLogin.girisSystem also
                // reaches the catch that closes the splash.
                if (kullanicilar)
                    clsLogin.girisSystem();
            }
            catch
            {
                // A server read that fails ends the refresh here, and the splash closes before the
                // error reaches the menu.
                spl.Close();
                throw;
            }
            finally
            {
                // The finally runs whether the try ends normally or by the rethrow, so the
                // connection is closed in both cases.
                con.Close();
            }

            // Progress is set to 100 explicitly because x can stop short of total when the counts
            // include rows that the loads filter out or group together.
            spl.ShowProgress(100, "İşlem Tamamlandı");
            spl.Close();
        }

        /// <summary>
        /// ClsYard pairs a server record ID with the zero-based result set position of its local
        /// copy. Only Guncelleme builds it.
        /// </summary>
        class clsYard
        {
            public int ID { get; set; }
            public int Index { get; set; }
        }

        /// <summary>
        /// The method works in three phases inside one try. First it uploads unsent rows of the
        /// current plate from six local tables. Each header insert returns the new server ID
        /// through SCOPE_IDENTITY, which becomes the parent key of its lines and, for some tables,
        /// the local LOGO_ID. Next it pulls customer orders addressed to this plate. Last it
        /// advances customer order statuses. A local row gets AKTARILDI = 1 only after its header
        /// insert returned a positive ID, so rows left at 0 are tried again on the next run.
        /// </summary>
        public static void VeriAktarimi()
        {
            SplashScreen spl = new SplashScreen("Veriler Aktarılıyor...");
            spl.Show();
            Application.DoEvents();

            try
            {
                // Total sums the six unsent counts, and only the upload loops advance x. Total is
                // not raised to 1 here; each division runs inside a loop over rows the same filter
                // has just counted. For example, 4 orders and 2 requests give total 6, and the
                // third order shows 100 * 3 / 6 = 50.
                int total = 0;
                int x = 0;

                // Sonuc collects the server IDs of fetched customer orders so they can be marked
                // OKUNDU with one statement.
                List<int> sonuc = new List<int>();

                total += MyDBJop.Ornekle.CeExecuteScalar_Int(clsTools.MyConnect, "SELECT COUNT(ID) FROM SIPARIS_B WHERE AKTARILDI = 0 AND PLAKA_ID = @PLAKA_ID", KomutArgumanlari: new KomutArgumanlari_[] { new KomutArgumanlari_() { Parametre = clsUser.Plaka, ParametreAdi = "@PLAKA_ID" } });
                total += MyDBJop.Ornekle.CeExecuteScalar_Int(clsTools.MyConnect, "SELECT COUNT(ID) FROM TALEP WHERE AKTARILDI = 0 AND PLAKA_ID = @PLAKA_ID", KomutArgumanlari: new KomutArgumanlari_[] { new KomutArgumanlari_() { Parametre = clsUser.Plaka, ParametreAdi = "@PLAKA_ID" } });
                total += MyDBJop.Ornekle.CeExecuteScalar_Int(clsTools.MyConnect, "SELECT COUNT(ID) FROM MASRAF WHERE AKTARILDI = 0 AND PLAKA_ID = @PLAKA_ID", KomutArgumanlari: new KomutArgumanlari_[] { new KomutArgumanlari_() { Parametre = clsUser.Plaka, ParametreAdi = "@PLAKA_ID" } });
                total += MyDBJop.Ornekle.CeExecuteScalar_Int(clsTools.MyConnect, "SELECT COUNT(ID) FROM IADE_B WHERE AKTARILDI = 0 AND PLAKA_ID = @PLAKA_ID", KomutArgumanlari: new KomutArgumanlari_[] { new KomutArgumanlari_() { Parametre = clsUser.Plaka, ParametreAdi = "@PLAKA_ID" } });
                total += MyDBJop.Ornekle.CeExecuteScalar_Int(clsTools.MyConnect, "SELECT COUNT(ID) FROM MERKEZ_B WHERE AKTARILDI = 0 AND PLAKA_ID = @PLAKA_ID", KomutArgumanlari: new KomutArgumanlari_[] { new KomutArgumanlari_() { Parametre = clsUser.Plaka, ParametreAdi = "@PLAKA_ID" } });
                total += MyDBJop.Ornekle.CeExecuteScalar_Int(clsTools.MyConnect, "SELECT COUNT(ID) FROM CARIYE_SIPARIS_B WHERE AKTARILDI = 0 AND PLAKA_ID = @PLAKA_ID", KomutArgumanlari: new KomutArgumanlari_[] { new KomutArgumanlari_() { Parametre = clsUser.Plaka, ParametreAdi = "@PLAKA_ID" } });

                string query = "SELECT ID, TARIH, CARI_ID, KODU, UNVAN, TOPLAM, IND_MIKTAR, MAS_MIKTAR, GENEL_TOPLAM, SIL, ODEMELER, SAAT, SILME_NEDENI, SILEN_KISI FROM SIPARIS_B WHERE AKTARILDI = 0 AND PLAKA_ID = @PLAKA_ID";
                // The local rows are read in full before the loop starts, so marking a row sent
                // inside the loop does not change the rows being walked.
                foreach (DataRow item in MyDBJop.Ornekle.CeExecuteReader(clsTools.MyConnect, query, KomutArgumanlari: new KomutArgumanlari_[] { new KomutArgumanlari_() { Parametre = clsUser.Plaka, ParametreAdi = "@PLAKA_ID" } }).Rows)
                {
                    int _progress = 100 * ++x / total;
                    spl.ShowProgress(_progress, "Satış Siparişleri Aktarılıyor");

                    // The server header goes in with AKTARILDI = 0, HATALI = 1 and BOLGE from the
                    // user's Aciklama. HATALI is cleared only after all lines and payments are in.
                    // The ID from SCOPE_IDENTITY becomes SIP_ID for the children, while the local
                    // rows are still read by the local ID in item[0].
                    int insert = MyDBJop.Ornekle.ExecuteScalar_Int(clsTools.YouConnect, "INSERT INTO SIPARIS_B (TARIH, CARI_ID, KODU, UNVAN, TOPLAM, IND_MIKTAR, MAS_MIKTAR, GENEL_TOPLAM, PLAKA_ID, AKTARILDI, SIL, ODEMELER, BOLGE, SAAT, SILME_NEDENI, SILEN_KISI, HATALI) VALUES (@TARIH, @CARI_ID, @KODU, @UNVAN, @TOPLAM, @IND_MIKTAR, @MAS_MIKTAR, @GENEL_TOPLAM, @PLAKA_ID, 0, @SIL, @ODEMELER, @BOLGE, @SAAT, @SILME_NEDENI, @SILEN_KISI, 1); SELECT SCOPE_IDENTITY()", KomutTimeOut: 60, KomutArgumanlari: new KomutArgumanlari_[] { new KomutArgumanlari_() { Parametre = item[1]._ToDateTimeR(), ParametreAdi = "@TARIH" }, new KomutArgumanlari_() { Parametre = item[2]._ToIntegerR(), ParametreAdi = "@CARI_ID" }, new KomutArgumanlari_() { Parametre = item[3]._ToString(), ParametreAdi = "@KODU" }, new KomutArgumanlari_() { Parametre = item[4]._ToString(), ParametreAdi = "@UNVAN" }, new KomutArgumanlari_() { Parametre = item[5]._ToDoubleR(), ParametreAdi = "@TOPLAM" }, new KomutArgumanlari_() { Parametre = item[6]._ToDoubleR(), ParametreAdi = "@IND_MIKTAR" }, new KomutArgumanlari_() { Parametre = item[7]._ToDoubleR(), ParametreAdi = "@MAS_MIKTAR" }, new KomutArgumanlari_() { Parametre = item[8]._ToDoubleR(), ParametreAdi = "@GENEL_TOPLAM" }, new KomutArgumanlari_() { Parametre = item[9]._ToIntegerR(), ParametreAdi = "@SIL" }, new KomutArgumanlari_() { Parametre = item[10]._ToDoubleR(), ParametreAdi = "@ODEMELER" }, new KomutArgumanlari_() { Parametre = item[11]._ToIntegerR(), ParametreAdi = "@SAAT" }, new KomutArgumanlari_() { Parametre = item[12]._ToString(), ParametreAdi = "@SILME_NEDENI" }, new KomutArgumanlari_() { Parametre = item[13]._ToString(), ParametreAdi = "@SILEN_KISI" }, new KomutArgumanlari_() { Parametre = clsUser.Aciklama, ParametreAdi = "@BOLGE" }, new KomutArgumanlari_() { Parametre = clsUser.Plaka, ParametreAdi = "@PLAKA_ID" } });
                    // islem stays true unless a line or payment insert fails, and such a failure
                    // throws. An order with no SIPARIS_S and no ODEMELER rows is marked as sent once
                    // its header is in, so it is not inserted again on the next day end.
                    bool islem = true;
                    if (insert > 0)
                    {
                        // A line insert returning 0 or less throws and ends the whole upload. This
                        // order then stays unsent locally, and its server header keeps HATALI = 1.
                        foreach (DataRow id in MyDBJop.Ornekle.CeExecuteReader(clsTools.MyConnect, "SELECT TM_ID, GURUP, KODU, CINSI, MIKTAR, FIYAT, ARATOP, KDVORANI, NETTOPLAM FROM SIPARIS_S WHERE SIP_ID = " + item[0]._ToIntegerR()).Rows)
                        {
                            islem = MyDBJop.Ornekle.ExecuteScalar_Int(clsTools.YouConnect, "INSERT INTO SIPARIS_S (SIP_ID, TM_ID, GURUP, KODU, CINSI, MIKTAR, FIYAT, ARATOP, KDVORANI, NETTOPLAM) VALUES (@SIP_ID, @TM_ID, @GURUP, @KODU, @CINSI, @MIKTAR, @FIYAT, @ARATOP, @KDVORANI, @NETTOPLAM); SELECT SCOPE_IDENTITY()", KomutTimeOut: 60, KomutArgumanlari: new KomutArgumanlari_[] { new KomutArgumanlari_() { Parametre = insert, ParametreAdi = "@SIP_ID" }, new KomutArgumanlari_() { Parametre = id[0]._ToIntegerR(), ParametreAdi = "@TM_ID" }, new KomutArgumanlari_() { Parametre = id[1]._ToString(), ParametreAdi = "@GURUP" }, new KomutArgumanlari_() { Parametre = id[2]._ToString(), ParametreAdi = "@KODU" }, new KomutArgumanlari_() { Parametre = id[3]._ToString(), ParametreAdi = "@CINSI" }, new KomutArgumanlari_() { Parametre = id[4]._ToIntegerR(), ParametreAdi = "@MIKTAR" }, new KomutArgumanlari_() { Parametre = id[5]._ToDoubleR(), ParametreAdi = "@FIYAT" }, new KomutArgumanlari_() { Parametre = id[6]._ToDoubleR(), ParametreAdi = "@ARATOP" }, new KomutArgumanlari_() { Parametre = id[7]._ToDoubleR(), ParametreAdi = "@KDVORANI" }, new KomutArgumanlari_() { Parametre = id[8]._ToDoubleR(), ParametreAdi = "@NETTOPLAM" } }) > 0;
                            if (!islem)
                            {
                                throw new Exception("Aktarım Sırasında Bağlantı Kesilmiştir.\nLütfen Cihazınızın İnternet Bağlantısını Kontrol Ediniz.");
                            }
                        }
                        // Payments follow the lines under the same server ID and with the same
                        // stop rule.
                        foreach (DataRow id in MyDBJop.Ornekle.CeExecuteReader(clsTools.MyConnect, "SELECT TYPE, CINSI, TUTAR FROM ODEMELER WHERE SIP_ID = " + item[0]._ToIntegerR()).Rows)
                        {
                            islem = MyDBJop.Ornekle.ExecuteScalar_Int(clsTools.YouConnect, "INSERT INTO ODEMELER (SIP_ID, TYPE, CINSI, TUTAR) VALUES (@SIP_ID, @TYPE, @CINSI, @TUTAR); SELECT SCOPE_IDENTITY()", KomutTimeOut: 60, KomutArgumanlari: new KomutArgumanlari_[] { new KomutArgumanlari_() { Parametre = insert, ParametreAdi = "@SIP_ID" }, new KomutArgumanlari_() { Parametre = id[0]._ToIntegerR(), ParametreAdi = "@TYPE" }, new KomutArgumanlari_() { Parametre = id[1]._ToString(), ParametreAdi = "@CINSI" }, new KomutArgumanlari_() { Parametre = id[2]._ToDoubleR(), ParametreAdi = "@TUTAR" } }) > 0;
                            if (!islem)
                            {
                                throw new Exception("Aktarım Sırasında Bağlantı Kesilmiştir.\nLütfen Cihazınızın İnternet Bağlantısını Kontrol Ediniz.");
                            }
                        }
                    }
                    else
                    {
                        // A header that returned no ID is reported with its code and name, then
                        // skipped. The loop goes on with the next order, and the local row stays
                        // unsent.
                        MessageBox.Show(string.Format("{0} KODLU {1} YAPILAN SATIŞ SİSTEME AKTARILAMAMIŞTIR.\nYÖNETİCİNİZLE GÖRÜŞÜN.", item[3]._ToString(), item[4]._ToString()), "KULLANICI BİLGİLERİ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                    // The server is updated first and the local database second. HATALI = 0 marks
                    // the server copy complete, and AKTARILDI = 1 keeps the local row from being
                    // sent again.
                    if (insert > 0 && islem)
                    {
                        MyDBJop.Ornekle.ExecuteScalar_Int(clsTools.YouConnect, "UPDATE SIPARIS_B SET HATALI = 0 WHERE ID = " + insert, KomutTimeOut: 60);
                        MyDBJop.Ornekle.CeExecuteReader(clsTools.MyConnect, string.Format("UPDATE SIPARIS_B SET AKTARILDI = 1 WHERE ID IN ({0})", item[0]._ToIntegerR()));
                    }
                }

                sonuc.Clear();

                query = "SELECT TARIH, CARI_ID, KODU, CARI, TALEP, ID, BOLGE FROM TALEP WHERE AKTARILDI = 0 AND PLAKA_ID = @PLAKA_ID";
                foreach (DataRow item in MyDBJop.Ornekle.CeExecuteReader(clsTools.MyConnect, query, KomutArgumanlari: new KomutArgumanlari_[] { new KomutArgumanlari_() { Parametre = clsUser.Plaka, ParametreAdi = "@PLAKA_ID" } }).Rows)
                {
                    int _progress = 100 * ++x / total;
                    spl.ShowProgress(_progress, "Talepler Aktarılıyor");

                    // Requests have no lines. BOLGE comes from the local row here, not from the
                    // user's Aciklama.
                    int insert = MyDBJop.Ornekle.ExecuteScalar_Int(clsTools.YouConnect, "INSERT INTO TALEP (TARIH, CARI_ID, KODU, CARI, TALEP, PLAKA_ID, AKTARILDI, BOLGE) VALUES (@TARIH, @CARI_ID, @KODU, @CARI, @TALEP, @PLAKA_ID, 0, @BOLGE); SELECT SCOPE_IDENTITY()", KomutTimeOut: 60, KomutArgumanlari: new KomutArgumanlari_[] { new KomutArgumanlari_() { Parametre = item[0]._ToDateTimeR(), ParametreAdi = "@TARIH" }, new KomutArgumanlari_() { Parametre = item[1]._ToIntegerR(), ParametreAdi = "@CARI_ID" }, new KomutArgumanlari_() { Parametre = item[2]._ToString(), ParametreAdi = "@KODU" }, new KomutArgumanlari_() { Parametre = item[3]._ToString(), ParametreAdi = "@CARI" }, new KomutArgumanlari_() { Parametre = item[4]._ToString(), ParametreAdi = "@TALEP" }, new KomutArgumanlari_() { Parametre = item[6]._ToString(), ParametreAdi = "@BOLGE" }, new KomutArgumanlari_() { Parametre = clsUser.Plaka, ParametreAdi = "@PLAKA_ID" } });
                    // A request whose insert returned no ID is skipped silently and stays unsent.
                    if (insert > 0)
                        MyDBJop.Ornekle.CeExecuteReader(clsTools.MyConnect, string.Format("UPDATE TALEP SET AKTARILDI = 1 WHERE ID IN ({0})", item[5]._ToIntegerR()));
                }

                sonuc.Clear();
                query = "SELECT ID, TARIH, ACIKLAMA, TUTAR, BOLGE FROM MASRAF WHERE AKTARILDI = 0 AND PLAKA_ID = @PLAKA_ID";
                foreach (DataRow item in MyDBJop.Ornekle.CeExecuteReader(clsTools.MyConnect, query, KomutArgumanlari: new KomutArgumanlari_[] { new KomutArgumanlari_() { Parametre = clsUser.Plaka, ParametreAdi = "@PLAKA_ID" } }).Rows)
                {
                    int _progress = 100 * ++x / total;
                    spl.ShowProgress(_progress, "Masraflar Aktarılıyor");

                    // Expenses are also single rows, sent with the local BOLGE and marked by local
                    // ID once the server ID comes back.
                    int insert = MyDBJop.Ornekle.ExecuteScalar_Int(clsTools.YouConnect, "INSERT INTO MASRAF (TARIH, ACIKLAMA, TUTAR, PLAKA_ID, AKTARILDI, BOLGE) VALUES (@TARIH, @ACIKLAMA, @TUTAR, @PLAKA_ID, 0, @BOLGE); SELECT SCOPE_IDENTITY()", KomutTimeOut: 60, KomutArgumanlari: new KomutArgumanlari_[] { new KomutArgumanlari_() { Parametre = item[1]._ToDateTimeR(), ParametreAdi = "@TARIH" }, new KomutArgumanlari_() { Parametre = item[2]._ToString(), ParametreAdi = "@ACIKLAMA" }, new KomutArgumanlari_() { Parametre = item[3]._ToDoubleR(), ParametreAdi = "@TUTAR" }, new KomutArgumanlari_() { Parametre = item[4]._ToString(), ParametreAdi = "@BOLGE" }, new KomutArgumanlari_() { Parametre = clsUser.Plaka, ParametreAdi = "@PLAKA_ID" } });
                    if (insert > 0)
                        MyDBJop.Ornekle.CeExecuteReader(clsTools.MyConnect, string.Format("UPDATE MASRAF SET AKTARILDI = 1 WHERE ID IN ({0})", item[0]._ToIntegerR()));
                }

                sonuc.Clear();
                query = "SELECT ID, TARIH, CARI_ID, KODU, UNVAN, BOLGE FROM IADE_B WHERE AKTARILDI = 0 AND PLAKA_ID = @PLAKA_ID";
                foreach (DataRow item in MyDBJop.Ornekle.CeExecuteReader(clsTools.MyConnect, query, KomutArgumanlari: new KomutArgumanlari_[] { new KomutArgumanlari_() { Parametre = clsUser.Plaka, ParametreAdi = "@PLAKA_ID" } }).Rows)
                {
                    int _progress = 100 * ++x / total;
                    spl.ShowProgress(_progress, "İadeler Aktarılıyor");

                    // The return header goes in with HATALI = 1, which is cleared below after its
                    // lines.
                    int insert = MyDBJop.Ornekle.ExecuteScalar_Int(clsTools.YouConnect, "INSERT INTO IADE_B (TARIH, CARI_ID, KODU, UNVAN, AKTARILDI, PLAKA_ID, BOLGE, HATALI) VALUES (@TARIH, @CARI_ID, @KODU, @UNVAN, 0, @PLAKA_ID, @BOLGE, 1); SELECT SCOPE_IDENTITY()", KomutTimeOut: 60, KomutArgumanlari: new KomutArgumanlari_[] { new KomutArgumanlari_() { Parametre = item[1]._ToDateTimeR(), ParametreAdi = "@TARIH" }, new KomutArgumanlari_() { Parametre = item[2]._ToIntegerR(), ParametreAdi = "@CARI_ID" }, new KomutArgumanlari_() { Parametre = item[3]._ToString(), ParametreAdi = "@KODU" }, new KomutArgumanlari_() { Parametre = item[4]._ToString(), ParametreAdi = "@UNVAN" }, new KomutArgumanlari_() { Parametre = item[5]._ToString(), ParametreAdi = "@BOLGE" }, new KomutArgumanlari_() { Parametre = clsUser.Plaka, ParametreAdi = "@PLAKA_ID" } });
                    // Islem starts false and is only set inside the line loop. The marking below
                    // tests insert alone, so a return with no IADE_S rows is still marked sent.
                    bool islem = false;
                    if (insert > 0)
                    {
                        // Lines are read by the local BID and written under the new server ID. A
                        // failed line insert throws before the header can be marked.
                        foreach (DataRow id in MyDBJop.Ornekle.CeExecuteReader(clsTools.MyConnect, "SELECT URUN_ID, U_KODU, U_ACIKLAMA, MIKTAR, TOPLAM, ARIZALIMI FROM IADE_S WHERE BID = " + item[0]._ToIntegerR()).Rows)
                        {
                            islem = MyDBJop.Ornekle.ExecuteScalar_Int(clsTools.YouConnect, "INSERT INTO IADE_S (BID, URUN_ID, U_KODU, U_ACIKLAMA, MIKTAR, TOPLAM, ARIZALIMI) VALUES (@BID, @URUN_ID, @U_KODU, @U_ACIKLAMA, @MIKTAR, @TOPLAM, @ARIZALIMI); SELECT SCOPE_IDENTITY()", KomutTimeOut: 60, KomutArgumanlari: new KomutArgumanlari_[] { new KomutArgumanlari_() { Parametre = insert, ParametreAdi = "@BID" }, new KomutArgumanlari_() { Parametre = id[0]._ToIntegerR(), ParametreAdi = "@URUN_ID" }, new KomutArgumanlari_() { Parametre = id[1]._ToString(), ParametreAdi = "@U_KODU" }, new KomutArgumanlari_() { Parametre = id[2]._ToString(), ParametreAdi = "@U_ACIKLAMA" }, new KomutArgumanlari_() { Parametre = id[3]._ToIntegerR(), ParametreAdi = "@MIKTAR" }, new KomutArgumanlari_() { Parametre = id[4]._ToDoubleR(), ParametreAdi = "@TOPLAM" }, new KomutArgumanlari_() { Parametre = id[5]._ToIntegerR(), ParametreAdi = "@ARIZALIMI" } }) > 0;
                            if (!islem)
                                throw new Exception("Aktarım Sırasında Bağlantı Kesilmiştir.\nLütfen Cihazınızın İnternet Bağlantısını Kontrol Ediniz.");
                        }
                    }
                    if (insert > 0)
                    {
                        // HATALI is cleared on the server header by its new ID, then the local
                        // header is marked sent by its local ID.
                        MyDBJop.Ornekle.ExecuteNonQuery(clsTools.YouConnect, "UPDATE IADE_B SET HATALI = 0 WHERE ID = " + insert);
                        MyDBJop.Ornekle.CeExecuteReader(clsTools.MyConnect, string.Format("UPDATE IADE_B SET AKTARILDI = 1 WHERE ID IN ({0})", item[0]._ToIntegerR()));
                    }
                }

                sonuc.Clear();
                query = "SELECT ID, TARIH, PLAKA_ID, BOLGE FROM MERKEZ_B WHERE AKTARILDI = 0 AND PLAKA_ID = @PLAKA_ID";
                foreach (DataRow item in MyDBJop.Ornekle.CeExecuteReader(clsTools.MyConnect, query, KomutArgumanlari: new KomutArgumanlari_[] { new KomutArgumanlari_() { Parametre = clsUser.Plaka, ParametreAdi = "@PLAKA_ID" } }).Rows)
                {
                    int _progress = 100 * ++x / total;
                    spl.ShowProgress(_progress, "İstekler Aktarılıyor");

                    // ALINDI and AKTARILDI start at 0, and PLAKA_ID is taken from the local row.
                    int insert = MyDBJop.Ornekle.ExecuteScalar_Int(clsTools.YouConnect, "INSERT INTO MERKEZ_B (ALINDI,AKTARILDI,TARIH,PLAKA_ID,BOLGE) VALUES (0,0,@TARIH,@PLAKA_ID,@BOLGE); SELECT SCOPE_IDENTITY()", KomutTimeOut: 60, KomutArgumanlari: new KomutArgumanlari_[] { new KomutArgumanlari_() { Parametre = item[1]._ToDateTimeR(), ParametreAdi = "@TARIH" }, new KomutArgumanlari_() { Parametre = item[2]._ToString(), ParametreAdi = "@PLAKA_ID" }, new KomutArgumanlari_() { Parametre = item[3]._ToString(), ParametreAdi = "@BOLGE" } });
                    if (insert > 0)
                    {
                        foreach (DataRow id in MyDBJop.Ornekle.CeExecuteReader(clsTools.MyConnect, "SELECT TM_ID, GRUP, KODU, CINSI, MIKTAR FROM MERKEZ_S WHERE SIP_ID = " + item[0]._ToIntegerR()).Rows)
                        {
                            // A line that does not reach the server stops the upload, as for sales
                            // and returns, so the header is not marked as sent with lines missing.
                            if (MyDBJop.Ornekle.ExecuteScalar_Int(clsTools.YouConnect, "INSERT INTO MERKEZ_S (SIP_ID, TM_ID, GRUP, KODU, CINSI, MIKTAR, ONAYLANAN_MIKTAR) VALUES (@SIP_ID, @TM_ID, @GRUP, @KODU, @CINSI, @MIKTAR, 0); SELECT SCOPE_IDENTITY()", KomutTimeOut: 60, KomutArgumanlari: new KomutArgumanlari_[] { new KomutArgumanlari_() { Parametre = insert, ParametreAdi = "@SIP_ID" }, new KomutArgumanlari_() { Parametre = id[0]._ToIntegerR(), ParametreAdi = "@TM_ID" }, new KomutArgumanlari_() { Parametre = id[1]._ToString(), ParametreAdi = "@GRUP" }, new KomutArgumanlari_() { Parametre = id[2]._ToString(), ParametreAdi = "@KODU" }, new KomutArgumanlari_() { Parametre = id[3]._ToString(), ParametreAdi = "@CINSI" }, new KomutArgumanlari_() { Parametre = id[4]._ToIntegerR(), ParametreAdi = "@MIKTAR" } }) <= 0)
                                throw new Exception("Aktarım Sırasında Bağlantı Kesilmiştir.\nLütfen Cihazınızın İnternet Bağlantısını Kontrol Ediniz.");
                        }
                        // The local header stores the server ID in LOGO_ID as well as being marked
                        // sent.
                        MyDBJop.Ornekle.CeExecuteReader(clsTools.MyConnect, string.Format("UPDATE MERKEZ_B SET AKTARILDI = 1, LOGO_ID = {1} WHERE ID IN ({0})", item[0]._ToIntegerR(), insert));
                    }
                }

                sonuc.Clear();
                query = "SELECT ID, TARIH, CARI_ID, KODU, UNVAN, TOPLAM, IND_MIKTAR, MAS_MIKTAR, GENEL_TOPLAM, SIL, ARAC_ID, DURUM, TYPE_ FROM CARIYE_SIPARIS_B WHERE AKTARILDI = 0 AND PLAKA_ID = @PLAKA_ID";
                foreach (DataRow item in MyDBJop.Ornekle.CeExecuteReader(clsTools.MyConnect, query, KomutArgumanlari: new KomutArgumanlari_[] { new KomutArgumanlari_() { Parametre = clsUser.Plaka, ParametreAdi = "@PLAKA_ID" } }).Rows)
                {
                    int _progress = 100 * ++x / total;
                    // Customer orders count toward total like the other uploads, and each header
                    // advances x once.
                    spl.ShowProgress(_progress, "Cariye Siparişler Aktarılıyor");

                    // OKUNDU starts at 0, so the vehicle in ARAC_ID picks this order up with the
                    // fetch further down at its own day end.
                    int insert = MyDBJop.Ornekle.ExecuteScalar_Int(clsTools.YouConnect, "INSERT INTO CARIYE_SIPARIS_B (TARIH, CARI_ID, KODU, UNVAN, TOPLAM, IND_MIKTAR, MAS_MIKTAR, GENEL_TOPLAM, PLAKA_ID, AKTARILDI, SIL, BOLGE, ARAC_ID, DURUM, TYPE_, OKUNDU) VALUES (@TARIH, @CARI_ID, @KODU, @UNVAN, @TOPLAM, @IND_MIKTAR, @MAS_MIKTAR, @GENEL_TOPLAM, @PLAKA_ID, 0, @SIL, @BOLGE, @ARAC_ID, @DURUM, @TYPE, 0); SELECT SCOPE_IDENTITY()", KomutTimeOut: 60, KomutArgumanlari: new KomutArgumanlari_[] {
                        new KomutArgumanlari_()
                        {
                            Parametre = item[1]._ToDateTimeR(),
                            ParametreAdi = "@TARIH"
                        },
                        new KomutArgumanlari_()
                        {
                            Parametre = item[2]._ToIntegerR(),
                            ParametreAdi = "@CARI_ID"
                        },
                        new KomutArgumanlari_()
                        {
                            Parametre = item[3]._ToString(),
                            ParametreAdi = "@KODU"
                        },
                        new KomutArgumanlari_()
                        {
                            Parametre = item[4]._ToString(),
                            ParametreAdi = "@UNVAN"
                        },
                        new KomutArgumanlari_()
                        {
                            Parametre = item[5]._ToDoubleR(),
                            ParametreAdi = "@TOPLAM"
                        },
                        new KomutArgumanlari_()
                        {
                            Parametre = item[6]._ToDoubleR(),
                            ParametreAdi = "@IND_MIKTAR"
                        },
                        new KomutArgumanlari_()
                        {
                            Parametre = item[7]._ToDoubleR(),
                            ParametreAdi = "@MAS_MIKTAR"
                        },
                        new KomutArgumanlari_()
                        {
                            Parametre = item[8]._ToDoubleR(),
                            ParametreAdi = "@GENEL_TOPLAM"
                        },
                        new KomutArgumanlari_()
                        {
                            Parametre = item[9]._ToIntegerR(),
                            ParametreAdi = "@SIL"
                        },
                        new KomutArgumanlari_()
                        {
                            Parametre = clsUser.Aciklama,
                            ParametreAdi = "@BOLGE"
                        },
                        new KomutArgumanlari_()
                        {
                            Parametre = item[10]._ToString(),
                            ParametreAdi = "@ARAC_ID"
                        },
                        new KomutArgumanlari_()
                        {
                            Parametre = item[11]._ToIntegerR(),
                            ParametreAdi = "@DURUM"
                        },
                        new KomutArgumanlari_()
                        {
                            Parametre = item[12]._ToIntegerR(),
                            ParametreAdi = "@TYPE"
                        },
                        new KomutArgumanlari_()
                        {
                            Parametre = clsUser.Plaka,
                            ParametreAdi = "@PLAKA_ID"
                        }
                    });

                    // Customer order lines go up through ExecuteNonQuery, and only an exception
                    // from that call stops this loop.
                    if (insert > 0)
                    {
                        foreach (DataRow id in MyDBJop.Ornekle.CeExecuteReader(clsTools.MyConnect, "SELECT TM_ID, GURUP, KODU, CINSI, MIKTAR, FIYAT, ARATOP, KDVORANI, NETTOPLAM FROM CARIYE_SIPARIS_S WHERE SIP_ID = " + item[0]._ToIntegerR()).Rows)
                        {
                            MyDBJop.Ornekle.ExecuteNonQuery(clsTools.YouConnect, "INSERT INTO CARIYE_SIPARIS_S (SIP_ID, TM_ID, GURUP, KODU, CINSI, MIKTAR, FIYAT, ARATOP, KDVORANI, NETTOPLAM) VALUES (@SIP_ID, @TM_ID, @GURUP, @KODU, @CINSI, @MIKTAR, @FIYAT, @ARATOP, @KDVORANI, @NETTOPLAM)", KomutArgumanlari: new KomutArgumanlari_[] { new KomutArgumanlari_() { Parametre = insert, ParametreAdi = "@SIP_ID" }, new KomutArgumanlari_() { Parametre = id[0]._ToIntegerR(), ParametreAdi = "@TM_ID" }, new KomutArgumanlari_() { Parametre = id[1]._ToString(), ParametreAdi = "@GURUP" }, new KomutArgumanlari_() { Parametre = id[2]._ToString(), ParametreAdi = "@KODU" }, new KomutArgumanlari_() { Parametre = id[3]._ToString(), ParametreAdi = "@CINSI" }, new KomutArgumanlari_() { Parametre = id[4]._ToIntegerR(), ParametreAdi = "@MIKTAR" }, new KomutArgumanlari_() { Parametre = id[5]._ToDoubleR(), ParametreAdi = "@FIYAT" }, new KomutArgumanlari_() { Parametre = id[6]._ToDoubleR(), ParametreAdi = "@ARATOP" }, new KomutArgumanlari_() { Parametre = id[7]._ToDoubleR(), ParametreAdi = "@KDVORANI" }, new KomutArgumanlari_() { Parametre = id[8]._ToDoubleR(), ParametreAdi = "@NETTOPLAM" } });
                        }
                    }

                    // The header is marked sent with DURUM = 1, and LOGO_ID takes the server ID.
                    // The status steps below use LOGO_ID to connect the local and server rows.
                    if (insert > 0)
                        MyDBJop.Ornekle.CeExecuteReader(clsTools.MyConnect, string.Format("UPDATE CARIYE_SIPARIS_B SET AKTARILDI = 1, DURUM = 1, LOGO_ID = {1} WHERE ID IN ({0})", item[0]._ToIntegerR(), insert));
                }

                // This selects server orders whose ARAC_ID is this plate, with OKUNDU = 0 and SIL
                // = 0. Each one becomes a clsFisBaslik with Type_ 1, no payments and its
                // CARIYE_SIPARIS_S lines, and is passed to
                // clsSevkiyatIslemleri.Ornekle.SatisKaydet. OKUNDU is set only after the whole
                // loop, so an exception on any order leaves all fetched orders unread for the next
                // run.
                query = "SELECT ID, TARIH, CARI_ID, KODU, UNVAN, IND_MIKTAR, MAS_MIKTAR, PLAKA_ID, ARAC_ID, BOLGE FROM CARIYE_SIPARIS_B WHERE OKUNDU = 0 AND ARAC_ID = @ARAC_ID AND SIL = 0";
                foreach (DataRow item in MyDBJop.Ornekle.ExecuteReader(clsTools.YouConnect, query, KomutArgumanlari: new KomutArgumanlari_[] { new KomutArgumanlari_() { Parametre = clsUser.Plaka, ParametreAdi = "@ARAC_ID" } }).Rows)
                {
                    // The server ID is collected before the order is saved.
                    sonuc.Add(item[0]._ToIntegerR());

                    clsFisBaslik fis = new clsFisBaslik()
                    {
                        KayitID = item[0]._ToIntegerR(),
                        Tarih = item[1]._ToDateTimeR(),
                        CariID = item[2]._ToIntegerR(),
                        Kodu = item[3]._ToString(),
                        Unvan = item[4]._ToString(),
                        IndMiktar = item[5]._ToDoubleR(),
                        MasMiktar = item[6]._ToDoubleR(),
                        Plaka = item[7]._ToString(),
                        AracID = item[8]._ToString(),
                        Bolge = item[9]._ToString(),
                        Type_ = 1,
                        Odemeler = new List<clsOdemeler>(),
                        Urunler = new List<clsUrun>()
                    };

                    // Lines are read from the server by the server order ID. MIKTAR is converted
                    // to an integer and FIYAT becomes the unit price.
                    foreach (DataRow id in MyDBJop.Ornekle.ExecuteReader(clsTools.YouConnect, "SELECT TM_ID, GURUP, KODU, CINSI, MIKTAR, FIYAT, KDVORANI FROM CARIYE_SIPARIS_S WHERE SIP_ID = " + item[0]._ToIntegerR()).Rows)
                    {
                        fis.Urunler.Add(new clsUrun()
                        {
                            ItemID = id[0]._ToIntegerR(),
                            Grup = id[1]._ToString(),
                            Kodu = id[2]._ToString(),
                            Aciklamasi = id[3]._ToString(),
                            Miktar = id[4]._ToIntegerR(),
                            BirimF = id[5]._ToDoubleR(),
                            Kdv = id[6]._ToDoubleR()
                        });
                    }
                    clsSevkiyatIslemleri.Ornekle.SatisKaydet(fis);
                }

                // The IDs are joined into the IN list: [12, 15, 20] gives "WHERE ID IN
                // (12,15,20)". The Count check avoids the statement "IN ()", which SQL Server
                // rejects.
                if (sonuc.Count > 0)
                    MyDBJop.Ornekle.ExecuteNonQuery(clsTools.YouConnect, "UPDATE CARIYE_SIPARIS_B SET OKUNDU = 1 WHERE ID IN ({0})".Replace("{0}", string.Join(",", sonuc.Select(o => o.ToString()).ToArray())));

                sonuc.Clear();
                // This reads local customer orders with DURUM 2 and TYPE_ 1, across all plates.
                // LOGO_ID in item[0] addresses the server row and ID in item[1] the local row, and
                // both move to 3.
                foreach (DataRow item in MyDBJop.Ornekle.CeExecuteReader(clsTools.MyConnect, "SELECT LOGO_ID, ID FROM CARIYE_SIPARIS_B WHERE DURUM = 2 AND TYPE_ = 1").Rows)
                {
                    MyDBJop.Ornekle.ExecuteNonQuery(clsTools.YouConnect, string.Format("UPDATE CARIYE_SIPARIS_B SET DURUM = 3 WHERE ID IN ({0})", item[0]._ToIntegerR()));
                    MyDBJop.Ornekle.CeExecuteNonQuery(clsTools.MyConnect, string.Format("UPDATE CARIYE_SIPARIS_B SET DURUM = 3 WHERE ID IN ({0})", item[1]._ToIntegerR()));
                }

                // Server orders uploaded under this plate that reached DURUM 3 move to 4 in both
                // databases. The local copy is found by LOGO_ID, which the upload stored. Because
                // the loop above runs first, a row moved to 3 in this run is seen here too if its
                // PLAKA_ID is this plate.
                query = "SELECT ID FROM CARIYE_SIPARIS_B WHERE PLAKA_ID = @PLAKA_ID AND DURUM = 3";
                foreach (DataRow item in MyDBJop.Ornekle.ExecuteReader(clsTools.YouConnect, query, KomutArgumanlari: new KomutArgumanlari_[] { new KomutArgumanlari_() { Parametre = clsUser.Plaka, ParametreAdi = "@PLAKA_ID" } }).Rows)
                {
                    MyDBJop.Ornekle.ExecuteNonQuery(clsTools.YouConnect, string.Format("UPDATE CARIYE_SIPARIS_B SET DURUM = 4 WHERE ID = {0}", item[0]._ToIntegerR()));
                    MyDBJop.Ornekle.CeExecuteNonQuery(clsTools.MyConnect, string.Format("UPDATE CARIYE_SIPARIS_B SET DURUM = 4 WHERE LOGO_ID = {0}", item[0]._ToIntegerR()));
                }
            }
            catch
            {
                // An upload that stops on an error closes the splash before the error reaches the
                // menu.
                spl.Close();
                throw;
            }

            // The two-second pause keeps the completion message on screen before the splash
            // closes.
            spl.ShowProgress(100, "Gün Sonu Tamamlandı");
            System.Threading.Thread.Sleep(2000);
            spl.Close();
        }

        /// <summary>
        /// Returns true when the local database holds at least one customer order with TYPE_ 1
        /// still at DURUM 0. Only the local database is read.
        /// </summary>
        internal static bool MusteriSiparisiKontrol()
        {
            return MyDBJop.Ornekle.CeExecuteScalar_Int(clsTools.MyConnect, "SELECT COUNT(ID) FROM CARIYE_SIPARIS_B WHERE TYPE_ = 1 AND DURUM = 0") > 0;
        }
    }
}
