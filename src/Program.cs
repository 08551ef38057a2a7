/*
 * Runs Form1 as the main window of a Windows Forms message loop.
 */
using System;
using System.Windows.Forms;

namespace TK_2_Configurator
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new Form1());
        }
    }
}
