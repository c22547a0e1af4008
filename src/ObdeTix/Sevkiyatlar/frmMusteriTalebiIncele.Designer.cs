using System;
using System.Windows.Forms;
using ObdeTix.Sevkiyatlar;
using ObdeTix.Classlar;
using Device;

namespace ObdeTix.Sevkiyatlar
{
    partial class frmMusteriTalebiIncele
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private MainMenu mainMenu1;
        private MenuItem btnYardim;
        private MenuItem btnKapat;
        private DataGrid dataGrid1;
        private Label label1;
        private Label label2;
        private Label lblMusteri;
        private Label lblTarih;
        private Label label5;
        private Label label6;
        private CheckBox chkGurubu;
        private CheckBox chkKodu;
        int _ID;
        ObdeTix.SatisIslemi.clsFisBaslik result;
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMusteriTalebiIncele));
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.btnYardim = new System.Windows.Forms.MenuItem();
            this.btnKapat = new System.Windows.Forms.MenuItem();
            this.dataGrid1 = new System.Windows.Forms.DataGrid();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblMusteri = new System.Windows.Forms.Label();
            this.lblTarih = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.chkGurubu = new System.Windows.Forms.CheckBox();
            this.chkKodu = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            //// 
            //// mainMenu1 
            //// 
            this.mainMenu1.MenuItems.Add(this.btnYardim);
            this.mainMenu1.MenuItems.Add(this.btnKapat);
            //// 
            //// btnYardim 
            //// 
            this.btnYardim.Text = "YARDIM";
            this.btnYardim.Click += new System.EventHandler(this.btnYardim_Click);
            //// 
            //// btnKapat 
            //// 
            this.btnKapat.Text = "KAPAT";
            this.btnKapat.Click += new System.EventHandler(this.btnKapat_Click);
            //// 
            //// dataGrid1 
            //// 
            this.dataGrid1.BackgroundColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(192)))), ((System.Int32)(((System.Byte)(255)))), ((System.Int32)(((System.Byte)(255)))));
            this.dataGrid1.GridLineColor = System.Drawing.Color.LemonChiffon;
            this.dataGrid1.Location = new System.Drawing.Point(0, 74);
            this.dataGrid1.Name = "dataGrid1";
            this.dataGrid1.Size = new System.Drawing.Size(240, 191);
            this.dataGrid1.TabIndex = 0;
            //// 
            //// label1 
            //// 
            this.label1.Location = new System.Drawing.Point(3, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 20);
            this.label1.Text = "MÜŞTERİ";
            //// 
            //// label2 
            //// 
            this.label2.Location = new System.Drawing.Point(3, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 20);
            this.label2.Text = "TARİH";
            //// 
            //// lblMusteri 
            //// 
            this.lblMusteri.Location = new System.Drawing.Point(66, 5);
            this.lblMusteri.Name = "lblMusteri";
            this.lblMusteri.Size = new System.Drawing.Size(171, 20);
            this.lblMusteri.Text = "-----------";
            //// 
            //// lblTarih 
            //// 
            this.lblTarih.Location = new System.Drawing.Point(66, 25);
            this.lblTarih.Name = "lblTarih";
            this.lblTarih.Size = new System.Drawing.Size(171, 20);
            this.lblTarih.Text = "-----------";
            //// 
            //// label5 
            //// 
            this.label5.Location = new System.Drawing.Point(58, 5);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(10, 20);
            this.label5.Text = ":";
            //// 
            //// label6 
            //// 
            this.label6.Location = new System.Drawing.Point(58, 25);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(10, 20);
            this.label6.Text = ":";
            //// 
            //// chkGurubu 
            //// 
            this.chkGurubu.Location = new System.Drawing.Point(3, 48);
            this.chkGurubu.Name = "chkGurubu";
            this.chkGurubu.Size = new System.Drawing.Size(100, 20);
            this.chkGurubu.TabIndex = 6;
            this.chkGurubu.Text = "GRUBU";
            this.chkGurubu.CheckStateChanged += new System.EventHandler(this.chkKodu_CheckStateChanged);
            //// 
            //// chkKodu 
            //// 
            this.chkKodu.Location = new System.Drawing.Point(109, 48);
            this.chkKodu.Name = "chkKodu";
            this.chkKodu.Size = new System.Drawing.Size(100, 20);
            this.chkKodu.TabIndex = 7;
            this.chkKodu.Text = "KODU";
            this.chkKodu.CheckStateChanged += new System.EventHandler(this.chkKodu_CheckStateChanged);
            //// 
            //// frmMusteriTalebiIncele 
            //// 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Info;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.ControlBox = false;
            this.Controls.Add(this.chkKodu);
            this.Controls.Add(this.chkGurubu);
            this.Controls.Add(this.lblTarih);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lblMusteri);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dataGrid1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Menu = this.mainMenu1;
            this.Name = "frmMusteriTalebiIncele";
            this.Text = "ROMSİS / MÜŞTERİ TALEBİ İNCELE";
            this.Load += new System.EventHandler(this.frmMusteriTalebiIncele_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
