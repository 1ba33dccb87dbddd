using System.Linq;

namespace LorveDex.GeoDatabase
{
    /// <summary>
    /// CM93/3 geodatabase DataSets properties' flags.
    /// </summary>
    public enum CM93v3SupplimentaryDataFlagsEnum : uint
    {
        /// <summary>
        /// Bits combine in one state word; the highlight bits are read through HighlightedMask.
        /// </summary>
        SectionOn                   = 0x1,                               //flag: section is on by default (will displayed or not, can be changed by state database interface methods)
        /// <summary>
        /// Mask of 0x6 covers HighlightedAlways (0x2) and HighlightedDemand (0x4), so both can be
        /// cleared or tested together.
        /// </summary>
        HighlightedMask             = 0x6,                               //mask for flags highlighted
        HighlightedAlways           = 0x2,                               //flag: objects should be highlighted always
        HighlightedDemand           = 0x4,                               //flag: objects should be highlighted after selecion on demand
        ObjMaskedOnDemand           = 0x8,                               //flag: this supplimentary information should by masked (color will changed and can be demasked) by object onDemand selection
        Transparent                 = 0x10,                              //flag: this dataset should been drawn transparently (if it possible)
        NonClipped                  = 0x20,                              //flag: this dataset should been drawn without regarding to get clip area - to draw all dataset area
        /// <summary>
        /// Bit 0x8000 sits well above the display bits, so it can be set without disturbing them.
        /// </summary>
        Excluded                    = 0x8000,                            //flag: this dataset was excluded from the list
    }
}
