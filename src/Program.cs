using System;
using System.Windows.Forms;

internal static class Program
{
    [STAThread]
    private static void Main(string[] args)
    {
        // Only the exact, case-sensitive first argument "true" sets the mode; no arguments or any
        // other text leaves it false.
        bool mode = args.Length > 0 && args[0] == "true";
        Application.Run(new SerialPortForm(mode));
    }
}
