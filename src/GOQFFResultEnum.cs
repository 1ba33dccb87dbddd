namespace LorveDex.GeoDatabase
{
    /// <summary>
    /// Geo-object query filter function results.
    /// </summary>
    public enum GOQFFResultEnum : uint
    {
        /// <summary>
        /// The filter returns one of these values for each object: OK accepts it, SKIP leaves it
        /// out, and BREAK stops the query.
        /// </summary>
        OK      = 0,
        SKIP    = 1,
        BREAK   = 2,
    }
}
