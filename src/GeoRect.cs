using System;

namespace LorveDex.GeoTypes
{
    /// <summary>
    /// Geographic rectangle given by its four edges.
    /// </summary>
    public struct GeoRect
    {
        /// <summary>
        /// Western edge.
        /// </summary>
        public Double Left;
        /// <summary>
        /// Northern edge.
        /// </summary>
        public Double Top;
        /// <summary>
        /// Eastern edge.
        /// </summary>
        public Double Right;
        /// <summary>
        /// Southern edge.
        /// </summary>
        public Double Bottom;
    }
}
