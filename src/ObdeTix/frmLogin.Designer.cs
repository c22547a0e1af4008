namespace ObdeTix
{
    partial class frmLogin
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem mnGiris;
        private System.Windows.Forms.MenuItem mnKapat;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtSifresi;
        private System.Windows.Forms.PictureBox pictureBox1;
        private Microsoft.WindowsCE.Forms.InputPanel inputPanel1;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.ComboBox cmbPlaka;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.RadioButton rdDis;
        private System.Windows.Forms.RadioButton rdIc;
        private System.Windows.Forms.Button btnSql;
        private System.Windows.Forms.Button btnUser;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Button btnBaglanti;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLogin));
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.mnGiris = new System.Windows.Forms.MenuItem();
            this.mnKapat = new System.Windows.Forms.MenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtSifresi = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel(this.components);
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.cmbPlaka = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.rdDis = new System.Windows.Forms.RadioButton();
            this.rdIc = new System.Windows.Forms.RadioButton();
            this.btnSql = new System.Windows.Forms.Button();
            this.btnUser = new System.Windows.Forms.Button();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.btnBaglanti = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.mnGiris);
            this.mainMenu1.MenuItems.Add(this.mnKapat);
            // 
            // mnGiris
            // 
            this.mnGiris.Text = "GİRİŞ";
            this.mnGiris.Click += new System.EventHandler(this.mnGiris_Click);
            // 
            // mnKapat
            // 
            this.mnKapat.Text = "KAPAT";
            this.mnKapat.Click += new System.EventHandler(this.mnKapat_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 169);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(87, 21);
            this.label1.Text = "ARAÇ PLAKASI";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 198);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 21);
            this.label2.Text = "ŞİFRESİ";
            // 
            // txtSifresi
            // 
            this.txtSifresi.BackColor = System.Drawing.Color.Aqua;
            this.txtSifresi.Location = new System.Drawing.Point(105, 197);
            this.txtSifresi.Name = "txtSifresi";
            this.txtSifresi.Size = new System.Drawing.Size(81, 21);
            this.txtSifresi.TabIndex = 1;
            this.txtSifresi.GotFocus += new System.EventHandler(this.txtSifresi_GotFocus);
            this.txtSifresi.LostFocus += new System.EventHandler(this.txtSifresi_LostFocus);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 87);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(240, 54);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // checkBox1
            // 
            this.checkBox1.Location = new System.Drawing.Point(61, 198);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(38, 20);
            this.checkBox1.TabIndex = 4;
            this.checkBox1.Text = "K";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(0, 3);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(240, 78);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            // 
            // cmbPlaka
            // 
            this.cmbPlaka.BackColor = System.Drawing.Color.Aqua;
            this.cmbPlaka.DisplayMember = "PLAKA";
            this.cmbPlaka.Location = new System.Drawing.Point(95, 169);
            this.cmbPlaka.Name = "cmbPlaka";
            this.cmbPlaka.Size = new System.Drawing.Size(91, 22);
            this.cmbPlaka.TabIndex = 8;
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label5.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.label5.Location = new System.Drawing.Point(8, 144);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(228, 25);
            this.label5.Text = "SİSTEM VERSİYONU: ";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // rdDis
            // 
            this.rdDis.Checked = true;
            this.rdDis.Location = new System.Drawing.Point(3, 222);
            this.rdDis.Name = "rdDis";
            this.rdDis.Size = new System.Drawing.Size(106, 20);
            this.rdDis.TabIndex = 13;
            this.rdDis.Text = "DIŞ BAĞLANTI";
            this.rdDis.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            // 
            // rdIc
            // 
            this.rdIc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdIc.Location = new System.Drawing.Point(3, 245);
            this.rdIc.Name = "rdIc";
            this.rdIc.Size = new System.Drawing.Size(96, 20);
            this.rdIc.TabIndex = 13;
            this.rdIc.TabStop = false;
            this.rdIc.Text = "İÇ BAĞLANTI";
            this.rdIc.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            // 
            // btnSql
            // 
            this.btnSql.BackColor = System.Drawing.Color.Gold;
            this.btnSql.Location = new System.Drawing.Point(188, 197);
            this.btnSql.Name = "btnSql";
            this.btnSql.Size = new System.Drawing.Size(47, 21);
            this.btnSql.TabIndex = 19;
            this.btnSql.Text = "SQL";
            this.btnSql.Click += new System.EventHandler(this.btnSql_Click);
            // 
            // btnUser
            // 
            this.btnUser.BackColor = System.Drawing.Color.GreenYellow;
            this.btnUser.Location = new System.Drawing.Point(188, 169);
            this.btnUser.Name = "btnUser";
            this.btnUser.Size = new System.Drawing.Size(22, 22);
            this.btnUser.TabIndex = 25;
            this.btnUser.Text = "P";
            this.btnUser.Click += new System.EventHandler(this.btnUser_Click);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(106, 221);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(130, 44);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // btnBaglanti
            // 
            this.btnBaglanti.BackColor = System.Drawing.Color.Goldenrod;
            this.btnBaglanti.Location = new System.Drawing.Point(213, 169);
            this.btnBaglanti.Name = "btnBaglanti";
            this.btnBaglanti.Size = new System.Drawing.Size(22, 22);
            this.btnBaglanti.TabIndex = 25;
            this.btnBaglanti.Text = "B";
            this.btnBaglanti.Click += new System.EventHandler(this.btnBaglanti_Click);
            // 
            // frmLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.btnBaglanti);
            this.Controls.Add(this.btnUser);
            this.Controls.Add(this.btnSql);
            this.Controls.Add(this.rdIc);
            this.Controls.Add(this.rdDis);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cmbPlaka);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.txtSifresi);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.KeyPreview = true;
            this.Menu = this.mainMenu1;
            this.Name = "frmLogin";
            this.Text = "BRINOLOR / GİRİŞ EKRANI";
            this.Load += new System.EventHandler(this.frmLogin_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmLogin_KeyDown);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
