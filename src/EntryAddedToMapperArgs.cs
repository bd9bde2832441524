namespace Crawler
{
    using System;

    /// <summary>
    /// Arguments of the event raised when an entry is added to the Mapper.
    /// </summary>
    public class EntryAddedToMapperArgs : EventArgs
    {
    }
}
