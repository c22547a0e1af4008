/*
 * Static helpers shared across the program: turning a typed list into a DataTable, binding a table
 * to a Windows Forms DataGrid, building connection strings and finding the current
 * Monday-to-Sunday week. Connection strings come from a local .sdf file under the assembly's
 * folder, from App.config settings held in static properties, and from SunucuBaglantisi, which
 * points a given string at the configured server. The other properties are process-wide values any
 * code can read or set.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using System.IO;
using System.ComponentModel;
using System.Data;

namespace ObdeTix.Classlar
{
    public static class clsTools
    {
        /// <summary>
        /// Columns follow the properties of T, not of each item's runtime type. An empty list gives
        /// a table with columns but no rows.
        /// </summary>
        public static DataTable ToDataTable<T>(this IList<T> data)
        {
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(typeof(T));
            DataTable table = new DataTable();
            foreach (PropertyDescriptor prop in properties)
            {
                // DataColumn does not accept Nullable types, so an int? property becomes an int
                // column.
                table.Columns.Add(prop.Name, Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType);
            }
            foreach (T item in data)
            {
                DataRow row = table.NewRow();
                foreach (PropertyDescriptor prop in properties)
                    row[prop.Name] = prop.GetValue(item) ?? DBNull.Value;
                table.Rows.Add(row);
            }
            return table;
        }

        /// <summary>
        /// Tabloyu listeye bağlar; sütunlar sırasıyla başlık, genişlik ve biçim alır, -1 genişlik
        /// sütunu gizler.
        /// </summary>
        public static void GridBagla(System.Windows.Forms.DataGrid grid, DataTable data, string[] basliklar, int[] genislikler, string[] bicimler)
        {
            grid.DataSource = data;
            grid.TableStyles.Clear();
            var stil = new System.Windows.Forms.DataGridTableStyle { MappingName = data.TableName };
            // Titles, widths and formats are read by column position. Each array needs at least as
            // many entries as the table has columns, or an IndexOutOfRangeException is thrown.
            for (int i = 0; i < data.Columns.Count; i++)
                stil.GridColumnStyles.Add(new System.Windows.Forms.DataGridTextBoxColumn { MappingName = data.Columns[i].ColumnName, HeaderText = basliklar[i], Width = genislikler[i], Format = bicimler[i] });
            grid.TableStyles.Add(stil);
        }

        public static string Path
        {
            get
            {
                // CodeBase is a file URI, so it is turned into a local path first. The result is
                // the assembly's folder, not the working directory.
                return System.IO.Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath);
            }
        }
        public static string MyConnect
        {
            // For example, an assembly folder C:\App gives Data Source=C:\App\data\RBS.sdf.
            get { return string.Format("Data Source={0}{1}{2}{3}; Persist Security Info = False;", Path, @"\data\", "RBS", ".sdf"); }
        }

        public static string YouConnect { get; set; }

        /// <summary>
        /// App.config'deki "DisBaglanti" ve "IcBaglanti" ayarları: merkez sunucunun dış ve iç ağdan
        /// bağlantı cümleleri. Kullanıcı ve şifre kodda değil, bu ayarlardadır.
        /// </summary>
        public static string DisBaglanti { get; set; } = System.Configuration.ConfigurationManager.AppSettings["DisBaglanti"];

        public static string IcBaglanti { get; set; } = System.Configuration.ConfigurationManager.AppSettings["IcBaglanti"];

        /// <summary>
        /// App.config'deki "SqlSunucu" ayarı: doluysa her SQL Server bağlantısı bu adrese gider,
        /// yoksa koddaki bağlantı cümleleri olduğu gibi kullanılır.
        /// </summary>
        public static string SqlSunucu { get; set; } = System.Configuration.ConfigurationManager.AppSettings["SqlSunucu"];

        public static string SunucuBaglantisi(string baglanti)
        {
            if (string.IsNullOrEmpty(SqlSunucu))
                return baglanti;
            // Only Data Source is replaced, and all other keys stay as given. An invalid input
            // string makes the builder throw.
            return new System.Data.SqlClient.SqlConnectionStringBuilder(baglanti) { DataSource = SqlSunucu }.ConnectionString;
        }

        public static string FrmNo { get; set; }
        public static string DnmNo { get; set; }
        public static string DbLisans
        {
            get { return "DB_LICENSE_PLACEHOLDER"; }
        }
        public static string DbConfig
        {
            get { return "DB_CONFIG_PLACEHOLDER"; }
        }
        public static string DbUser
        {
            get { return "Usr5145"; }
        }

        public static string KayitKodu { get; set; }
        public static bool YeniYazdirma { get; set; }

        public static DateTime FirstWeekDay
        {
            get
            {
                DateTime result;
                // DayOfWeek gives Sunday as 0, so Sunday steps back six days and any other day
                // steps back x-1 days to Monday. For example, Wednesday (3) moves by 1-3 = -2
                // days.
                int x = (int)DateTime.Now.DayOfWeek;
                if (x == 0)
                    result = DateTime.Now.AddDays(-6)._ToDateTimeOnly();
                else
                    result = DateTime.Now.AddDays(1 - x)._ToDateTimeOnly();
                return result;
            }
        }
        public static DateTime LastWeekDay
        {
            get
            {
                // Sunday of the same week.
                return FirstWeekDay.AddDays(6)._ToDateTimeOnly();
            }
        }


    }
}
