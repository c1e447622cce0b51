/*
 * Reads the default printer's settings through System.Drawing, copies its DEVMODE out of global
 * memory and looks up its driver, device and port names through WMI. InitPSetup runs both steps
 * and fills the public static fields, which are shared process-wide, so callers should read them
 * only after it returns true.
 */
using System;
using System.Management;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Mellaria.SAF.VB6Helper;

namespace Mellaria.SAF.Crystal
{
    internal static partial class SAFPSetup
    {
        private static Win32.DEVNAMES mDevNames;

        public static string PDriverName;
        public static string PDeviceName;
        public static string PPortName;
        public static Win32.DEVMODE PDEVMODE;
        public static System.Drawing.Printing.PrinterSettings PSettings;

        public static bool InitPSetup()
        {
            // Stays false if any step throws, but fields assigned before the failure keep their
            // new values.
            bool result = false;
            // Guarded so that a machine without any printers does not fail here
            try
            {
                System.Drawing.Printing.PrintDocument PDocument = new System.Drawing.Printing.PrintDocument();
                PSettings = PDocument.PrinterSettings;
                // The DEVMODE is copied before the name lookup, so PDEVMODE is filled even if the
                // WMI query then throws.
                FillDEVMODE(PSettings.GetHdevmode());
                GetDEVNames(PSettings.PrinterName, ref PDeviceName, ref PDriverName, ref PPortName);
                result = true;
            }
            catch (Exception)
            {
            }
            return result;
        }

        private static void FillDEVMODE(IntPtr hDevMode)
        {
            // GetHdevmode hands over a copy of the DEVMODE in global memory, which is freed here.
            IntPtr pDevMode = Win32.GlobalLock(hDevMode);
            // The structure is copied into managed memory while the block is locked, so PDEVMODE
            // stays valid after the block is freed below.
            PDEVMODE = (Win32.DEVMODE)Marshal.PtrToStructure(pDevMode, typeof(Win32.DEVMODE));
            Win32.GlobalUnlock(hDevMode);
            Win32.GlobalFree(hDevMode);
        }

        public static bool GetDEVNames(string PrinterName, ref string DeviceName, ref string DriverName, ref string PortName)
        {
            string Query;
            // Backslashes are doubled and single quotes escaped so the printer name fits inside a
            // WQL quoted literal; a name \\srv\HP becomes \\\\srv\\HP in the query.
            Query = "SELECT * from Win32_Printer WHERE Name = '" + Strings.Replace(Strings.Replace(PrinterName, "\\", "\\\\", 1, -1, CompareMethod.Text), "'", "\\'", 1, -1, CompareMethod.Text) + "'";
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(Query))
            using (ManagementObjectCollection searchResults = searcher.Get())
            {
                foreach (ManagementObject item in searchResults)
                {
                    using (item)
                    {
                        PortName = Conversions.ToString(item.Properties["PortName"].Value);
                        DriverName = Conversions.ToString(item.Properties["DriverName"].Value);
                        DeviceName = Conversions.ToString(item.Properties["Name"].Value);
                    }
                    // Only the first matching printer is read; with no match the ref arguments
                    // keep their incoming values.
                    break;
                }
            }
            return false;
        }
    }
}
