/*
 * Checks that CommandLine.Parse turns dash or slash options into ArgPairs entries, a bare flag
 * reading "true", and keeps the remaining words, program name included, in Params.
 */
using GalleRex.BrowserOne;
using Xunit;

namespace BrowserOne.Tests
{
    public class CommandLineTests
    {
        [Fact]
        public void StartOptionsAreParsedAsProgramMainReadsThem()
        {
            CommandArgs args = CommandLine.Parse(new[] { "BrowserOne.exe", "file.gsf", "-version", "-Module=Hercola", "/sync" });
            Assert.Equal("true", args.ArgPairs["version"]);
            // The key is read lowercased, while the value after "=" keeps its case.
            Assert.Equal("Hercola", args.ArgPairs["module"]);
            Assert.Equal("true", args.ArgPairs["sync"]);
            Assert.Equal(new[] { "BrowserOne.exe", "file.gsf" }, args.Params);
        }
    }
}
