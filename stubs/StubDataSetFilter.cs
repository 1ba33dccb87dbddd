// Stand-in for the native CM93/3 GeoDatabase COM server, which these machines cannot have.
using System;
using System.Linq;

using LorveDex.GeoTypes;

namespace LorveDex.GeoDatabase.Stubs
{
    /// <summary>
    /// Region, scale and level filter of datasets: scales of 0 and levels of -1 are not defined, an empty region is none.
    /// </summary>
    public struct StubDataSetFilter
    {
        public GeoCover Region;
        public UInt32 Scale, ScaleMin, ScaleMax;
        public Int32 Level, LevelMin, LevelMax;

        public StubDataSetFilter()
        {
            Level = LevelMin = LevelMax = -1;
        }

        public Boolean Passes(StubDataSet dataSet)
        {
            GeoRect region = Region.BoundingRect, bounds = dataSet.Boundaries;
            UInt32 scale = Scale;
            return (Region.Equals(new GeoCover()) || Overlap(region.Left, region.Right, bounds.Left, bounds.Right) && Overlap(region.Bottom, region.Top, bounds.Bottom, bounds.Top))
                && (ScaleMin == 0 || dataSet.Scale >= ScaleMin) && (ScaleMax == 0 || dataSet.Scale <= ScaleMax)
                && (scale == 0 || dataSet.Database.Data.Levels.Any(l => l.Level == dataSet.Level && l.MinScale <= scale && scale <= l.MaxScale))
                && (Level == -1 || dataSet.Level == Level) && (LevelMin == -1 || dataSet.Level >= LevelMin) && (LevelMax == -1 || dataSet.Level <= LevelMax);
        }

        private static Boolean Overlap(Double a1, Double a2, Double b1, Double b2)
        {
            return Math.Max(Math.Min(a1, a2), Math.Min(b1, b2)) <= Math.Min(Math.Max(a1, a2), Math.Max(b1, b2));
        }
    }
}
