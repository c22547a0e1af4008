namespace ObdeTix.Ortak_Formlar
{
    partial class frmCariBakiye
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.mnYardim = new System.Windows.Forms.MenuItem();
            this.mnKapat = new System.Windows.Forms.MenuItem();
            this.lblCari = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblBakiye = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.mnYardim);
            this.mainMenu1.MenuItems.Add(this.mnKapat);
            // 
            // mnYardim
            // 
            this.mnYardim.Text = "YARDIM";
            this.mnYardim.Click += new System.EventHandler(this.mnYardim_Click);
            // 
            // mnKapat
            // 
            this.mnKapat.Text = "KAPAT";
            this.mnKapat.Click += new System.EventHandler(this.mnKapat_Click);
            // 
            // lblCari
            // 
            this.lblCari.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.lblCari.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblCari.Location = new System.Drawing.Point(3, 14);
            this.lblCari.Name = "lblCari";
            this.lblCari.Size = new System.Drawing.Size(234, 33);
            this.lblCari.Text = "label1";
            this.lblCari.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.label1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(3, 47);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(234, 18);
            this.label1.Text = "BAKİYE";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblBakiye
            // 
            this.lblBakiye.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.lblBakiye.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblBakiye.Location = new System.Drawing.Point(3, 65);
            this.lblBakiye.Name = "lblBakiye";
            this.lblBakiye.Size = new System.Drawing.Size(234, 18);
            this.lblBakiye.Text = "BAKİYE";
            this.lblBakiye.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // frmCariBakiye
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.PeachPuff;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.ControlBox = false;
            this.Controls.Add(this.lblBakiye);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblCari);
            this.Menu = this.mainMenu1;
            this.Name = "frmCariBakiye";
            this.Text = "BRINOLOR / CARİ BAKİYE";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem mnYardim;
        private System.Windows.Forms.MenuItem mnKapat;
        private System.Windows.Forms.Label lblCari;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblBakiye;
    }
}
