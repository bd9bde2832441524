namespace Crawler
{
    using System;

    /// <summary>
    /// Contract of a crawled web resource: StreamDump gives the text of a
    /// Dumpable, or else the path of the downloaded file.
    /// </summary>
    public interface IResourceReference
    {
        String StreamDump();
    }
}
