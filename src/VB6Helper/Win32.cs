/*
 * Declares the native layouts and kernel32 calls for reading printer data held in movable global
 * memory. A handle is locked to get a pointer that DEVMODE or DEVNAMES can be marshaled from, then
 * unlocked, and freed by whoever owns it.
 */
using System;
using System.Runtime.InteropServices;

namespace Mellaria.SAF.VB6Helper
{
    internal static class Win32
    {
        // The printer's DEVMODE in its Unicode layout, as PrinterSettings.GetHdevmode hands it out.
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct DEVMODE
        {
            /// <summary>
            /// Under the Unicode charset, 32 characters take 64 bytes, so later fields land at
            /// their native offsets.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string dmDeviceName;
            public short dmSpecVersion;
            public short dmDriverVersion;
            /// <summary>
            /// dmSize covers only this public part; dmDriverExtra counts the driver's private bytes
            /// that follow it in the same block.
            /// </summary>
            public short dmSize;
            public short dmDriverExtra;
            /// <summary>
            /// Bit flags telling which of the following members hold meaningful values.
            /// </summary>
            public int dmFields;
            public short dmOrientation;
            public short dmPaperSize;
            public short dmPaperLength;
            public short dmPaperWidth;
            public short dmScale;
            public short dmCopies;
            public short dmDefaultSource;
            public short dmPrintQuality;
            public short dmColor;
            public short dmDuplex;
            public short dmYResolution;
            public short dmTTOption;
            public short dmCollate;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string dmFormName;
            public short dmLogPixels;
            public int dmBitsPerPel;
            public int dmPelsWidth;
            public int dmPelsHeight;
            public int dmDisplayFlags;
            public int dmDisplayFrequency;
            public int dmICMMethod;
            public int dmICMIntent;
            public int dmMediaType;
            public int dmDitherType;
            public int dmReserved1;
            public int dmReserved2;
            public int dmPanningWidth;
            public int dmPanningHeight;
        }

        /// <summary>
        /// Each offset counts characters, not bytes, from the block's start to a null-terminated
        /// string stored after this header.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct DEVNAMES
        {
            public short wDriverOffset;
            public short wDeviceOffset;
            public short wOutputOffset;
            public short wDefault;
        }

        /// <summary>
        /// Returns a pointer to the block's first byte, or IntPtr.Zero on failure; each lock needs
        /// a matching GlobalUnlock.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern IntPtr GlobalLock(IntPtr hMem);

        /// <summary>
        /// True means the block is still locked by another caller; false means unlocked, or
        /// failure.
        /// </summary>
        [DllImport("kernel32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool GlobalUnlock(IntPtr hMem);

        /// <summary>
        /// Returns IntPtr.Zero on success and the handle itself on failure.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern IntPtr GlobalFree(IntPtr hMem);
    }
}
