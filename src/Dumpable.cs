namespace Crawler
{
    using System;

    /// <summary>
    /// A crawled web resource whose contents are text to be dumped.
    /// </summary>
    public class Dumpable : IResourceReference
    {
        private String contents;

        public Dumpable(String contents)
        {
            this.contents = contents;
        }

        public String StreamDump()
        {
            return contents;
        }
    }
}
