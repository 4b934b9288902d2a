/*
 * Starts the message loop on a single-threaded apartment thread, with the main Modbus window as
 * its main form.
 */
using System;
using System.Windows.Forms;

namespace MBRtuMaster
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new ModbusRtuMaster());
        }
    }
}
