/*
 * Checks Dumper's folder creation directly, and its dump behavior indirectly by adding entries to
 * a MemoryCrawler and reading the files afterwards.
 */
namespace Crawler.Tests
{
    using System;
    using System.IO;
    using Crawler.Example;
    using Xunit;

    /// <summary>
    /// Tests of the Dumper's jobs.
    /// </summary>
    public class DumperTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own random folder that
        /// does not exist yet.
        /// </summary>
        private String folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        [Fact]
        public void CreateDirectoryStructureMakesTheFoldersOfAPath()
        {
            new Dumper().CreateDirectoryStructure(folder + "/site.org/img/a.png");
            Assert.True(Directory.Exists(folder + "/site.org/img"));
        }

        [Fact]
        public void DumpJobWritesPagesKeepsFilesAndMovesDownloads()
        {
            String page = Path.Combine(folder, "index.html");
            String image = Path.Combine(folder, "img", "a.png");
            String download = Path.GetTempFileName();
            File.WriteAllText(download, "bytes");
            MemoryCrawler crawler = new MemoryCrawler();
            crawler.Add("site.org/", page, new Dumpable("first"));
            // Any exception from a null resource is swallowed so that the later adds still run.
            Record.Exception(() => crawler.Add("site.org/c", page, null));
            crawler.Add("site.org/", page, new Dumpable("second"));
            crawler.Add("site.org/a.png", image, new Download(download));
            crawler.Add("site.org/b.png", image, new Download(page));
            // A second page or download sent to an occupied path must not overwrite it, and the
            // download must be moved, not copied.
            Assert.Equal("first", File.ReadAllText(page));
            Assert.Equal("bytes", File.ReadAllText(image));
            Assert.False(File.Exists(download));
        }
    }
}
