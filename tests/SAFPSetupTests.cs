/*
 * Pins how SAFPSetup behaves where the printer calls fail. InitPSetup returns false yet leaves
 * PSettings naming the default printer, and GetDEVNames returns false while filling names only
 * when a printer matches.
 */
using System.Drawing.Printing;
using Xunit;

namespace Mellaria.SAF.Crystal
{
    public class SAFPSetupTests
    {
        [Fact]
        public void InitPSetupUnderMonoKeepsPrinterSettingsAndFails()
        {
            Assert.False(SAFPSetup.InitPSetup());
            Assert.NotNull(SAFPSetup.PSettings);
            Assert.Equal(new PrinterSettings().PrinterName, SAFPSetup.PSettings.PrinterName);
        }

        [Fact]
        public void GetDEVNamesEscapesBackslashesAndQuotes()
        {
            string device = null, driver = null, port = null;
            // Backslashes and the apostrophe must be escaped to reach the printer data; the
            // upper-case server name shows the names come from the matched record, compared
            // case-insensitively.
            Assert.False(SAFPSetup.GetDEVNames(@"\\printsrv\Bob's Colour", ref device, ref driver, ref port));
            Assert.Equal(@"\\PRINTSRV\Bob's Colour", device);
            Assert.Equal("Generic PostScript Driver", driver);
            Assert.Equal(@"\\PRINTSRV\Bob's Colour", port);
        }

        [Fact]
        public void GetDEVNamesLeavesArgumentsWhenNoPrinterMatches()
        {
            // Non-empty starting values let the test tell unchanged arguments from cleared ones.
            string device = "device", driver = "driver", port = "port";
            Assert.False(SAFPSetup.GetDEVNames("No Such Printer", ref device, ref driver, ref port));
            Assert.Equal("device", device);
            Assert.Equal("driver", driver);
            Assert.Equal("port", port);
        }
    }
}
