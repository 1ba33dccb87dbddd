// Stand-in for the native CM93/3 GeoDatabase COM server, which these machines cannot have.
using System;

namespace LorveDex.GeoDatabase.Stubs
{
    /// <summary>
    /// A metrics entry of a dataset (boundary polygon, node, edge, curve or 3-D points), as the data file gives it.
    /// </summary>
    public class StubMetrics
    {
        public Guid GUID;
        /// <summary>
        /// Coordinates, longitude and latitude pairs.
        /// </summary>
        public Double[] Points = Array.Empty<Double>();
    }
}
