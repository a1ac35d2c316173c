using System;
using System.Linq;
using System.Windows.Forms;

namespace SFCManager
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            // Under Mono a control that the 10x10 window of -hide leaves with a negative size fails
            // to paint, where Windows clips it; the error is logged and the program goes on.
            Application.ThreadException += (sender, e) => Console.Error.WriteLine(e.Exception.Message);
            Application.Run(new Form1(args.Contains("-hide")));
        }
    }
}
