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
            // Application.Run blocks here until this form closes.
            Application.Run(new HxzForm());
            
            GPRSConnection.Setup("http://www.mobileportal.example");
        }
    }
}
