/*
 * Groups a command text, its CommandType and an array of name-value parameters into one unit, with
 * plain read-write properties and no checks on any of them.
 */
using System.Data;
using System.Data.SqlClient;

namespace ObdeTix.Classlar
{
    public sealed class TransacsionArgumanlari_
    {
        private string commandName;
        private KomutArgumanlari_[] arguments;
        private CommandType komutTipi;

        
        public string Komut { get => commandName; set => commandName = value; }

        
        public KomutArgumanlari_[] KomutArgumanDizisi { get => arguments; set => arguments = value; }

        
        public CommandType KomutTipi { get => komutTipi; set => komutTipi = value; }
    }
}
