namespace ObdeTix.Ortak_Formlar
{
    partial class frmCariler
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
            this.components = new System.ComponentModel.Container();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.mnYardim = new System.Windows.Forms.MenuItem();
            this.mnKapat = new System.Windows.Forms.MenuItem();
            this.dataGrid1 = new System.Windows.Forms.DataGrid();
            this.txtVeri = new System.Windows.Forms.TextBox();
            this.rdKodu = new System.Windows.Forms.RadioButton();
            this.rdUnvan = new System.Windows.Forms.RadioButton();
            this.btnAra = new System.Windows.Forms.Button();
            this.btnHizliArama = new System.Windows.Forms.Button();
            this.btnHizliAramayaEkle = new System.Windows.Forms.Button();
            this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel(this.components);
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
            // dataGrid1
            // 
            this.dataGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGrid1.BackgroundColor = System.Drawing.Color.MediumTurquoise;
            this.dataGrid1.Location = new System.Drawing.Point(0, 116);
            this.dataGrid1.Name = "dataGrid1";
            this.dataGrid1.Size = new System.Drawing.Size(240, 152);
            this.dataGrid1.TabIndex = 0;
            this.dataGrid1.DoubleClick += new System.EventHandler(this.dataGrid1_DoubleClick);
            // 
            // txtVeri
            // 
            this.txtVeri.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtVeri.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.txtVeri.ForeColor = System.Drawing.Color.Red;
            this.txtVeri.Location = new System.Drawing.Point(3, 22);
            this.txtVeri.Name = "txtVeri";
            this.txtVeri.Size = new System.Drawing.Size(234, 21);
            this.txtVeri.TabIndex = 1;
            this.txtVeri.GotFocus += new System.EventHandler(this.txtVeri_GotFocus);
            // 
            // rdKodu
            // 
            this.rdKodu.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.rdKodu.Location = new System.Drawing.Point(48, 0);
            this.rdKodu.Name = "rdKodu";
            this.rdKodu.Size = new System.Drawing.Size(69, 20);
            this.rdKodu.TabIndex = 2;
            this.rdKodu.TabStop = false;
            this.rdKodu.Text = "KODU";
            // 
            // rdUnvan
            // 
            this.rdUnvan.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.rdUnvan.Checked = true;
            this.rdUnvan.Location = new System.Drawing.Point(123, 0);
            this.rdUnvan.Name = "rdUnvan";
            this.rdUnvan.Size = new System.Drawing.Size(69, 20);
            this.rdUnvan.TabIndex = 2;
            this.rdUnvan.Text = "UNVAN";
            // 
            // btnAra
            // 
            this.btnAra.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAra.BackColor = System.Drawing.Color.PapayaWhip;
            this.btnAra.Location = new System.Drawing.Point(3, 47);
            this.btnAra.Name = "btnAra";
            this.btnAra.Size = new System.Drawing.Size(234, 20);
            this.btnAra.TabIndex = 3;
            this.btnAra.Text = "CARİ ARA";
            this.btnAra.Click += new System.EventHandler(this.btnAra_Click);
            // 
            // btnHizliArama
            // 
            this.btnHizliArama.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHizliArama.BackColor = System.Drawing.Color.Goldenrod;
            this.btnHizliArama.Location = new System.Drawing.Point(3, 70);
            this.btnHizliArama.Name = "btnHizliArama";
            this.btnHizliArama.Size = new System.Drawing.Size(234, 20);
            this.btnHizliArama.TabIndex = 3;
            this.btnHizliArama.Text = "HIZLI ARAMA";
            this.btnHizliArama.Click += new System.EventHandler(this.btnHizliArama_Click);
            // 
            // btnHizliAramayaEkle
            // 
            this.btnHizliAramayaEkle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHizliAramayaEkle.BackColor = System.Drawing.Color.PaleGreen;
            this.btnHizliAramayaEkle.Location = new System.Drawing.Point(3, 93);
            this.btnHizliAramayaEkle.Name = "btnHizliAramayaEkle";
            this.btnHizliAramayaEkle.Size = new System.Drawing.Size(234, 20);
            this.btnHizliAramayaEkle.TabIndex = 3;
            this.btnHizliAramayaEkle.Text = "HIZLI ARAMAYA EKLE";
            this.btnHizliAramayaEkle.Click += new System.EventHandler(this.btnHizliAramayaEkle_Click);
            // 
            // frmCariler
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Info;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.ControlBox = false;
            this.Controls.Add(this.btnHizliAramayaEkle);
            this.Controls.Add(this.btnHizliArama);
            this.Controls.Add(this.btnAra);
            this.Controls.Add(this.rdUnvan);
            this.Controls.Add(this.rdKodu);
            this.Controls.Add(this.txtVeri);
            this.Controls.Add(this.dataGrid1);
            this.Menu = this.mainMenu1;
            this.Name = "frmCariler";
            this.Text = "ROMSİS / Cariler";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem mnYardim;
        private System.Windows.Forms.MenuItem mnKapat;
        private System.Windows.Forms.DataGrid dataGrid1;
        private System.Windows.Forms.TextBox txtVeri;
        private System.Windows.Forms.RadioButton rdKodu;
        private System.Windows.Forms.RadioButton rdUnvan;
        private System.Windows.Forms.Button btnAra;
        private System.Windows.Forms.Button btnHizliArama;
        private System.Windows.Forms.Button btnHizliAramayaEkle;
        private Microsoft.WindowsCE.Forms.InputPanel inputPanel1;
    }
}
