/*
 * Line item of the kind MerkezB.Satirlar holds, with ID, TMID, Grup, Kodu, Cinsi and Miktar as
 * plain get/set properties.
 */
namespace ObdeTix.Sevkiyatlar
{
    public class MerkezS
    {
        int _ID;
        int _TMID;
        /// <summary>
        /// Unset string fields read as null and unset int fields as 0; nothing here rejects empty
        /// codes or a negative Miktar.
        /// </summary>
        string _Grup;
        string _Kodu;
        string _Cinsi;
        int _Miktar;

        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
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
        public string Cinsi
        {
            get { return _Cinsi; }
            set { _Cinsi = value; }
        }
        public int Miktar
        {
            get { return _Miktar; }
            set { _Miktar = value; }
        }
    }
}
