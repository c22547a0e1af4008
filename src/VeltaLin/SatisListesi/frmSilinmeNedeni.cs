/*
 * SİL trims the text box and rejects empty or whitespace-only input with a warning that keeps the
 * form open. Only a reason that passes is stored in SilinmeNedeni, together with Durum set true,
 * before the form closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ObdeTix;

namespace VeltaLin.SatisListesi
{
    /// <summary>
    /// Satışın neden silindiğini sorar. Onayda Durum true ve SilinmeNedeni girilen metindir;
    /// vazgeçilirse Durum false kalır. Boş neden kabul edilmez.
    /// </summary>
    public class frmSilinmeNedeni : Form
    {
        private MainMenu mainMenu1;
        private MenuItem mnTamam;
        private MenuItem mnIptal;
        private Label label1;
        private TextBox txtNeden;

        public bool Durum { get; private set; }
        public string SilinmeNedeni { get; private set; }

        public frmSilinmeNedeni()
        {
            InitializeComponent();
        }

        private void mnTamam_Click(object sender, EventArgs e)
        {
            // Trim removes spaces and line breaks, so a box holding only blank lines counts as
            // empty and gets the warning.
            if (string.IsNullOrEmpty(txtNeden.Text.Trim()))
            {
                new frmMessagaBox(frmMessagaBox.gelisTipi.Uyari, "Silinme Nedeni Boş Geçilemez.").ShowDialog();
                return;
            }
            // The reason is stored trimmed, so leading and trailing spaces or line breaks from the
            // multiline box are dropped.
            SilinmeNedeni = txtNeden.Text.Trim();
            Durum = true;
            Close();
        }

        private void mnIptal_Click(object sender, EventArgs e)
        {
            // On cancel, SilinmeNedeni is never assigned and stays null.
            Close();
        }

        private void InitializeComponent()
        {
            mainMenu1 = new MainMenu();
            mnTamam = new MenuItem();
            mnIptal = new MenuItem();
            label1 = new Label();
            txtNeden = new TextBox();
            SuspendLayout();

            mainMenu1.MenuItems.Add(mnTamam);
            mainMenu1.MenuItems.Add(mnIptal);

            mnTamam.Text = "SİL";
            mnTamam.Click += mnTamam_Click;

            mnIptal.Text = "İPTAL";
            mnIptal.Click += mnIptal_Click;

            label1.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            label1.Location = new Point(3, 14);
            label1.Name = "label1";
            label1.Size = new Size(234, 20);
            label1.Text = "SİLİNME NEDENİ";
            label1.TextAlign = ContentAlignment.TopCenter;

            txtNeden.Location = new Point(3, 40);
            txtNeden.Multiline = true;
            txtNeden.Name = "txtNeden";
            txtNeden.Size = new Size(234, 100);
            txtNeden.TabIndex = 0;

            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = Color.PeachPuff;
            ClientSize = new Size(240, 268);
            ControlBox = false;
            Controls.Add(txtNeden);
            Controls.Add(label1);
            Menu = mainMenu1;
            Name = "frmSilinmeNedeni";
            Text = "BRINOLOR / SATIŞ SİL";
            ResumeLayout(false);
        }
    }
}
