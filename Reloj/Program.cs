using System;
using System.Windows.Forms;

namespace PribeZa
{
    /// <summary>The time clock's start.</summary>
    static class Program
    {
        /// <summary>
        /// Windows Forms requires a single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Reloj());
        }
    }
}
