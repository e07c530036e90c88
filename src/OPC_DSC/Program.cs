using System;
using System.Windows.Forms;

namespace OPC_DSC
{
    static class Program
    {
        /// <summary>
        /// The main entry point of OPC-DSC.exe.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
