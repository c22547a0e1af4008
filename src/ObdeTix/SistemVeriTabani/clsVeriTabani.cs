/*
 * Creates an empty SQL Server Compact database under the application's data folder and builds its
 * fixed schema of tables and indexes. Callers share one instance through Ornekle, which is created
 * lazily under a lock. DataBaseOlustur makes sure the data directory exists and removes any old
 * RBS.sdf. It then has SqlCeEngine create the database named by clsTools.MyConnect and hands off
 * to TablolariOlustur, which runs each CREATE statement through MyDBJop.Ornekle. tabloKontrol
 * reads back the table and column names that result.
 */
using System.Data.SqlServerCe;
using ObdeTix.Classlar;
using System.Data;

namespace ObdeTix.SistemVeriTabani
{
    public sealed class clsVeriTabani
    {
        /// <summary>
        /// The constructor is public, so callers can also build instances directly; the class keeps
        /// no instance state, so every instance acts the same.
        /// </summary>
        public clsVeriTabani()
        { }

        /// <summary>
        /// Guards the lazy creation in Ornekle; it is static so all callers lock on the same
        /// object.
        /// </summary>
        static object __kilit = new object();
        static clsVeriTabani __ornek;
        /// <summary>
        /// The lock is taken on every read, so two threads calling first at once cannot each create
        /// an instance; later reads return the stored one.
        /// </summary>
        public static clsVeriTabani Ornekle
        {
            get
            {
                lock (__kilit)
                {
                    if (__ornek == null)
                        __ornek = new clsVeriTabani();

                    return __ornek;
                }
            }
        }

        /// <summary>
        /// Destructive: an existing RBS.sdf is deleted, with all its rows, before a new database is
        /// created. The result is whatever TablolariOlustur returns.
        /// </summary>
        public bool DataBaseOlustur()
        {
            // The directory is created before the file check so that CreateDatabase has a folder
            // to write into on a first run.
            System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(clsTools.Path + "\\data");
            if (!di.Exists)
            {
                di.Create();
            }
            // Without this delete, SqlCeEngine.CreateDatabase fails when the database file already
            // exists.
            if(System.IO.File.Exists(clsTools.Path+ "\\data\\RBS.sdf"))
            {
                System.IO.File.Delete(clsTools.Path+ "\\data\\RBS.sdf");
                
            }
            // The engine is disposed right after creation; the tables are then added over separate
            // commands on the same connection string.
            using (SqlCeEngine engine = new SqlCeEngine(clsTools.MyConnect))
                engine.CreateDatabase();

            //TABLOLAR
            return TablolariOlustur();
        }

        /// <summary>
        /// Statements run in a fixed order, and each index is created after the table it names.
        /// Nothing checks the result of each statement, and the method returns true whenever it
        /// reaches the end.
        /// </summary>
        private bool TablolariOlustur()
        {
            MyDBJop.Ornekle.CeExecuteNonQuery(clsTools.MyConnect, @"CREATE TABLE SIPARIS_B (ID int IDENTITY PRIMARY KEY, TARIH datetime, CARI_ID int,
            KODU nvarchar(200), UNVAN nvarchar(200), TOPLAM float, IND_MIKTAR float, MAS_MIKTAR float, GENEL_TOPLAM float, AKTARILDI int, PLAKA_ID NVARCHAR(10),
            SIL int, ODEMELER FLOAT, BOLGE NVARCHAR(20), SAAT INT, SILME_NEDENI NVARCHAR(500), SILEN_KISI NVARCHAR(500))", CommandType.Text);

            MyDBJop.Ornekle.CeExecuteNonQuery(clsTools.MyConnect, @"CREATE TABLE SIPARIS_S (ID int IDENTITY PRIMARY KEY,SIP_ID int, 
            TM_ID int, GURUP nvarchar(50), KODU nvarchar(100), CINSI nvarchar(200), MIKTAR float, FIYAT float, ARATOP float, KDVORANI float, NETTOPLAM float)", CommandType.Text);

            MyDBJop.Ornekle.CeExecuteNonQuery(clsTools.MyConnect, @"CREATE TABLE ODEMELER (ID int IDENTITY PRIMARY KEY,SIP_ID int, TYPE int, CINSI nvarchar(50), TUTAR float)", CommandType.Text);

            // SIPARIS_S and ODEMELER get indexes on SIP_ID, the column their rows are looked up
            // by.
            MyDBJop.Ornekle.CeExecuteNonQuery(clsTools.MyConnect, "CREATE INDEX inxSIPARIS_S_SIPREF ON SIPARIS_S (SIP_ID)", CommandType.Text);
            MyDBJop.Ornekle.CeExecuteNonQuery(clsTools.MyConnect, "CREATE INDEX inxODEMELER_SIPREF ON ODEMELER (SIP_ID)", CommandType.Text);

            MyDBJop.Ornekle.CeExecuteNonQuery(clsTools.MyConnect, @"CREATE TABLE TALEP (ID int IDENTITY PRIMARY KEY, TARIH datetime, CARI_ID int, KODU nvarchar(100), CARI nvarchar(200),
            TALEP nvarchar(2000), PLAKA_ID NVARCHAR(10), AKTARILDI int, BOLGE NVARCHAR(20))", CommandType.Text);

            // TALEP is indexed on TARIH, and MASRAF gets the same kind of date index below.
            MyDBJop.Ornekle.CeExecuteNonQuery(clsTools.MyConnect, "CREATE INDEX inxTALEP_TARIH ON TALEP (TARIH)", CommandType.Text);

            MyDBJop.Ornekle.CeExecuteNonQuery(clsTools.MyConnect, @"CREATE TABLE MASRAF (ID int IDENTITY PRIMARY KEY, TARIH datetime, ACIKLAMA nvarchar(200), 
            TUTAR float, PLAKA_ID NVARCHAR(10), AKTARILDI int, BOLGE NVARCHAR(20))", CommandType.Text);

            MyDBJop.Ornekle.CeExecuteNonQuery(clsTools.MyConnect, "CREATE INDEX inxMASRAF_TARIH ON MASRAF (TARIH)", CommandType.Text);

            MyDBJop.Ornekle.CeExecuteNonQuery(clsTools.MyConnect, @"CREATE TABLE IADE_B (ID int IDENTITY PRIMARY KEY, TARIH datetime, CARI_ID int, KODU nvarchar(100), UNVAN nvarchar(200),
            PLAKA_ID NVARCHAR(10), AKTARILDI int, BOLGE NVARCHAR(20))", CommandType.Text);

            MyDBJop.Ornekle.CeExecuteNonQuery(clsTools.MyConnect, @"CREATE TABLE IADE_S (ID int IDENTITY PRIMARY KEY, BID int, URUN_ID int, U_KODU nvarchar(100), U_ACIKLAMA nvarchar(200),
            MIKTAR int, TOPLAM float, ARIZALIMI int)", CommandType.Text);

            MyDBJop.Ornekle.CeExecuteNonQuery(clsTools.MyConnect, "CREATE TABLE OZEL (ID int IDENTITY PRIMARY KEY, REF int, TYP int, KODU nvarchar(25), UNVAN nvarchar(51), PLAKA nvarchar(25))", CommandType.Text);
            //PARAM ID AUTO INCREMENT 1
            MyDBJop.Ornekle.CeExecuteNonQuery(clsTools.MyConnect, "CREATE TABLE PARAM (ID int IDENTITY PRIMARY KEY, CNN nvarchar(1000), FRM nvarchar(4), DNM nvarchar(3), CODE nvarchar(51), YAZDIRMA bit)", CommandType.Text);

            //MERKEZ TABLOLARI
            MyDBJop.Ornekle.CeExecuteNonQuery(clsTools.MyConnect, @"CREATE TABLE MERKEZ_B (ID int IDENTITY PRIMARY KEY, ALINDI int, AKTARILDI int, LOGO_ID int, TARIH datetime, 
            PLAKA_ID NVARCHAR(10), BOLGE NVARCHAR(20), GONDERILDI int)", CommandType.Text);

            MyDBJop.Ornekle.CeExecuteNonQuery(clsTools.MyConnect,
                "CREATE TABLE MERKEZ_S (ID int IDENTITY PRIMARY KEY,SIP_ID int, TM_ID int, GRUP nvarchar(50), KODU nvarchar(100), CINSI nvarchar(200), MIKTAR int)", CommandType.Text);

            // CARIYE_SIPARIS_S below has the same columns as SIPARIS_S, while this header adds
            // columns beyond those of SIPARIS_B.
            MyDBJop.Ornekle.CeExecuteNonQuery(clsTools.MyConnect, @"CREATE TABLE CARIYE_SIPARIS_B (ID int IDENTITY PRIMARY KEY, TARIH datetime, CARI_ID int,
            KODU nvarchar(200), UNVAN nvarchar(200), TOPLAM float, IND_MIKTAR float, MAS_MIKTAR float, GENEL_TOPLAM float, AKTARILDI int, PLAKA_ID NVARCHAR(10),
            SIL int, BOLGE NVARCHAR(20), ARAC_ID NVARCHAR(20), DURUM int, TYPE_ int, OKUNDU int, LOGO_ID int)", CommandType.Text);

            MyDBJop.Ornekle.CeExecuteNonQuery(clsTools.MyConnect, @"CREATE TABLE CARIYE_SIPARIS_S (ID int IDENTITY PRIMARY KEY,SIP_ID int, 
            TM_ID int, GURUP nvarchar(50), KODU nvarchar(100), CINSI nvarchar(200), MIKTAR float, FIYAT float, ARATOP float, KDVORANI float, NETTOPLAM float)", CommandType.Text);

            MyDBJop.Ornekle.CeExecuteNonQuery(clsTools.MyConnect, @"CREATE TABLE GRUPLAR (ID int IDENTITY PRIMARY KEY, GRUP nvarchar(200), BIZIM bit)", CommandType.Text);

            //YENİ YAPILAR
            MyDBJop.Ornekle.CeExecuteNonQuery(clsTools.MyConnect, @"CREATE TABLE URUN (URUNREF int PRIMARY KEY, GURUP nvarchar(25),
                                                                    KODU nvarchar(25), CINSI nvarchar(51),BARKOD nvarchar(25), KALAN float, FIYAT float, KDV float)", CommandType.Text);

            MyDBJop.Ornekle.CeExecuteNonQuery(clsTools.MyConnect, @"CREATE TABLE CARI(CARI_ID int PRIMARY KEY, KODU nvarchar(17),UNVAN nvarchar(51), BAKIYE float, KARA nvarchar(2))", CommandType.Text);
            // OZEL_FIYAT and PERSON declare no primary key, so the database accepts duplicate rows
            // in them.
            MyDBJop.Ornekle.CeExecuteNonQuery(clsTools.MyConnect, "CREATE TABLE OZEL_FIYAT(CARI_KODU nvarchar(50) NULL, TM_KODU nvarchar(50) NULL, MIN_ int NULL, MAX_ int NULL, U_PRC float NULL, TARIH_1 datetime, TARIH_2 datetime)", CommandType.Text);
            MyDBJop.Ornekle.CeExecuteNonQuery(clsTools.MyConnect, "CREATE TABLE PERSON(LOGICALREF int NULL, PLAKA nvarchar(50) NULL, SIFRE nvarchar(50) NULL, ACIKLAMA nvarchar(50) NULL, AMBARNO int NULL, DIVISNR int NULL, FACTNR int NULL, COSTGRP int NULL)", CommandType.Text);

            return true;
        }

        public DataTable tabloKontrol()
        {
            // The compact engine has no sys catalog views; its INFORMATION_SCHEMA views list the
            // tables and their columns. The left join keeps a table with no columns as a single
            // row with a NULL column name. Rows are sorted by table name, then by column name.
            string sorgu = @"SELECT tb.TABLE_NAME, cl.COLUMN_NAME FROM INFORMATION_SCHEMA.TABLES as tb left outer join INFORMATION_SCHEMA.COLUMNS as cl on tb.TABLE_NAME = cl.TABLE_NAME order by 1,2";
            // The rows come back as a DataTable from MyDBJop, so a caller can compare the expected
            // table and column names against it.
            return MyDBJop.Ornekle.CeExecuteReader(clsTools.MyConnect, sorgu,CommandType.Text);
        }


    }
}
