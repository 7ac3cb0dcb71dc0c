using System;
using System.Windows.Forms;
using filedownload;

namespace BrateNia
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [MTAThread]
        static void Main()
        {
            // The connection is set up first, since Application.Run blocks here until this form closes.
            GPRSConnection.Setup("http://www.mobileportal.example");
            Application.Run(new HxzForm());
        }
    }
}
