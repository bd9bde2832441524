namespace Crawler
{
    /// <summary>
    /// Contract of the crawler's factory of download store and Mapper.
    /// </summary>
    public interface ICentralFactory
    {
        IDownloadStore GetDownloadStore();

        IMapper GetMapper();
    }
}
