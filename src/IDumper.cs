namespace Crawler
{
    using System;

    /// <summary>
    /// Contract declaration for Dumper
    /// Dumping is a process of organising the structure of a web repository,
    /// and flushing the resources into the local hard disk according to the
    /// domain site that they have been crawled at.
    /// </summary>
    public interface IDumper
    {
        /// <summary>
        /// Creates the local directory structure according to the web 
        /// resource path and segregation policy.
        /// </summary>
        void CreateDirectoryStructure(string filePath);

        /// <summary>
        /// Notifies the Dumper about the addition of a new entry into Mapper.
        /// Called by the observable delegate when an entry gets added to
        /// Mapper graph. 
        /// </summary>
        /// <param name="sender">Mapper object</param>
        /// <param name="args">EntryAddedToMapperArgs</param>
        void NotifyDumperAboutEntryAdditionToMapper(Object sender, EntryAddedToMapperArgs args);
    }
}
