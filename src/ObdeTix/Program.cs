using System;
using System.Windows.Forms;

namespace ObdeTix
{
    static class Program
    {
        /// <summary>
        /// Uygulamanın giriş noktası: oturum ekranını açar.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.Run(new frmLogin());
        }
    }
}
