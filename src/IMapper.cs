namespace Crawler
{
    using System.Web.UI;

    /// <summary>
    /// Contract of the Mapper of crawled web resources to local paths.
    /// </summary>
    public interface IMapper
    {
        Pair GetNext();
    }
}
