using System;
using System.Windows.Forms;

namespace NameCard
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new FormMain());
        }
    }
}
