namespace Crawler
{
    using System;

    /// <summary>
    /// Contract of a crawled web resource.
    /// </summary>
    public interface IResourceReference
    {
        String StreamDump();
    }
}
