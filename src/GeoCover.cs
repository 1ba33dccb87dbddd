namespace LorveDex.GeoTypes
{
    /// <summary>
    /// Geographic region. An all-zero GeoCover (NULL_GEOREGION) is no region.
    /// </summary>
    public struct GeoCover
    {
        /// <summary>
        /// The rectangle bounding the region.
        /// </summary>
        public GeoRect BoundingRect;
    }
}
