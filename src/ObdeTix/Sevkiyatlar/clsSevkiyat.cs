/*
 * Line item of the kind clsSevB.Satirlar holds, carrying TMID, Grup, Kodu, Aciklamasi, Miktar,
 * BirimID and BirimSetID as plain get/set properties with no validation.
 */
namespace ObdeTix.Sevkiyatlar
{
    public class clsSevkiyat
    {
        int _TMID;
        string _Grup;
        string _Kodu;
        string _Aciklamasi;
        /// <summary>
        /// The explicit 0 equals the default an int field already has, so Miktar reads 0 until set.
        /// </summary>
        int _Miktar = 0;
        /// <summary>
        /// BirimID and BirimSetID are stored independently; nothing here checks that one matches
        /// the other.
        /// </summary>
        int _BirimID;
        int _BirimSetID;
        public int TMID
        {
            get { return _TMID; }
            set { _TMID = value; }
        }
        public string Grup
        {
            get { return _Grup; }
            set { _Grup = value; }
        }
        public string Kodu
        {
            get { return _Kodu; }
            set { _Kodu = value; }
        }
        public string Aciklamasi
        {
            get { return _Aciklamasi; }
            set { _Aciklamasi = value; }
        }
        public int Miktar
        {
            get { return _Miktar; }
            set { _Miktar = value; }
        }
        public int BirimID
        {
            get { return _BirimID; }
            set { _BirimID = value; }
        }
        public int BirimSetID
        {
            get { return _BirimSetID; }
            set { _BirimSetID = value; }
        }
    }
}
