/*
 * MemoryCrawler serves as factory, download store and mapper at once. Each Add stores the resource
 * under a new URL key, queues the key with its target path, and raises EntryAdded. The constructor
 * wires that event to a Dumper built on this crawler. Main feeds it a text page and a temporary
 * file under an example.org folder inside the first argument.
 */
namespace Crawler.Example
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Web.UI;

    /// <summary>
    /// The crawler around Dumper, in memory.
    /// </summary>
    public class MemoryCrawler : ICentralFactory, IDownloadStore, IMapper
    {
        private Queue<Pair> entries = new Queue<Pair>();
        private Dictionary<IKey, IResourceReference> resources = new Dictionary<IKey, IResourceReference>();

        public event EventHandler<EntryAddedToMapperArgs> EntryAdded;

        public MemoryCrawler()
        {
            // The Dumper is reachable only through this handler. Because it is attached here, the
            // event is never null when Add raises it.
            EntryAdded += new Dumper(this).NotifyDumperAboutEntryAdditionToMapper;
        }

        public void Add(String url, String path, IResourceReference resource)
        {
            // Key keeps default reference equality, so adding the same URL twice gives two
            // separate dictionary entries.
            IKey key = new Key(url);
            resources[key] = resource;
            entries.Enqueue(new Pair(key, path));
            // This is raised only after both stores, so a handler can already reach this entry; an
            // exception thrown by a handler escapes Add.
            EntryAdded(this, new EntryAddedToMapperArgs());
        }

        public IDownloadStore GetDownloadStore()
        {
            return this;
        }

        public IMapper GetMapper()
        {
            return this;
        }

        public IResourceReference GetResource(IKey key)
        {
            return resources[key];
        }

        public Pair GetNext()
        {
            // Pairs come back in the order they were added, and this throws once the queue is
            // empty.
            return entries.Dequeue();
        }
    }

    /// <summary>
    /// A web resource's key: its URL.
    /// </summary>
    public class Key : IKey
    {
        private String url;

        public Key(String url)
        {
            this.url = url;
        }

        public override String ToString()
        {
            return url;
        }
    }

    /// <summary>
    /// A downloaded file: StreamDump gives its path.
    /// </summary>
    public class Download : IResourceReference
    {
        private String path;

        public Download(String path)
        {
            this.path = path;
        }

        public String StreamDump()
        {
            return path;
        }
    }

    /// <summary>
    /// Dumps a page and a downloaded file of example.org into a folder.
    /// </summary>
    public static class Program
    {
        public static void Main(String[] args)
        {
            String site = Path.Combine(args[0], "example.org");
            String file = Path.GetTempFileName();
            File.WriteAllText(file, "image");
            MemoryCrawler crawler = new MemoryCrawler();
            crawler.Add("http://example.org/", Path.Combine(site, "index.html"), new Dumpable("<html>Example</html>"));
            String name = Path.GetFileName(file);
            crawler.Add("http://example.org/img/" + name, Path.Combine(site, "img", name), new Download(file));
        }
    }
}
