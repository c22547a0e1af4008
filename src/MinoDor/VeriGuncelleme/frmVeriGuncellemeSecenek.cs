/*
 * Lets the user tick which data sets to update; the confirm button copies each checkbox into its
 * matching flag and closes the form, so callers read the flags afterwards.
 */
#region

using System;
using System.Windows.Forms;

#endregion

namespace MinoDor.VeriGuncelleme
{
    public partial class frmVeriGuncellemeSecenek : Form
    {
        public frmVeriGuncellemeSecenek()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The flags stay false unless the confirm button is clicked, since nothing else sets them.
        /// </summary>
        public bool _cari { get; set; }
        public bool _urun { get; set; }
        public bool _fiyat { get; set; }
        public bool _urunGrubu { get; set; }
        public bool _kullanicilar { get; set; }
        private void btnOnayla_Click(object sender, EventArgs e)
        {
            _cari = chkCariler.Checked;
            _urun = chkUrun.Checked;
            _fiyat = chkOzelFiyat.Checked;
            _urunGrubu = chkUrunGrubu.Checked;
            _kullanicilar = chkKullanicilar.Checked;

            this.Close(); 
        }
    }
}
