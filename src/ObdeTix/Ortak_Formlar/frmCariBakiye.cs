/*
 * Shows one account's title and its balance, read once in the constructor through
 * clsCariBakiye.Ornekle.BakiyeGetir and formatted with the "N" number format; the menu opens help
 * page 3 or closes the form.
 */
using System;
using System.Windows.Forms;

using ObdeTix.Classlar;

namespace ObdeTix.Ortak_Formlar
{
    public partial class frmCariBakiye : Form
    {
        public frmCariBakiye(int CariID, string CariUnvan)
        {
            InitializeComponent();

            lblCari.Text = CariUnvan;
            lblBakiye.Text = clsCariBakiye.Ornekle.BakiyeGetir(CariID).ToString("N");
        }

        private void mnYardim_Click(object sender, EventArgs e)
        {
            var f = new frmYardim(3);
            f.ShowDialog();
        }

        private void mnKapat_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
