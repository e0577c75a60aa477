using System;
using System.Windows.Forms;

namespace CC608_ANC_Sender
{
    static class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment for its COM-based dialogs and clipboard.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.Run(new Form());
        }
    }
}
