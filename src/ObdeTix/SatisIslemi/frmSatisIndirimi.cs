/*
 * Dialog that asks for a receipt's discount or expense amount; the caller reads Secilen and Miktar
 * after ShowDialog returns. Secilen stays -1 unless TAMAM is pressed, and a cancel leaves Miktar
 * at the value passed in.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ObdeTix.Classlar;

namespace ObdeTix.SatisIslemi
{
    /// <summary>
    /// Fişin indirim (tip 0) ya da masraf (tip 1) tutarını sorar. Kapandıktan sonra Secilen
    /// iptalde -1, onayda tip değeridir; Miktar girilen tutardır.
    /// </summary>
    public class frmSatisIndirimi : Form
    {
        private MainMenu mainMenu1;
        private MenuItem mnTamam;
        private MenuItem mnIptal;
        private Label lblBaslik;
        private TextBox txtMiktar;
        private readonly int tip;

        public int Secilen { get; private set; }
        public double Miktar { get; private set; }

        public frmSatisIndirimi(double miktar, int tip)
        {
            InitializeComponent();
            this.tip = tip;
            Secilen = -1;
            Miktar = miktar;
            lblBaslik.Text = tip == 0 ? "İNDİRİM TUTARI" : "MASRAF TUTARI";
            // Displayed in "N" format with digit grouping; _ToDoubleR parses it back under the
            // current culture.
            txtMiktar.Text = miktar.ToString("N");
        }

        private void mnTamam_Click(object sender, EventArgs e)
        {
            // Empty or unreadable text converts to 0, so TAMAM on bad input still confirms an
            // amount of zero.
            Miktar = txtMiktar.Text._ToDoubleR();
            Secilen = tip;
            Close();
        }

        private void mnIptal_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            mainMenu1 = new MainMenu();
            mnTamam = new MenuItem();
            mnIptal = new MenuItem();
            lblBaslik = new Label();
            txtMiktar = new TextBox();
            SuspendLayout();

            mainMenu1.MenuItems.Add(mnTamam);
            mainMenu1.MenuItems.Add(mnIptal);

            mnTamam.Text = "TAMAM";
            mnTamam.Click += mnTamam_Click;

            mnIptal.Text = "İPTAL";
            mnIptal.Click += mnIptal_Click;

            lblBaslik.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            lblBaslik.Location = new Point(3, 14);
            lblBaslik.Name = "lblBaslik";
            lblBaslik.Size = new Size(234, 20);
            lblBaslik.TextAlign = ContentAlignment.TopCenter;

            txtMiktar.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            txtMiktar.Location = new Point(3, 40);
            txtMiktar.Name = "txtMiktar";
            txtMiktar.Size = new Size(234, 23);
            txtMiktar.TabIndex = 0;

            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = Color.PeachPuff;
            ClientSize = new Size(240, 268);
            ControlBox = false;
            Controls.Add(txtMiktar);
            Controls.Add(lblBaslik);
            Menu = mainMenu1;
            Name = "frmSatisIndirimi";
            Text = "BRINOLOR / İNDİRİM - MASRAF";
            ResumeLayout(false);
        }
    }
}
