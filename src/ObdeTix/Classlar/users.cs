/*
 * Copies salesman records from a remote database into the local PERSON table, then checks a Plaka
 * and Sifre pair against that local table. girisSystem reads LG_SLSMAN rows for the firm number,
 * adds warehouse settings from L_CAPIWHOUSE, empties PERSON and inserts every collected row.
 * sistemLogin reads only PERSON, so it finds nobody until girisSystem has filled it. A matched row
 * is stored in clsUser's static properties, which act as process-wide current-user state.
 */
using System;
using System.Collections.Generic;

namespace ObdeTix.Classlar
{
    public class clsUser
    {
        /// <summary>
        /// Static fields hold one current user for the whole process, so each successful login
        /// overwrites the previous one.
        /// </summary>
        static int logicalref;
        static string plaka;
        static string aciklama;
        static int ambarno;
        static int divisNr;
        static int factNr;
        static int costgrp;

        public static int Logicalref
        {
            get { return logicalref; }
            set { logicalref = value; }
        }

        public static string Plaka
        {
            get { return plaka; }
            set { plaka = value; }
        }

        public static string Aciklama
        {
            get { return aciklama; }
            set { aciklama = value; }
        }

        public static int AmbarNo
        {
            get { return ambarno; }
            set { ambarno = value; }
        }

        public static int DivisNr
        {
            get { return divisNr; }
            set { divisNr = value; }
        }

        public static int FactNr
        {
            get { return factNr; }
            set { factNr = value; }
        }

        public static int CostGrp
        {
            get { return costgrp; }
            set { costgrp = value; }
        }

    }
    /// <summary>
    /// One instance per remote salesman row; unlike clsUser it also carries Sifre, which is needed
    /// only to fill PERSON.
    /// </summary>
    class clsLogoUser
    {
        int logicalref;
        string plaka;
        string sifre;
        string aciklama;
        int ambarno;
        int divisNr;
        int factNr;
        int costgrp;

        public int Logicalref
        {
            get { return logicalref; }
            set { logicalref = value; }
        }

        public string Plaka
        {
            get { return plaka; }
            set { plaka = value; }
        }

        public string Sifre
        {
            get { return sifre; }
            set { sifre = value; }
        }

        public string Aciklama
        {
            get { return aciklama; }
            set { aciklama = value; }
        }

        public int AmbarNo
        {
            get { return ambarno; }
            set { ambarno = value; }
        }

        public int DivisNr
        {
            get { return divisNr; }
            set { divisNr = value; }
        }

        public int FactNr
        {
            get { return factNr; }
            set { factNr = value; }
        }

        public int CostGrp
        {
            get { return costgrp; }
            set { costgrp = value; }
        }
    }
    public class clsLogin
    {
        public static void girisSystem()
        { 
            // Every row is collected here before PERSON is touched, so all remote reads finish
            // before the local delete runs.
            List<clsLogoUser> ls = new List<clsLogoUser>();//kullanıcılar
            // Column order sets the mapping: LOGICALREF into Logicalref, DEFINITION_ into
            // Aciklama, CODE into Plaka and SPECODE into Sifre.
            foreach (System.Data.DataRow dr in MyDBJop.Ornekle.ExecuteReader(clsTools.YouConnect, "SELECT LOGICALREF, DEFINITION_, CODE, SPECODE FROM LG_SLSMAN WHERE FIRMNR = " + clsExtension._ToIntegerR(clsTools.FrmNo), System.Data.CommandType.Text, new KomutArgumanlari_[0]).Rows)
            {
                ls.Add(new clsLogoUser
                {
                    Logicalref = Convert.ToInt32(dr[0]),
                    Aciklama = dr[1].ToString(),
                    Plaka = dr[2].ToString(),
                    Sifre = dr[3].ToString()                    
                });
                // The warehouse row is matched by NAME against the salesman's DEFINITION_. With no
                // match the four warehouse fields stay 0; with several, each row overwrites the
                // last, so the final one wins.
                foreach (System.Data.DataRow dr2 in MyDBJop.Ornekle.ExecuteReader(clsTools.YouConnect, "SELECT NR, DIVISNR, FACTNR, COSTGRP FROM L_CAPIWHOUSE WHERE FIRMNR = @FRM AND NAME = @NAME", System.Data.CommandType.Text, new KomutArgumanlari_ { ParametreAdi = "@FRM", Parametre = Convert.ToInt32(clsTools.FrmNo) }, new KomutArgumanlari_ { ParametreAdi = "@NAME", Parametre = dr[1].ToString() }).Rows)
                {
                    // ls[ls.Count - 1] is the object added just above for the current salesman.
                    ls[ls.Count - 1].AmbarNo = Convert.ToInt32(dr2[0]);
                    ls[ls.Count - 1].DivisNr = Convert.ToInt32(dr2[1]);
                    ls[ls.Count - 1].FactNr = Convert.ToInt32(dr2[2]);
                    ls[ls.Count - 1].CostGrp = Convert.ToInt32(dr2[3]);
                }
            }

            // Emptying PERSON first makes it mirror only this run's salesmen, so repeated runs
            // don't pile up duplicate rows.
            MyDBJop.Ornekle.CeExecuteNonQuery(clsTools.MyConnect, "DELETE FROM PERSON", System.Data.CommandType.Text, new KomutArgumanlari_[0]);
            foreach (clsLogoUser item in ls)
            {
                // One parameterised insert per collected salesman, copying all eight values
                // including the warehouse fields.
                MyDBJop.Ornekle.CeExecuteNonQuery(clsTools.MyConnect,
                    "INSERT INTO PERSON (LOGICALREF, PLAKA, SIFRE, ACIKLAMA, AMBARNO, DIVISNR, FACTNR, COSTGRP) VALUES (@LOGICALREF, @PLAKA, @SIFRE, @ACIKLAMA, @AMBARNO, @DIVISNR, @FACTNR, @COSTGRP)",
                    System.Data.CommandType.Text, new KomutArgumanlari_ { Parametre = item.Logicalref, ParametreAdi = "@LOGICALREF" }, new KomutArgumanlari_ { Parametre = item.Plaka, ParametreAdi = "@PLAKA" },
                    new KomutArgumanlari_ { Parametre = item.Sifre, ParametreAdi = "@SIFRE" }, new KomutArgumanlari_ { Parametre = item.Aciklama, ParametreAdi = "@ACIKLAMA" }, new KomutArgumanlari_ { Parametre = item.AmbarNo, ParametreAdi = "@AMBARNO" }, new KomutArgumanlari_ { Parametre = item.DivisNr, ParametreAdi = "@DIVISNR" },
                    new KomutArgumanlari_ { Parametre = item.FactNr, ParametreAdi = "@FACTNR" }, new KomutArgumanlari_ { Parametre = item.CostGrp, ParametreAdi = "@COSTGRP" });
            }
        }
        public static bool sistemLogin(string plaka, string sifre)
        {
            // Reset to 0 so a failed match returns false even after an earlier successful login;
            // the other clsUser fields keep their old values.
            clsUser.Logicalref = 0;
            foreach (System.Data.DataRow dr in MyDBJop.Ornekle.CeExecuteReader(clsTools.MyConnect,
                "SELECT LOGICALREF, PLAKA, ACIKLAMA, AMBARNO, DIVISNR, FACTNR, COSTGRP FROM PERSON WHERE PLAKA = @PLAKA AND SIFRE = @SIFRE", System.Data.CommandType.Text,
                new KomutArgumanlari_[] { new KomutArgumanlari_ { Parametre = plaka, ParametreAdi = "@PLAKA" }, new KomutArgumanlari_ { Parametre = sifre, ParametreAdi = "@SIFRE" } }).Rows)
            {
                // If several PERSON rows match, each overwrites clsUser, and the last row read
                // stays.
                clsUser.Logicalref = clsExtension._ToIntegerR(dr[0]);
                clsUser.Plaka = clsExtension._ToString(dr[1]);
                clsUser.Aciklama = clsExtension._ToString(dr[2]);
                clsUser.AmbarNo = clsExtension._ToIntegerR(dr[3]);
                clsUser.DivisNr = clsExtension._ToIntegerR(dr[4]);
                clsUser.FactNr = clsExtension._ToIntegerR(dr[5]);
                clsUser.CostGrp = clsExtension._ToIntegerR(dr[6]);
            }

            // Success rests only on Logicalref: a matched row with LOGICALREF 0 still returns
            // false, while LOGICALREF 12 returns true.
            return clsUser.Logicalref > 0;
        }
    }
}
