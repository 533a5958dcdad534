/*
 * Runs a new SOLNORIA form as the application's message loop on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace EPON
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new SOLNORIA());
        }
    }
}
