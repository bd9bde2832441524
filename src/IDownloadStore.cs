namespace Crawler
{
    /// <summary>
    /// Contract of the store that holds the downloaded web resources.
    /// </summary>
    public interface IDownloadStore
    {
        IResourceReference GetResource(IKey key);
    }
}
