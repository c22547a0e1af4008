using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ObdeTix.Classlar;
using ObdeTix.SistemVeriTabani;
using SqlServerStandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VeltaLin.Tests
{
    /// <summary>
    /// Runs a test body on its own UI thread, as the program runs its screens, and answers the
    /// dialogs the body opens, in order: each answer gets the newest open modal form.
    /// </summary>
    static class Ekran
    {
        public static readonly List<string> Mesajlar = new List<string>();

        public static readonly Action<Form> Evet = f => f.DialogResult = DialogResult.Yes;
        public static readonly Action<Form> Hayir = f => f.DialogResult = DialogResult.No;
        public static readonly Action<Form> Tamam = f => f.DialogResult = DialogResult.OK;

        public static void Calistir(Action govde, params Action<Form>[] cevaplar)
        {
            Exception hata = null;
            var kuyruk = new Queue<Action<Form>>(cevaplar);
            Mesajlar.Clear();
            var thread = new Thread(() =>
            {
                Form son = null;
                // Forms whose answer is still running: a dialog it opened has closed, not the form.
                var suruyor = new HashSet<Form>();
                var timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    var form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                    if (form == null || form == son || suruyor.Contains(form))
                        return;
                    son = form;
                    Mesajlar.Add(Metin(form));
                    var cevap = kuyruk.Count > 0 ? kuyruk.Dequeue() : f => f.Close();
                    // Run outside the tick, so that a dialog the answer opens is answered too.
                    form.BeginInvoke((Action)(() =>
                    {
                        suruyor.Add(form);
                        try { cevap(form); }
                        catch (Exception ex) { hata = hata ?? ex; form.Close(); }
                        finally { suruyor.Remove(form); }
                    }));
                };
                timer.Start();
                try { govde(); }
                catch (Exception ex) { hata = hata ?? ex; }
                timer.Stop();
                foreach (var form in Application.OpenForms.Cast<Form>().ToList())
                    form.Dispose();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            if (!thread.Join(TimeSpan.FromMinutes(3)))
                throw new TimeoutException("Ekran yanıt vermedi: " + string.Join(" / ", Mesajlar));
            if (hata != null)
                throw new Exception("Ekran hatası (" + string.Join(" / ", Mesajlar) + ")", hata);
        }

        /// <summary>The message of a frmMessagaBox or MessageBox, else the form's title.</summary>
        public static string Metin(Form form)
        {
            var txt = form.Controls.Find("txtMsj", true).FirstOrDefault();
            if (txt != null) return txt.Text;
            var field = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return field != null ? (string)field.GetValue(form) : form.Text;
        }

        public static T Alan<T>(object form, string ad)
        {
            return (T)form.GetType().GetField(ad, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
        }

        /// <summary>Presses a menu item or clicks a control, as the salesman does.</summary>
        public static void Bas(object form, string ad)
        {
            var hedef = Alan<object>(form, ad);
            if (hedef is MenuItem)
                ((MenuItem)hedef).PerformClick();
            else
                typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(hedef, new object[] { EventArgs.Empty });
        }

        public static void Cift(object form, string ad)
        {
            typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Alan<object>(form, ad), new object[] { EventArgs.Empty });
        }

        public static void Yaz(object form, string ad, string metin)
        {
            Alan<Control>(form, ad).Text = metin;
        }

        /// <summary>Types text into a box and presses Enter in it.</summary>
        public static void Enter(object form, string ad, string metin)
        {
            var kutu = Alan<Control>(form, ad);
            kutu.Text = metin;
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(kutu, new object[] { new KeyEventArgs(Keys.Enter) });
        }

        /// <summary>
        /// Types text into a box key by key, then Enter, as the keyboard does: each key goes down,
        /// its character lands and it comes up, and with KeyPreview the form sees a key first.
        /// </summary>
        public static void Tusla(object form, string ad, string metin)
        {
            var kutu = Alan<Control>(form, ad);
            kutu.Focus();
            foreach (var c in metin)
            {
                Tus(kutu, 0x100, c);
                Tus(kutu, 0x102, c);
                Tus(kutu, 0x101, c);
            }
            Tus(kutu, 0x100, (char)Keys.Enter);
        }

        static void Tus(Control kutu, int mesaj, char tus)
        {
            var m = Message.Create(kutu.Handle, mesaj, (IntPtr)tus, IntPtr.Zero);
            typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(kutu, new object[] { m });
        }

        public static T Goster<T>(T form) where T : Form
        {
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static DataGrid Grid(object form)
        {
            return Alan<DataGrid>(form, "dataGrid1");
        }

        public static void Sec(object form, int satir)
        {
            var grid = Grid(form);
            grid.CurrentCell = new DataGridCell(satir, grid.CurrentCell.ColumnNumber);
        }
    }

    /// <summary>
    /// The terminal's local database built by the program's own setup, with a logged-in salesman,
    /// and the central server stand-in when a test needs it.
    /// </summary>
    class Ortam : IDisposable
    {
        public const string Plaka = "34ABC12";
        Server sunucu;

        public Ortam()
        {
            clsVeriTabani.Ornekle.DataBaseOlustur();
            clsTools.FrmNo = "100";
            clsTools.DnmNo = "01";
            clsTools.KayitKodu = "KOD";
            clsUser.Logicalref = 1;
            clsUser.Plaka = Plaka;
            clsUser.Aciklama = "BOLGE1";
            clsUser.AmbarNo = 1;
            clsTools.YouConnect = clsTools.DisBaglanti;
            // Until a test starts the server stand-in, SQL Server connections go to a closed local port.
            clsTools.SqlSunucu = "127.0.0.1,1";
        }

        /// <summary>Starts the server stand-in on a free port and points the program at it.</summary>
        public Ortam Sunucu()
        {
            string dosya = Path.Combine(Path.GetTempPath(), "merkez-" + Guid.NewGuid().ToString("N") + ".db");
            sunucu = new Server(0, dosya);
            sunucu.Start();
            clsTools.SqlSunucu = "127.0.0.1," + sunucu.Port;
            return this;
        }

        static KomutArgumanlari_[] Argumanlar(object[] degerler)
        {
            return degerler.Select((d, i) => new KomutArgumanlari_ { ParametreAdi = "@p" + i, Parametre = d }).ToArray();
        }

        public void Yerel(string sql, params object[] degerler)
        {
            Assert.True(MyDBJop.Ornekle.CeExecuteNonQuery(clsTools.MyConnect, sql, CommandType.Text, Argumanlar(degerler)), sql);
        }

        public object YerelDeger(string sql, params object[] degerler)
        {
            return MyDBJop.Ornekle.CeExecuteScalar(clsTools.MyConnect, sql, CommandType.Text, Argumanlar(degerler));
        }

        public void Merkez(string sql, params object[] degerler)
        {
            Assert.True(MyDBJop.Ornekle.ExecuteNonQuery(clsTools.YouConnect, sql, CommandType.Text, Argumanlar(degerler)), sql);
        }

        public object MerkezDeger(string sql, params object[] degerler)
        {
            return MyDBJop.Ornekle.ExecuteScalar(clsTools.YouConnect, sql, CommandType.Text, Argumanlar(degerler));
        }

        /// <summary>The first row of a query on the central server.</summary>
        public object[] Merkez1(string sql)
        {
            var satirlar = MyDBJop.Ornekle.ExecuteReader(clsTools.YouConnect, sql).Rows;
            Assert.True(satirlar.Count > 0, sql);
            return satirlar[0].ItemArray;
        }

        /// <summary>A product and a customer in the local tables, as the data update leaves them.</summary>
        public void UrunVeCari()
        {
            Yerel("INSERT INTO URUN (URUNREF, GURUP, KODU, CINSI, BARKOD, KALAN, FIYAT, KDV) VALUES (10, 'GRP', 'u10', 'cay', '8690001', 8, 12.5, 0)");
            Yerel("INSERT INTO URUN (URUNREF, GURUP, KODU, CINSI, BARKOD, KALAN, FIYAT, KDV) VALUES (11, 'GRP', 'u11', 'seker', '8690002', 20, 5, 10)");
            Yerel("INSERT INTO CARI (CARI_ID, KODU, UNVAN, BAKIYE, KARA) VALUES (100, 'c100', 'bakkal', 50, '')");
            Yerel("INSERT INTO CARI (CARI_ID, KODU, UNVAN, BAKIYE, KARA) VALUES (101, 'c101', 'market', 0, 'K')");
        }

        public void Dispose()
        {
            if (sunucu != null) sunucu.Stop();
            // Until a test starts the server stand-in, SQL Server connections go to a closed local port.
            clsTools.SqlSunucu = "127.0.0.1,1";
        }
    }
}
