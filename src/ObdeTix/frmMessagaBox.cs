using System;
using System.Windows.Forms;
using System.Media;

namespace ObdeTix
{
    public partial class frmMessagaBox : Form
    {
        /// <summary>
        /// Shows a message as a dialog box, with an icon and a system sound chosen by gelisTipi.
        /// The buttons' DialogResult values come from the designer, so ShowDialog returns Yes, OK
        /// or No depending on the button pressed.
        /// </summary>
        public frmMessagaBox(gelisTipi gelisi,string mesaj)
        {
            InitializeComponent();
            gelen = gelisi;
            // A multiline TextBox breaks lines only on CRLF, so each "\n" is widened. Text that
            // already has "\r\n" ends up with "\r\r\n". A null mesaj throws here.
            gelenMsj = mesaj.Replace("\n", "\r\n");
        }

        private void frmMessagaBox_Load(object sender, EventArgs e)
        {
            // Error, warning and information boxes keep only TAMAM. The yes/no type hides TAMAM.
            // Soru_YES_CN_NO keeps all three buttons and relabels TAMAM, which still returns OK.
            if (gelen == gelisTipi.Hata)
            {
                pictureBox1.Image = VeltaLin.Properties.Resources.icn64_Error;
                System.Media.SystemSounds.Hand.Play();
                txtMsj.Text = gelenMsj;
                btnHayir.Visible = btnEvet.Visible = false;
            }
            else if (gelen == gelisTipi.Uyari)
            {
                pictureBox1.Image = VeltaLin.Properties.Resources.icn64_Warning;
                System.Media.SystemSounds.Exclamation.Play();
                txtMsj.Text = gelenMsj;
                btnHayir.Visible = btnEvet.Visible = false;
            }
            else if (gelen == gelisTipi.Soru_YES_NO)
            {
                pictureBox1.Image = VeltaLin.Properties.Resources.icn64_Question;
                System.Media.SystemSounds.Question.Play();
                txtMsj.Text = gelenMsj;
                btnTamam.Visible = false;
            }
            else if (gelen == gelisTipi.Soru_YES_CN_NO)
            {
                pictureBox1.Image = VeltaLin.Properties.Resources.icn64_Question;
                System.Media.SystemSounds.Question.Play();
                txtMsj.Text = gelenMsj;
                btnTamam.Text = "KONTROL";
            }
            else if (gelen == gelisTipi.Bilgilendirme)
            {
                pictureBox1.Image =VeltaLin.Properties.Resources.icn64_Info;
                System.Media.SystemSounds.Asterisk.Play();
                txtMsj.Text = gelenMsj;
                btnHayir.Visible = btnEvet.Visible = false;
            }
        }
    }
}
