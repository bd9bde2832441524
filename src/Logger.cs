namespace Crawler
{
    using System;

    /// <summary>
    /// Logs each web resource that has been dumped.
    /// </summary>
    public static class Logger
    {
        public static void LogFile(String name)
        {
            Console.WriteLine("Dumped " + name);
        }
    }
}
