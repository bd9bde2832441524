/*
 * Writes crawled resources to disk as the mapper reports new entries. Each notification adds to a
 * pending count, and the handler then takes key/path pairs from the mapper and looks each key up
 * in the download store. It either writes the resource's text dump to the path or moves the file
 * the dump names there, creating parent directories first.
 */
namespace Crawler
{
    using System;
    using System.IO;
    using System.Web.UI;

    /// <summary>
    /// Dumper class that provides abilities to dump contents of crawled web
    /// resources into local hard disk.
    /// </summary>
    public class Dumper : IDumper
    {
        private ICentralFactory factory;
        private IDownloadStore downloadStore;
        private IResourceReference resourceReference;

        public IMapper mapper;
        public int notificationCount = 0;
        public bool dumping = false;

        public Dumper() { }

        public Dumper(ICentralFactory factory)
        {
            this.factory = factory;
            downloadStore = factory.GetDownloadStore();
            mapper = factory.GetMapper();
        }

        /// <summary>
        /// Creates the local directory structure according to the web 
        /// resource path and segregation policy.
        /// </summary>
        public void CreateDirectoryStructure(String filePath)
        {
            filePath = filePath.Replace('/', Path.DirectorySeparatorChar);
            // Normalises slashes, then drops the last segment, so "site/a/b.html" becomes "site\a"
            // on Windows; a path with no separator makes Substring throw.
            filePath = filePath.Substring(0, filePath.LastIndexOf(Path.DirectorySeparatorChar));
            if (!Directory.Exists(filePath))
                Directory.CreateDirectory(filePath);
        }    

        private void CopyDumpableFile(String htmlDump, String destinationPath)
        {
            this.CreateDirectoryStructure(destinationPath);
            // Existing files are left untouched, and write failures are ignored.
            if (!File.Exists(destinationPath))
            {
                try
                {
                    StreamWriter sw = File.CreateText(destinationPath);
                    sw.Write(htmlDump);
                    sw.Close();
                }
                catch (Exception)
                { }
            }
        }

        private void CopyNonDumpableFile(String sourcePath, String destinationPath)
        {
            CreateDirectoryStructure(destinationPath);
            try
            {
                // Here the dump is taken as the path of a file already on disk, which is moved
                // rather than copied.
                File.Move(sourcePath, destinationPath);
            }
            catch (IOException)
            { }
        }

        private void CopyFile(IKey key, String destinationPath)
        {
            dumping = true;
            try
            {
                resourceReference = downloadStore.GetResource(key);

                if (resourceReference is Dumpable)
                    CopyDumpableFile(resourceReference.StreamDump(), destinationPath);
                else
                    CopyNonDumpableFile(resourceReference.StreamDump(), destinationPath);

                Logger.LogFile(key.ToString());
            }
            finally
            {
                dumping = false;
            }
        }

        public void NotifyDumperAboutEntryAdditionToMapper(Object sender, EntryAddedToMapperArgs args)
        {
            notificationCount++;
            // A notification raised while a copy is running only increments the count, and this
            // loop picks it up afterwards.
            while (notificationCount > 0 && !dumping)
            {
                Pair p = mapper.GetNext();
                notificationCount--;
                this.CopyFile(p.First as IKey, p.Second as String);
            }
        }
    }
}
