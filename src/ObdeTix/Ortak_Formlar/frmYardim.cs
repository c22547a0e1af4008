/*
 * Shows read-only help text for the screen number it is given. The texts live in a static
 * dictionary keyed by screen number and shared by every instance. The constructor looks the number
 * up once, and a number with no entry gets a fixed fallback message. The control box is hidden, so
 * KAPAT is the way to close the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ObdeTix.Ortak_Formlar
{
    /// <summary>
    /// Ekran numarasına göre o ekranın yardım metnini gösterir.
    /// </summary>
    public class frmYardim : Form
    {
        /// <summary>
        /// Keys are the screen numbers that callers pass; frmKayitListesi subclasses pass 11 for
        /// expenses and 13 for returns. The keys are not contiguous: 4, 5, 7, 10, 12 and 14 have no
        /// text and show the fallback message. To give a new screen help, add a key here and pass
        /// the same number from that screen. Each text is one long string that describes its
        /// screen's buttons and rules, such as the amount having to be above zero on the expense
        /// screen.
        /// </summary>
        private static readonly Dictionary<int, string> yardimlar = new Dictionary<int, string>
        {
            { 0, "ANA MENÜ: Veri Güncelleme ürün, fiyat, cari, kampanya ve kullanıcı bilgilerini merkezden çeker. Satış İşlemi yeni satış fişi açar, Satış Listeleri bu haftanın satışlarını gösterir. Talep, Masraf ve İade ekranlarından kayıt eklenir. Sevkiyat Hareketi araçlar arası transfer, merkeze sipariş ve müşteri siparişlerini içerir. Gün Sonu aktarılmamış bütün kayıtları merkeze gönderir; bunun için internet bağlantısı gerekir." },
            { 1, "LİSTE: Aranacak kodu ya da açıklamayı yazıp arama tipini seçiniz ve ARA düğmesine basınız. Seçmek istediğiniz satıra çift tıklayınca seçim çağıran ekrana aktarılır. Sık kullanılanları HIZLI ARAMAYA EKLE ile ekleyip HIZLI ARAMA ile tek dokunuşla seçebilirsiniz." },
            { 2, "HIZLI ARAMA: Daha önce hızlı aramaya eklediğiniz kayıtlar düğme olarak listelenir. Düğmeye basınca kayıt seçilir; yanındaki SİL düğmesi kaydı hızlı aramadan çıkarır. GERİ ile listeye dönülür." },
            { 3, "CARİ BAKİYE: Seçilen carinin cihazdaki güncel bakiyesini gösterir. Bakiye veri güncellemesiyle merkezden gelir; cihazda yapılan satış, satış silme ve iadelerle değişir." },
            { 6, "SATIŞ LİSTESİ: Bu haftanın satışları listelenir; # sütununda E merkeze aktarılmış, H aktarılmamış satışı gösterir. Satıra çift tıklayınca fişin detayı açılır. SEÇİLENİ SİL aktarılmamış satışı silinme nedeni sorarak siler; stok ve cari bakiye geri alınır. YAZDIR fişi yeniden yazdırır." },
            { 8, "TALEP LİSTESİ: Aracın talepleri listelenir. Cari seçip filtreleyerek yalnız o carinin taleplerini görebilirsiniz. EKLE yeni talep açar, satıra çift tıklamak talebi düzenler, SİL seçilen talebi siler." },
            { 9, "TALEP EKLE: Cariyi listeden seçiniz ya da barkodunu okutunuz, talebi yazıp KAYDET düğmesine basınız. Talepler gün sonunda merkeze aktarılır." },
            { 11, "MASRAF EKLE: Masraf açıklamasını yazınız ya da hazır düğmelerden seçiniz, tutarı girip KAYDET düğmesine basınız. Tutar sıfırdan büyük olmalıdır. Sık kullanılan açıklamaları hızlı eklemeye kaydedebilirsiniz." },
            { 13, "İADE EKLE: Cariyi listeden seçiniz ya da barkodunu okutunuz. Ürünleri barkod okutarak, barkod yazıp Enter'a basarak ya da ürün listesinden ekleyiniz; her ürün için miktarı ve arızalı olup olmadığını giriniz. Arızasız iadeler stoğa geri eklenir, iade tutarı cari bakiyeden düşülür." },
            { 15, "SEVKİYATLAR: Araçlar arası transfer ve kargo alma okutulan ürünleri başka bir araca aktarır. Müşteri için talep başka araca müşteri siparişi açar. Merkeze sipariş aç merkezden ürün ister. Stok listesi eldeki stoğu yazıcıya gönderir." },
            { 16, "ARAÇLAR ARASI SEVKİYAT: Aktarılacak aracın plakasını seçiniz. Ürünleri okutunuz ya da aratınız ve istenen miktarı giriniz; aynı ürün tekrar okutulursa miktarı değişir, sıfır girilen ürün listeden çıkar. SEVKİYAT YAP transferi merkeze kaydeder; ardından iki araç da stoklarını veri güncellemesiyle yenilemelidir." }
        };

        private MainMenu mainMenu1;
        private MenuItem mnKapat;
        private TextBox txtYardim;

        public frmYardim(int ekran)
        {
            InitializeComponent();
            string metin;
            // TryGetValue means an unknown number does not throw. For example, frmYardim(5) finds
            // no key and shows the fallback message.
            txtYardim.Text = yardimlar.TryGetValue(ekran, out metin) ? metin : "Bu ekran için yardım bulunmamaktadır.";
        }

        private void mnKapat_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The text box is multiline, read-only and vertically scrollable, so a long help text can
        /// be scrolled but not edited.
        /// </summary>
        private void InitializeComponent()
        {
            mainMenu1 = new MainMenu();
            mnKapat = new MenuItem();
            txtYardim = new TextBox();
            SuspendLayout();

            mainMenu1.MenuItems.Add(mnKapat);

            mnKapat.Text = "KAPAT";
            mnKapat.Click += mnKapat_Click;

            txtYardim.Location = new Point(3, 3);
            txtYardim.Multiline = true;
            txtYardim.Name = "txtYardim";
            txtYardim.ReadOnly = true;
            txtYardim.ScrollBars = ScrollBars.Vertical;
            txtYardim.Size = new Size(234, 262);

            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(240, 268);
            ControlBox = false;
            Controls.Add(txtYardim);
            Menu = mainMenu1;
            Name = "frmYardim";
            Text = "BRINOLOR / YARDIM";
            ResumeLayout(false);
        }
    }
}
