/*
 * Holds one named parameter: a name and an untyped value, both behind plain read-write properties.
 */
using System.Data.SqlClient;

namespace ObdeTix.Classlar
{
    public sealed class KomutArgumanlari_
    {
        private string parametreAdi;
        private object parametreDegeri;

        public string ParametreAdi { get => parametreAdi; set => parametreAdi = value; }
        public object Parametre { get => parametreDegeri; set => parametreDegeri = value; }
    }
}
