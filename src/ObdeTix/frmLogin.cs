using System;
using System.Data;
using System.Windows.Forms;

using ObdeTix.Classlar;

namespace ObdeTix
{
    public partial class frmLogin : Form
    {
        public frmLogin()
        {
            InitializeComponent();

            System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();

            string strAssemblyCopyright = ((System.Reflection.AssemblyCopyrightAttribute)
                Attribute.GetCustomAttribute(assembly, typeof(System.Reflection.AssemblyCopyrightAttribute))).Copyright;

            label5.Text += assembly.GetName().Version + "\n" + strAssemblyCopyright;
        }

        private void frmLogin_Load(object sender, EventArgs e)
        {
            try
            {
                // Each PARAM row overwrites the same settings, so with several rows the last one
                // wins and with none they keep their previous values; column 0 (CNN) is selected,
                // but the connection is set to the outer one regardless.
                foreach (DataRow dr in MyDBJop.Ornekle.CeExecuteReader(clsTools.MyConnect, "SELECT CNN, FRM, DNM, CODE, YAZDIRMA FROM PARAM", CommandType.Text).Rows)
                {
                    clsTools.YouConnect = clsTools.DisBaglanti;
                    clsTools.FrmNo = dr[1].ToString();
                    clsTools.DnmNo = dr[2].ToString();
                    clsTools.KayitKodu = dr[3].ToString();
                    clsTools.YeniYazdirma = dr[4]._ToBooleanR();
                }

                // Inside the try, so a failed PARAM read also skips filling the plates, and any
                // exception leaves the form with an empty list.
                plakaDoldur();
            }
            catch (Exception) { }

            // After a PARAM row has been read the two values are equal and the B button is hidden;
            // it shows only when YouConnect still holds another value.
            btnBaglanti.Visible = clsTools.DisBaglanti != clsTools.YouConnect;
        }

        private void plakaDoldur()
        {
            // Binds the result table directly; the combo shows its PLAKA column, and only plates
            // beginning with "34" are listed.
            cmbPlaka.DataSource = MyDBJop.Ornekle.CeExecuteReader(clsTools.MyConnect, "SELECT PLAKA FROM PERSON WHERE PLAKA LIKE '34%'", CommandType.Text);
        }

        private void mnGiris_Click(object sender, EventArgs e)
        {
            // FrmNo stays empty when no PARAM row was loaded and btnBaglanti has not been used.
            if (string.IsNullOrEmpty(clsTools.FrmNo))
            {
                MessageBox.Show("Logo Server Bilgisi Girilmemiş.\nLogo Server Bilgisini Gİriniz.", "Yönetici Bilgisi", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                return;
            }

            // Trim is used only for the emptiness test; sistemLogin receives the untrimmed text.
            if (string.IsNullOrEmpty(cmbPlaka.Text.Trim()) ||
                string.IsNullOrEmpty(txtSifresi.Text.Trim()))
            {
                if (string.IsNullOrEmpty(cmbPlaka.Text.Trim()))
                    MessageBox.Show("Araç Plakası Boş Geçilemez", "Kullanıcı Bilgisi", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                else
                    MessageBox.Show("Şifre Boş Geçilemez", "Kullanıcı Bilgisi", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);

                return;
            }

            // Both menus are disabled until the main menu closes, so the handler cannot be entered
            // again meanwhile.
            mnGiris.Enabled = mnKapat.Enabled = false;

            bool blnResult;

            try
            {
                // An exception counts as a failed login, so after its own message the
                // credentials-error box is shown as well.
                blnResult = clsLogin.sistemLogin(cmbPlaka.Text, txtSifresi.Text);
            }
            catch (Exception ex)
            {
                blnResult = false;
                MessageBox.Show("Giriş Hatası: " + ex.Message);
            }

            if (blnResult)
            {
                inputPanel1.Enabled = false;

                var f = new frmAnaMenu();
                // ShowDialog blocks until the main menu closes; only then do the reset steps below
                // run.
                f.ShowDialog();
            }
            else
                MessageBox.Show("Kullanıcı Bilgileri Hatalı", "Kullanıcı Bilgisi", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);

            // The password is cleared after every attempt, whether it succeeded or failed.
            txtSifresi.Text = string.Empty;
            mnGiris.Enabled = mnKapat.Enabled = true;
            Show();
        }

        private void mnKapat_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void txtAracPlakasi_GotFocus(object sender, EventArgs e)
        {
            // The soft keyboard opens only when the "K" check box is ticked.
            inputPanel1.Enabled = checkBox1.Checked;
        }

        private void txtSifresi_GotFocus(object sender, EventArgs e)
        {
            inputPanel1.Enabled = checkBox1.Checked;
        }

        private void frmLogin_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // KeyPreview is set on the form, so Enter in any control reaches here; the null
                // arguments are never read by mnGiris_Click.
                mnGiris_Click(null, null);
            }
        }

        private void txtSifresi_LostFocus(object sender, EventArgs e)
        {
            inputPanel1.Enabled = false;
        }

        /// <summary>
        /// Shared by both radio buttons and raised for the one being unchecked as well; every case
        /// except rdIc becoming checked re-reads PARAM and restores the outer connection settings.
        /// </summary>
        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Name == "rdIc" && ((RadioButton)sender).Checked)
            {
                clsTools.YouConnect = clsTools.IcBaglanti;
                return;
            }

            foreach (DataRow dr in MyDBJop.Ornekle.CeExecuteReader(clsTools.MyConnect, "SELECT CNN, FRM, DNM, CODE, YAZDIRMA FROM PARAM", CommandType.Text).Rows)
            {
                clsTools.YouConnect = clsTools.DisBaglanti;
                clsTools.FrmNo = dr[1].ToString();
                clsTools.DnmNo = dr[2].ToString();
                clsTools.KayitKodu = dr[3].ToString();
                clsTools.YeniYazdirma = dr[4]._ToBooleanR();
            }
        }

        private void btnSql_Click(object sender, EventArgs e)
        {
            // The update runs only when AslaIzinVerme returns true; otherwise the no-internet
            // message is shown.
            if (clsTerminal.AslaIzinVerme())
            {
                if (MessageBox.Show("SQL Güncellenecektir. Onaylıyor musunuz?", "KULLANICI BİLGİSİ", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    // A failed download returns quietly; on success the cab is started with "run"
                    // and the application exits so it can be installed.
                    if (clsTerminal.DownloadFile("https://downloads.example/Files/Tools/Terminal/sqlcf.CAB", clsTools.Path + "\\sqlcf.cab"))
                    {
                        System.Diagnostics.Process.Start(clsTools.Path + "\\sqlcf.cab", "run");
                        Application.Exit();
                    }
                }

                return;
            }

            MessageBox.Show("İnternet bulunamadı.", "BAĞLANTI HATASI", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        private void btnUser_Click(object sender, EventArgs e)
        {
            try
            {
                clsLogin.girisSystem();
            }
            catch (Exception ex)
            {
                // The server could not be read, so the users stored on the terminal are kept.
                MessageBox.Show("Kullanıcılar Kaydedilemedi: " + ex.Message);
                return;
            }
            MessageBox.Show("Kullanıcılar Kaydedildi.");
        }

        private void btnBaglanti_Click(object sender, EventArgs e)
        {
            // The database is created first so that the PARAM table exists before it is written
            // below.
            SistemVeriTabani.clsVeriTabani.Ornekle.DataBaseOlustur();

            clsTools.YouConnect = clsTools.DisBaglanti;
            clsTools.FrmNo = "100";
            clsTools.DnmNo = "01";
            clsTools.KayitKodu = "<registration-code>";

            clsTools.YeniYazdirma = (new frmMessagaBox(frmMessagaBox.gelisTipi.Soru_YES_NO, "Yeni yazdırma yöntemi kullanılsın mı?").ShowDialog() == DialogResult.Yes);

            // Deleting before inserting keeps PARAM at one row, which is what Load and the radio
            // handler expect to read.
            MyDBJop.Ornekle.CeExecuteNonQuery(clsTools.MyConnect, "DELETE FROM PARAM", CommandType.Text);
            MyDBJop.Ornekle.CeExecuteNonQuery(clsTools.MyConnect, "INSERT INTO PARAM (CNN, FRM, DNM, CODE, YAZDIRMA) VALUES (@CNN, @FRM, @DNM, @CODE, @YAZDIRMA)", CommandType.Text,
                new KomutArgumanlari_()
                {
                    Parametre = clsTools.YouConnect,
                    ParametreAdi = "@CNN",
                },
                new KomutArgumanlari_()
                {
                    Parametre = clsTools.FrmNo,
                    ParametreAdi = "@FRM",
                },
                new KomutArgumanlari_()
                {
                    Parametre = clsTools.DnmNo,
                    ParametreAdi = "@DNM",
                },
                new KomutArgumanlari_()
                {
                    Parametre = clsTools.KayitKodu,
                    ParametreAdi = "@CODE",
                },
                new KomutArgumanlari_()
                {
                    Parametre = clsTools.YeniYazdirma,
                    ParametreAdi = "@YAZDIRMA",
                });

            new frmMessagaBox(frmMessagaBox.gelisTipi.Bilgilendirme, "Bağlantı Bilgisi Güncellenmiştir.").ShowDialog();

            // The connection data now matches the outer connection, so the button is no longer
            // needed.
            btnBaglanti.Visible = false;
        }
    }
}
