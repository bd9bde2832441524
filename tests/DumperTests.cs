namespace Crawler.Tests
{
    using System;
    using System.IO;
    using Xunit;

    /// <summary>
    /// Tests of the Dumper's jobs.
    /// </summary>
    public class DumperTests
    {
        private String folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        [Fact]
        public void CreateDirectoryStructureMakesTheFoldersOfAPath()
        {
            String path = folder + "/site.org/img/a.png";
            new Dumper().CreateDirectoryStructure(path);
            new Dumper().CreateDirectoryStructure(path);
            Assert.True(Directory.Exists(Path.Combine(folder, "site.org", "img")));
        }
    }
}
