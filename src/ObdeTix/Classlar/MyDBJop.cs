using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using System.Data.SqlServerCe;
using System.Linq;

namespace ObdeTix.Classlar
{
    /// <summary>
    /// Veritabanı sorgu islerini yapan fonksiyonlarin oldugu class
    /// Baglanacağı veritabanı clasından gönderilen bilgilerle
    /// veritabanından verileri ceker
    /// </summary>
    public sealed class MyDBJop
    {
        #region field(bu class icin global olan veri tipleri) 

        //bu class tan sadece bir adet obje türetmemizi ve nesne referanslarini bu objeden türetmemizi saglar

        private static MyDBJop __ornek;
        //kilitleme islemi multi-thread icin gerekli objeyi yaratiyoruz
        static object __kilit = new object();

        #endregion field(bu class icin global olan veri tipleri) 

        /// <summary>
        /// Bu sinifin tek örnegini döndürür
        /// </summary>
        public static MyDBJop Ornekle
        {
            // The class keeps no per-call state. Every method builds and closes its own
            // connection, so concurrent calls never share a connection.
            get 
            {
                //kilit nesnesyle this classa nesne istegi olursa kilitliyorum
                lock (__kilit)
                {
                    // The check and the creation are inside the lock, so two threads cannot each
                    // create their own instance.
                    if (__ornek == null)
                        __ornek = new MyDBJop();
                    
                    return __ornek;
                }
            }
        }

        #region CompactDB

        /// <summary>
        /// Returns an unopened connection. The caller owns it and must open, close and dispose it.
        /// </summary>
        public SqlCeConnection ConnectionCeString(string str) 
        {
            return new SqlCeConnection(str);
        }

        #endregion CompactDB

        /// <summary>
        /// Verilen baglanti bilgisiyle yeni bir SqlConnection nesnesi olusturur
        /// </summary>
        /// <param name="str">DB Baglanti string</param>
        /// <returns></returns>
        public SqlConnection ConnectionString(string str)
        {
            // Returns an unopened connection. The caller is responsible for opening and disposing
            // it.
            return new SqlConnection(clsTools.SunucuBaglantisi(str));
        }

        #region CompactDB

        /// <summary>
        /// Windows ce PDA bağlantı kontrolü
        /// </summary>
        /// <param name="ConnectionStrings"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public bool CeConnectionControl(string ConnectionStrings, ref string msg)
        {
            try
            {
                SqlCeConnection cn = new SqlCeConnection(ConnectionStrings);
                // A newly built connection is always Closed, so Open always runs. Returning true
                // means the database could be opened with this string.
                if (cn.State == ConnectionState.Closed)
                    cn.Open();

                // The connection is closed right away, because the check only needs Open to
                // succeed.
                cn.Close();
                return true;
            }
            catch (SqlCeException ex)
            {
                // msg is written only on failure. On success it keeps whatever the caller passed
                // in.
                msg = ex.Source.ToString() + " - " + ex.Message;
                return false;
            }
            catch (Exception ex)
            {
                // A null InnerException concatenates as an empty string, so msg then starts with "
                // - ".
                msg = ex.InnerException + " - " + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Veritabanından kayitlari DataTable formatinda cekmek icin
        /// </summary>
        /// <param name="ConnectionStrings"></param>
        /// <param name="komut"></param>
        /// <param name="KomutTipi"></param>
        /// <param name="KomutArgumanlari"></param>
        /// <returns></returns>
        public DataTable CeExecuteReader(string ConnectionStrings, string komut,
                                       CommandType KomutTipi = CommandType.Text,
                                       params KomutArgumanlari_[] KomutArgumanlari)
        {
            DataTable ds = new DataTable();
            SqlCeConnection cn = new SqlCeConnection(ConnectionStrings);
            SqlCeCommand cmd = new SqlCeCommand(komut, cn);
            cmd.CommandType = KomutTipi;

            // Parameters are added before the try, so a null array passed in place of the params
            // list throws straight to the caller. The names must match the placeholders in komut.
            // AddWithValue takes the parameter type from the runtime type of each value.
            if (KomutArgumanlari.ToList().Count > 0)
            {
                foreach (KomutArgumanlari_ arg in KomutArgumanlari.ToList())
                    cmd.Parameters.AddWithValue(arg.ParametreAdi, arg.Parametre);
            }

            try
            {
                if (cn.State == ConnectionState.Closed)
                    cn.Open();

                // The reader runs on the same open connection, so Load must finish before the
                // finally closes it.
                SqlCeDataReader rdr = cmd.ExecuteReader();
                ds.Load(rdr);
            }
            catch (Exception)
            {
            }
            finally
            {
                // Closing in finally releases the database file on both success and failure.
                cn.Close();
            }

            return ds;
        }


        /// <summary>
        /// Verilen sorguyu çalıştirip etkilenen kayit varsa true döndurur
        /// </summary>
        /// <param name="ConnectionStrings"></param>
        /// <param name="komut"></param>
        /// <param name="KomutTipi"></param>
        /// <param name="KomutArgumanlari"></param>
        /// <returns></returns>
        public bool CeExecuteNonQuery(string ConnectionStrings, string komut,
                                    CommandType KomutTipi = CommandType.Text,
                                    params KomutArgumanlari_[] KomutArgumanlari)
        {
            // Starts false, so any exception caught below also yields false.
            bool Sonuc = false;
            SqlCeConnection cn = new SqlCeConnection(ConnectionStrings);
            SqlCeCommand cmd = new SqlCeCommand(komut, cn);
            cmd.CommandType = KomutTipi;

            if (KomutArgumanlari.ToList().Count > 0)
            {
                foreach (KomutArgumanlari_ arg in KomutArgumanlari.ToList())
                    cmd.Parameters.AddWithValue(arg.ParametreAdi, arg.Parametre);
            }

            try
            {
                if (cn.State == ConnectionState.Closed)
                    cn.Open();

                // True only when at least one row changed. A successful statement that reports 0
                // or -1 rows also gives false, the same result as a caught error.
                Sonuc = cmd.ExecuteNonQuery() > 0;
            }
            catch (Exception)
            {
            }
            finally
            {
                // The connection is closed whether the command succeeded or not.
                cn.Close(); 
            }

            return Sonuc;
        }

        /// <summary>
        /// Verilen sorgunun bir dönüt argumani int'e çevrilebilen bir talep baslığı ise örn:Select count(*) from
        /// </summary>
        /// <param name="ConnectionStrings"></param>
        /// <param name="komut"></param>
        /// <param name="KomutTipi"></param>
        /// <param name="KomutArgumanlari"></param>
        /// <returns></returns>
        public int CeExecuteScalar_Int(string ConnectionStrings, string komut,
                                     CommandType KomutTipi = CommandType.Text,
                                     params KomutArgumanlari_[] KomutArgumanlari)
        {
            int Sonuc = 0;
            SqlCeConnection cn = new SqlCeConnection(ConnectionStrings);
            SqlCeCommand cmd = new SqlCeCommand(komut, cn);
            cmd.CommandType = KomutTipi;

            if (KomutArgumanlari.ToList().Count > 0)
            {
                foreach (KomutArgumanlari_ arg in KomutArgumanlari.ToList())
                    cmd.Parameters.AddWithValue(arg.ParametreAdi, arg.Parametre);
            }

            try
            {
                if (cn.State == ConnectionState.Closed)
                    cn.Open();

                // Convert.ToInt32 rounds to the nearest even number, so 2.5 gives 2 and 3.5 gives
                // 4. No row at all gives null, which converts to 0.
                Sonuc = Convert.ToInt32(cmd.ExecuteScalar());
            }
            catch (Exception)
            {
                // A failed query and a real count of zero both come back as 0, so callers cannot
                // tell them apart.
                Sonuc = 0;
            }
            finally
            {
                cn.Close(); 
            }

            return Sonuc;
        }

        /// <summary>
        /// Verilen sorgunun bir dönüt argumanının objectile çevrilebilen bir talep baslığı ise örn:Select count(*) from
        /// </summary>
        /// <param name="ConnectionStrings"></param>
        /// <param name="komut"></param>
        /// <param name="KomutTipi"></param>
        /// <param name="KomutArgumanlari"></param>
        /// <returns></returns>
        public object CeExecuteScalar(string ConnectionStrings, string komut,
                                     CommandType KomutTipi = CommandType.Text,
                                     params KomutArgumanlari_[] KomutArgumanlari)
        {
            // Starts as the int 0, which is also what a caught error returns.
            object Sonuc = 0;
            SqlCeConnection cn = new SqlCeConnection(ConnectionStrings);
            SqlCeCommand cmd = new SqlCeCommand(komut, cn);
            cmd.CommandType = KomutTipi;

            if (KomutArgumanlari.ToList().Count > 0)
            {
                foreach (KomutArgumanlari_ arg in KomutArgumanlari.ToList())
                    cmd.Parameters.AddWithValue(arg.ParametreAdi, arg.Parametre);
            }

            try
            {
                if (cn.State == ConnectionState.Closed)
                    cn.Open();

                Sonuc = cmd.ExecuteScalar();
                // ExecuteScalar gives null only when there is no row. A NULL in the first column
                // comes back as DBNull.Value and passes through unchanged. Callers can get the
                // value, "" for no row, DBNull.Value, or the int 0 after a caught error.
                if (Sonuc == null)
                    Sonuc = "";
            }
            catch (Exception)
            {
                Sonuc = 0;
            }
            finally
            {
                cn.Close(); 
            }

            return Sonuc;
        }

        /// <summary>
        /// Verilen sorgunun bir dönüt argumanının decimal'e çevrilebilen bir talep baslığı ise örn:Select count(*) from
        /// </summary>
        /// <param name="ConnectionStrings"></param>
        /// <param name="komut"></param>
        /// <param name="KomutTipi"></param>
        /// <param name="KomutArgumanlari"></param>
        /// <returns></returns>
        public decimal CeExecuteScalar_Decimal(string ConnectionStrings, string komut,
                                     CommandType KomutTipi = CommandType.Text,
                                     params KomutArgumanlari_[] KomutArgumanlari)
        {
            decimal Sonuc = 0;
            SqlCeConnection cn = new SqlCeConnection(ConnectionStrings);
            SqlCeCommand cmd = new SqlCeCommand(komut, cn);
            cmd.CommandType = KomutTipi;

            if (KomutArgumanlari.ToList().Count > 0)
            {
                foreach (KomutArgumanlari_ arg in KomutArgumanlari.ToList())
                    cmd.Parameters.AddWithValue(arg.ParametreAdi, arg.Parametre);
            }

            try
            {
                if (cn.State == ConnectionState.Closed)
                    cn.Open();

                // No row converts to 0. A string result is parsed with the device's current
                // culture, so the decimal separator depends on regional settings.
                Sonuc = Convert.ToDecimal(cmd.ExecuteScalar());
            }
            catch (Exception)
            {
                // A failed query or a NULL result gives 0.
                Sonuc = 0;
            }
            finally
            {
                cn.Close();
            }

            return Sonuc;
        }

        /// <summary>
        /// Belirli bir ise sahip olan veri tabanı metodlarimiz transaction-semsiye olmalidir
        /// hemde bu semsiye islemler isletimi hatali oldugu takdirde eski haline geri dönmelidi
        /// </summary>
        /// <param name="ConnectionStrings"></param>
        /// <param name="transactionArgs"></param>
        /// <returns></returns>
        public bool CeExecuteNonQuery_WithTransaction(string ConnectionStrings, TransacsionArgumanlari_[] transactionArgs)
        {
            // Only the catch sets this to false. An empty transactionArgs opens the connection,
            // commits an empty transaction and returns true.
            bool Sonuc = true; //basarili olarak calisti mi?

            SqlCeConnection cn = new SqlCeConnection(ConnectionStrings);
            SqlCeTransaction tran = null;
            try
            {
                if (cn.State == ConnectionState.Closed)
                    cn.Open();

                // Every command in the batch runs under this one transaction, so either all of
                // them are written or none are.
                tran = cn.BeginTransaction();

                //baglanti metotlarini olusturalim
                foreach (TransacsionArgumanlari_ trhlpr in transactionArgs)
                {
                    // CommandType is not set, so each Komut runs as plain text.
                    SqlCeCommand cmd = new SqlCeCommand(trhlpr.Komut, cn, tran);
                    foreach (KomutArgumanlari_ krags in trhlpr.KomutArgumanDizisi)
                        cmd.Parameters.AddWithValue(krags.ParametreAdi, krags.Parametre);

                    cmd.ExecuteNonQuery(); //önemli komut
                }

                // Commit is reached only after every command has run. The first command that
                // throws skips the remaining ones.
                tran.Commit(); //islemleri veri tabanina yaz
            }
            catch (Exception)
            {
                Sonuc = false;
                // tran is still null when Open or BeginTransaction failed, and then there is
                // nothing to roll back.
                if (tran != null)
                    tran.Rollback(); //ayni durumda korup birak, eski haline getir 
            }
            finally
            {
                // This runs after Commit or Rollback, so it never closes a connection with an open
                // transaction on it.
                cn.Close(); 
            }

            return Sonuc;
        }

        #endregion CompactDB


        /// <summary>
        /// Sql sunucusuna bağlanmak için - Connection Control
        /// </summary>
        /// <param name="ConnectionStrings"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public bool ConnectionControl(string ConnectionStrings, ref string msg)
        {
            try
            {
                SqlConnection cn = new SqlConnection(clsTools.SunucuBaglantisi(ConnectionStrings));
                // Open against SQL Server can block for as long as the Connect Timeout in the
                // connection string allows.
                if (cn.State == ConnectionState.Closed)
                    cn.Open();

                cn.Close();
                return true;
            }
            catch (SqlException ex)
            {
                // msg is changed only when the check fails.
                msg = ex.Source + " - " + ex.Message;
                return false;
            }
            catch (Exception ex)
            {
                msg = ex.InnerException + " - " + ex.Message;
                return false;
            }
        }


        /// <summary>
        /// Verilen sorgu calistirilip sonuc DataTable olarak döndürülür
        /// </summary>
        /// <param name="ConnectionStrings"></param>
        /// <param name="komut"></param>
        /// <param name="KomutTipi"></param>
        /// <param name="KomutArgumanlari"></param>
        /// <returns></returns>
        public DataTable ExecuteReader(string ConnectionStrings, string komut,
                                       CommandType KomutTipi = CommandType.Text,
                                       params KomutArgumanlari_[] KomutArgumanlari)
        {
            DataTable ds = new DataTable();
            SqlConnection cn = new SqlConnection(clsTools.SunucuBaglantisi(ConnectionStrings));
            SqlCommand cmd = new SqlCommand(komut, cn);
            cmd.CommandType = KomutTipi;
            cmd.CommandTimeout = int.MaxValue; // (Databse) Sonsuz bekle

            if(KomutArgumanlari.ToList().Count >0)
            {
                foreach (KomutArgumanlari_ arg in KomutArgumanlari.ToList())
                    cmd.Parameters.AddWithValue(arg.ParametreAdi, arg.Parametre);
            }
            
            try
            {
                if (cn.State == ConnectionState.Closed)
                    cn.Open();

                SqlDataReader rdr = cmd.ExecuteReader();
                ds.Load(rdr);
            }
            catch (Exception)
            {
                // A failed query reaches the caller, so it is not taken for a query with no rows.
                throw;
            }
            finally
            {
                cn.Close();
                cmd.Dispose();
                cn.Dispose();
                ds.Dispose();
                cn = null;
                cmd = null;
            }

            return ds;
        }


        /// <summary>
        /// Verilen sorguyu çalıştirip etkilenen kayit varsa true döndurur
        /// </summary>
        /// <param name="ConnectionStrings"></param>
        /// <param name="komut"></param>
        /// <param name="KomutTipi"></param>
        /// <param name="KomutArgumanlari"></param>
        /// <returns></returns>
        public bool ExecuteNonQuery(string ConnectionStrings, string komut,
                                    CommandType KomutTipi = CommandType.Text,
                                    params KomutArgumanlari_[] KomutArgumanlari)
        {
            bool Sonuc = false;
            SqlConnection cn = new SqlConnection(clsTools.SunucuBaglantisi(ConnectionStrings));
            SqlCommand cmd = new SqlCommand(komut, cn);
            cmd.CommandType = KomutTipi;
            cmd.CommandTimeout = int.MaxValue; // (Databse) Sonsuz bekle

            if (KomutArgumanlari.ToList().Count > 0)
            {
                foreach (KomutArgumanlari_ arg in KomutArgumanlari.ToList())
                    cmd.Parameters.AddWithValue(arg.ParametreAdi, arg.Parametre);
            }

            try
            {
                if (cn.State == ConnectionState.Closed)
                    cn.Open();

                // Same rule as the compact version: 0 or -1 affected rows gives false even when
                // the statement succeeded.
                Sonuc = cmd.ExecuteNonQuery() > 0;
            }
            catch (Exception)
            {
            }
            finally
            {
                cn.Close();
                cmd.Dispose();
                cn.Dispose();
                cn = null;
                cmd = null;
            }

            return Sonuc;
        }

        /// <summary>
        /// Verilen sorgunun bir dönüt argumani int'e çevrilebilen bir talep baslığı ise örn:Select count(*) from
        /// </summary>
        /// <param name="ConnectionStrings"></param>
        /// <param name="komut"></param>
        /// <param name="KomutTipi"></param>
        /// <param name="KomutTimeOut">Verili sorgu en cok ne kadar saniye sure alabilr </param>
        /// <param name="KomutArgumanlari"></param>
        /// <returns></returns>
        public int ExecuteScalar_Int(string ConnectionStrings, string komut,
                                     CommandType KomutTipi = CommandType.Text, int KomutTimeOut = 30,
                                     params KomutArgumanlari_[] KomutArgumanlari)
        {
            int Sonuc = 0;
            SqlConnection cn = new SqlConnection(clsTools.SunucuBaglantisi(ConnectionStrings));
            SqlCommand cmd = new SqlCommand(komut, cn);
            cmd.CommandType = KomutTipi;
            // The timeout is in seconds, and 0 means no limit. A negative value throws here,
            // outside the try, so it reaches the caller.
            cmd.CommandTimeout = KomutTimeOut;

            if (KomutArgumanlari.ToList().Count > 0)
            {
                foreach (KomutArgumanlari_ arg in KomutArgumanlari.ToList())
                    cmd.Parameters.AddWithValue(arg.ParametreAdi, arg.Parametre);
            }

            try
            {
                if (cn.State == ConnectionState.Closed)
                    cn.Open();

                // Rounds in the same way, so 3.5 gives 4. No row gives 0.
                Sonuc = Convert.ToInt32(cmd.ExecuteScalar());
            }
            catch (Exception)
            {
                Sonuc = 0;
            }
            finally
            {
                cn.Close(); 
                cmd.Dispose();   
                cn.Dispose();
                cn = null;
                cmd = null;
            }

            return Sonuc;
        }

        /// <summary>
        /// Verilen sorgunun bir dönüt argumanının objectile çevrilebilen bir talep baslığı ise örn:Select count(*) from
        /// </summary>
        /// <param name="ConnectionStrings"></param>
        /// <param name="komut"></param>
        /// <param name="KomutTipi"></param>
        /// <param name="KomutArgumanlari"></param>
        /// <returns></returns>
        public object ExecuteScalar(string ConnectionStrings, string komut,
                                     CommandType KomutTipi = CommandType.Text,
                                     params KomutArgumanlari_[] KomutArgumanlari)
        {
            object Sonuc = 0;
            SqlConnection cn = new SqlConnection(clsTools.SunucuBaglantisi(ConnectionStrings));
            SqlCommand cmd = new SqlCommand(komut, cn);
            cmd.CommandType = KomutTipi;
            cmd.CommandTimeout = int.MaxValue; // (Databse) Sonsuz bekle

            if (KomutArgumanlari.ToList().Count > 0)
            {
                foreach (KomutArgumanlari_ arg in KomutArgumanlari.ToList())
                    cmd.Parameters.AddWithValue(arg.ParametreAdi, arg.Parametre);
            }

            try
            {
                if (cn.State == ConnectionState.Closed)
                    cn.Open();

                Sonuc = cmd.ExecuteScalar();
                // Same rule as the compact version: "" means no row, DBNull.Value means a NULL
                // column, and the int 0 means a caught error.
                if (Sonuc == null)
                    Sonuc = "";
            }
            catch (Exception)
            {
                Sonuc = 0;
            }
            finally
            {
                cn.Close(); 
                cmd.Dispose();   
                cn.Dispose();
                cn = null;
                cmd = null;
            }

            return Sonuc;
        }

        /// <summary>
        /// Verilen sorgunun bir dönüt argumanının decimal'e çevrilebilen bir talep baslığı ise örn:Select count(*) from
        /// </summary>
        /// <param name="ConnectionStrings"></param>
        /// <param name="komut"></param>
        /// <param name="KomutTipi"></param>
        /// <param name="KomutArgumanlari"></param>
        /// <returns></returns>
        public decimal ExecuteScalar_Decimal(string ConnectionStrings, string komut,
                                     CommandType KomutTipi = CommandType.Text,
                                     params KomutArgumanlari_[] KomutArgumanlari)
        {
            decimal Sonuc = 0;
            SqlConnection cn = new SqlConnection(clsTools.SunucuBaglantisi(ConnectionStrings));
            SqlCommand cmd = new SqlCommand(komut, cn);
            cmd.CommandType = KomutTipi;
            cmd.CommandTimeout = int.MaxValue; // (Databse) Sonsuz bekle
            
            if (KomutArgumanlari.ToList().Count > 0)
            {
                foreach (KomutArgumanlari_ arg in KomutArgumanlari.ToList())
                    cmd.Parameters.AddWithValue(arg.ParametreAdi, arg.Parametre);
            }

            try
            {
                if (cn.State == ConnectionState.Closed)
                    cn.Open();

                // No row converts to 0, the same value as a caught error.
                Sonuc = Convert.ToDecimal(cmd.ExecuteScalar());
            }
            catch (Exception)
            {
                Sonuc = 0;
            }
            finally
            {
                cn.Close(); 
                cmd.Dispose();   
                cn.Dispose();
                cn = null;
                cmd = null;
            }

            return Sonuc;
        }

        /// <summary>
        /// Belirli bir ise sahip olan veri tabanı metodlarimiz transaction-semsiye olmalidir
        /// hemde bu semsiye islemler isletimi hatali oldugu takdirde eski haline geri dönmelidi
        /// </summary>
        /// <param name="ConnectionStrings"></param>
        /// <param name="transactionArgs"></param>
        /// <returns></returns>
        public bool ExecuteNonQuery_WithTransaction(string ConnectionStrings, TransacsionArgumanlari_[] transactionArgs)
        {
            bool Sonuc = true; //basarili olarak calisti mi?

            SqlConnection cn = new SqlConnection(clsTools.SunucuBaglantisi(ConnectionStrings));
            SqlTransaction tran = null;
            try
            {
                if (cn.State == ConnectionState.Closed)
                    cn.Open();

                tran = cn.BeginTransaction();

                //baglanti metotlarini olusturalim
                foreach (TransacsionArgumanlari_ trhlpr in transactionArgs)
                {
                    // The command must be given tran, because SqlClient refuses to run a command
                    // on a connection with a pending local transaction unless that transaction is
                    // set on it.
                    SqlCommand cmd = new SqlCommand(trhlpr.Komut, cn, tran);
                    foreach (KomutArgumanlari_ krags in trhlpr.KomutArgumanDizisi)
                        cmd.Parameters.AddWithValue(krags.ParametreAdi, krags.Parametre);

                    // No CommandTimeout is set, so each command here keeps the SqlClient default
                    // of 30 seconds, unlike the single-query methods above. Row counts are
                    // ignored, so a statement that changes nothing does not fail the batch.
                    cmd.ExecuteNonQuery(); //önemli komut
                }

                // This is reached only when every command in the batch succeeded.
                tran.Commit(); //islemleri veri tabanina yaz
            }
            catch (Exception)
            {
                Sonuc = false;
                // tran is null if Open or BeginTransaction threw, and then no rollback is
                // attempted.
                if (tran != null)
                    tran.Rollback(); //ayni durumda korup birak, eski haline getir 
            }
            finally
            {
                // Closes the connection after the commit or rollback has finished.
                cn.Close(); 
            }

            return Sonuc;
        }
    }
}
