namespace Crawler
{
    /// <summary>
    /// Contract of the crawler's central factory, which hands out the
    /// download store and the Mapper.
    /// </summary>
    public interface ICentralFactory
    {
        IDownloadStore GetDownloadStore();

        IMapper GetMapper();
    }
}
