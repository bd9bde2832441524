namespace Crawler
{
    using System.Web.UI;

    /// <summary>
    /// Contract of the Mapper: GetNext gives the next Pair of the
    /// resource's IKey and its local path.
    /// </summary>
    public interface IMapper
    {
        Pair GetNext();
    }
}
