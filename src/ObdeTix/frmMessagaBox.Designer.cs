namespace ObdeTix
{
    partial class frmMessagaBox
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public enum gelisTipi
        {
            Hata,
            Uyari,
            Soru_YES_NO,
            Soru_YES_CN_NO,
            Bilgilendirme
        }

        gelisTipi gelen;
        string gelenMsj;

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
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnEvet = new System.Windows.Forms.Button();
            this.btnTamam = new System.Windows.Forms.Button();
            this.btnHayir = new System.Windows.Forms.Button();
            this.txtMsj = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(70, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(100, 88);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // btnEvet
            // 
            this.btnEvet.BackColor = System.Drawing.Color.DeepPink;
            this.btnEvet.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnEvet.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.btnEvet.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnEvet.Location = new System.Drawing.Point(6, 168);
            this.btnEvet.Name = "btnEvet";
            this.btnEvet.Size = new System.Drawing.Size(72, 34);
            this.btnEvet.TabIndex = 2;
            this.btnEvet.Text = "EVET";
            // 
            // btnTamam
            // 
            this.btnTamam.BackColor = System.Drawing.Color.Teal;
            this.btnTamam.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnTamam.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.btnTamam.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnTamam.Location = new System.Drawing.Point(84, 168);
            this.btnTamam.Name = "btnTamam";
            this.btnTamam.Size = new System.Drawing.Size(72, 34);
            this.btnTamam.TabIndex = 2;
            this.btnTamam.Text = "TAMAM";
            // 
            // btnHayir
            // 
            this.btnHayir.BackColor = System.Drawing.Color.Red;
            this.btnHayir.DialogResult = System.Windows.Forms.DialogResult.No;
            this.btnHayir.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.btnHayir.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnHayir.Location = new System.Drawing.Point(162, 168);
            this.btnHayir.Name = "btnHayir";
            this.btnHayir.Size = new System.Drawing.Size(72, 34);
            this.btnHayir.TabIndex = 2;
            this.btnHayir.Text = "HAYIR";
            // 
            // txtMsj
            // 
            this.txtMsj.BackColor = System.Drawing.SystemColors.Info;
            this.txtMsj.Location = new System.Drawing.Point(3, 97);
            this.txtMsj.Multiline = true;
            this.txtMsj.Name = "txtMsj";
            this.txtMsj.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMsj.Size = new System.Drawing.Size(234, 65);
            this.txtMsj.TabIndex = 4;
            this.txtMsj.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // frmMessagaBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 294);
            this.Controls.Add(this.txtMsj);
            this.Controls.Add(this.btnHayir);
            this.Controls.Add(this.btnTamam);
            this.Controls.Add(this.btnEvet);
            this.Controls.Add(this.pictureBox1);
            this.KeyPreview = true;
            this.Name = "frmMessagaBox";
            this.Text = "                 KULLANICI BİLGİSİ";
            this.Load += new System.EventHandler(this.frmMessagaBox_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btnEvet;
        private System.Windows.Forms.Button btnTamam;
        private System.Windows.Forms.Button btnHayir;
        private System.Windows.Forms.TextBox txtMsj;
    }
}
