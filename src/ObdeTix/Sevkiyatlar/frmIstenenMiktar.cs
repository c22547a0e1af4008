/*
 * Asks for a whole-number quantity. TAMAM and the Enter key both store the parsed text in Miktar
 * and close the form, while İPTAL closes without assigning it, so a caller reads Miktar only after
 * ShowDialog returns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ObdeTix.Classlar;

namespace ObdeTix.Sevkiyatlar
{
    /// <summary>
    /// İstenen miktarı sorar; kapandıktan sonra Miktar girilen değerdir, vazgeçilirse 0.
    /// </summary>
    public class frmIstenenMiktar : Form
    {
        private MainMenu mainMenu1;
        private MenuItem mnTamam;
        private MenuItem mnIptal;
        private Label label1;
        private TextBox txtMiktar;

        public int Miktar { get; private set; }

        public frmIstenenMiktar()
        {
            InitializeComponent();
        }

        private void mnTamam_Click(object sender, EventArgs e)
        {
            // Miktar is assigned only here. The İPTAL path never writes it, so a cancelled prompt
            // leaves the property at its default.
            Miktar = txtMiktar.Text._ToIntegerR();
            Close();
        }

        private void mnIptal_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void txtMiktar_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter calls the TAMAM handler with null arguments, which that handler never reads,
            // so the keyboard and the menu give the same result.
            if (e.KeyCode == Keys.Enter) mnTamam_Click(null, null);
        }

        private void InitializeComponent()
        {
            mainMenu1 = new MainMenu();
            mnTamam = new MenuItem();
            mnIptal = new MenuItem();
            label1 = new Label();
            txtMiktar = new TextBox();
            SuspendLayout();

            mainMenu1.MenuItems.Add(mnTamam);
            mainMenu1.MenuItems.Add(mnIptal);

            mnTamam.Text = "TAMAM";
            mnTamam.Click += mnTamam_Click;

            mnIptal.Text = "İPTAL";
            mnIptal.Click += mnIptal_Click;

            label1.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            label1.Location = new Point(3, 14);
            label1.Name = "label1";
            label1.Size = new Size(234, 20);
            label1.Text = "İSTENEN MİKTAR";
            label1.TextAlign = ContentAlignment.TopCenter;

            txtMiktar.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            txtMiktar.Location = new Point(3, 40);
            txtMiktar.Name = "txtMiktar";
            txtMiktar.Size = new Size(234, 23);
            txtMiktar.TabIndex = 0;
            txtMiktar.KeyDown += txtMiktar_KeyDown;

            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = Color.PeachPuff;
            ClientSize = new Size(240, 268);
            ControlBox = false;
            Controls.Add(txtMiktar);
            Controls.Add(label1);
            Menu = mainMenu1;
            Name = "frmIstenenMiktar";
            Text = "ROMSİS / MİKTAR";
            ResumeLayout(false);
        }
    }
}
