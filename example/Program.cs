/*
 * Exercises SAFSettings and SAFPSetup from the command line. It optionally saves VALUE under KEY,
 * then prints the app, the user and KEY's saved value. Last it prints InitPSetup's result, the
 * default printer, and the device, driver and port names found for PRINTER.
 */
using System;

namespace Mellaria.SAF.Crystal
{
    // Does the host program's part: Example.exe PRINTER [KEY [VALUE]]
    internal static class Program
    {
        private static void Main(string[] args)
        {
            SAFSettings Settings = new SAFSettings();
            if (args.Length > 2)
            {
                // Saving comes before the reads below, so the KEY line shows the value just
                // stored.
                Settings[args[1]] = args[2];
            }
            Console.WriteLine("App: " + Settings.App);
            Console.WriteLine("User: " + Settings.User);
            if (args.Length > 1)
            {
                // The second index argument is the fallback printed when KEY has nothing saved.
                Console.WriteLine(args[1] + ": " + Settings[args[1], "(not saved)"]);
            }

            Console.WriteLine("InitPSetup: " + SAFPSetup.InitPSetup());
            // Read after InitPSetup, which the tests expect to set PSettings even when it returns
            // false.
            Console.WriteLine("Default printer: " + SAFPSetup.PSettings.PrinterName);

            // These start empty because GetDEVNames leaves its ref arguments unchanged when no
            // printer matches, so a miss prints blank names.
            string DeviceName = "", DriverName = "", PortName = "";
            SAFPSetup.GetDEVNames(args[0], ref DeviceName, ref DriverName, ref PortName);
            Console.WriteLine("Device: " + DeviceName);
            Console.WriteLine("Driver: " + DriverName);
            Console.WriteLine("Port: " + PortName);
        }
    }
}
