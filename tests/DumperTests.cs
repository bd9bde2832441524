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
        private String folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        [Fact]
        public void CreateDirectoryStructureMakesTheFoldersOfAPath()
        {
            String path = folder + "/site.org/img/a.png";
            new Dumper().CreateDirectoryStructure(path);
            new Dumper().CreateDirectoryStructure(path);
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
            crawler.Add("site.org/", page, new Dumpable("second"));
            crawler.Add("site.org/a.png", image, new Download(download));
            crawler.Add("site.org/b.png", folder + "/b.png", new Download(download));
            Assert.Equal("first", File.ReadAllText(page));
            Assert.Equal("bytes", File.ReadAllText(image));
            Assert.False(File.Exists(download));
        }
    }
}
