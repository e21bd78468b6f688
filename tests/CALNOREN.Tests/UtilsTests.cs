/*
 * Tests how Utils splits a command line into a program path and arguments, and how it checks icon
 * locations.
 */
using RegScanner;
using Xunit;

namespace CALNOREN.Tests
{
    public class UtilsTests
    {
        [Fact]
        public void CommandLinesAreSplitIntoProgramAndArguments()
        {
            string path, args;
            Assert.True(Utils.ExtractArguments("\"/bin/sh\" -c true", out path, out args));
            Assert.Equal("/bin/sh", path);
            Assert.Equal("-c true", args);
            Assert.True(Utils.ExtractArguments("/bin/sh -c", out path, out args));
            // The program part must exist: a path the test expects to be absent makes extraction
            // fail.
            Assert.False(Utils.ExtractArguments(Reg.Missing + " -c", out path, out args));
            // A program path with spaces and no quotes is found by the second form only.
            string dir = Reg.TempDir() + "/with space";
            System.IO.Directory.CreateDirectory(dir);
            System.IO.File.WriteAllText(dir + "/app", "");
            // The first form stops at the space in the folder name, while the second finds the
            // full path with the space and leaves the rest as arguments.
            Assert.False(Utils.ExtractArguments(dir + "/app /s", out path, out args));
            Assert.True(Utils.ExtractArguments2(dir + "/app /s", out path, out args));
            Assert.Equal(dir + "/app", path);
            Assert.Equal("/s", args);
        }

        [Fact]
        public void IconLocationsMayCarryAnIndex()
        {
            // A trailing icon index after a comma and surrounding quotes are both accepted.
            Assert.True(Utils.IconExists("/bin/sh,0"));
            Assert.True(Utils.IconExists("\"/bin/sh\""));
            Assert.False(Utils.IconExists(Reg.Missing + ",0"));
        }
    }
}
