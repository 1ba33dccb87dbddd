using System;
using System.Linq;

namespace LorveDex.GeoDatabase
{
    /// <summary>
    /// Attribute categories/flags enum.
    /// </summary>
    public enum AttributeFlagsEnum : uint
    {
        /// <summary>
        /// Attribute printable in merging from dataset of group A.
        /// </summary>
        GroupA = 0x1,
        /// <summary>
        /// Attribute printable in merging from dataset of group B. Each CM93 attribute belongs to only one group.
        /// </summary>
        GroupB = 0x2,
        /// <summary>
        /// Attribute printable in merging from dataset of group C.
        /// </summary>
        GroupC = 0x4,
        /// <summary>
        /// Attribute unprintable in merging at a level.
        /// </summary>
        Unprintable = 0x8000u,
    }
}
