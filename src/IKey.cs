namespace Crawler
{
    /// <summary>
    /// Contract of the key of a crawled web resource.
    /// </summary>
    public interface IKey
    {
    }
}
