using System.Data.SqlClient;

namespace ObdeTix.Classlar
{
    /// <summary>
    /// One command parameter: its name and a value of any type.
    /// </summary>
    public sealed class KomutArgumanlari_
    {
        private string paramterenAdi;
        private object paramatreDegeri;

        public string ParametreAdi { get => paramterenAdi; set => paramterenAdi = value; }
        public object Parametre { get => paramatreDegeri; set => paramatreDegeri = value; }
    }
}
