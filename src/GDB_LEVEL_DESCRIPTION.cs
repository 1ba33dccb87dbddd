using System;
using System.Runtime.InteropServices;

namespace LorveDex.GeoDatabase
{
    /// <summary>
    /// This structure describes single compilation level of GeoDatabase. Use GDB_LEVEL_DESCRIPTION with IGeoDatabase::GetLevelsDescription to enumerate predefined compilation scale level raster specified.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct GDB_LEVEL_DESCRIPTION
    {
        /// <summary>
        /// Compilation scale level.
        /// </summary>
        public Int32 Level;
        /// <summary>
        /// Minimum scale denominator for the compilation scale level.
        /// </summary>
        public UInt32 MinScale;
        /// <summary>
        /// Maximum scale denominator for the compilation scale level.
        /// </summary>
        public UInt32 MaxScale;
    }
}
