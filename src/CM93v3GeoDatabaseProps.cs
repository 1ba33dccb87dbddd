namespace LorveDex.GeoDatabase
{
    /// <summary>
    /// CM93v3 geodatabase production specification section's flags.
    /// </summary>
    public enum CM93V3_PR_SUPPSECTION_FLAGS
    {
        /// <summary>
        /// These values match the highlight bits in CM93v3SupplimentaryDataFlagsEnum (0x2, 0x4,
        /// 0x8), so both enums describe the same state word.
        /// </summary>
        CM93V3_PR_PRODSPECSECT_F_HIGHLIGHTED_ALWAYS     = 0x2,      //objects highlighted of this prod-spec section always; not only after selection
        /// <summary>
        /// The ALWAYS and ONDEMAND bits are read together to decide which features get highlighted.
        /// </summary>
        CM93V3_PR_PRODSPECSECT_F_HIGHLIGHTED_ONDEMAND   = 0x4,      //objects highlighted of this prod-spec section on demand; define with the flag CM93V3_PR_PRODSPECSECT_F_HIGHLIGHTED_ALWAYS which highlighted features are highlighted at this level
        /// <summary>
        /// When this bit is clear, highlighted objects get a changed color rather than the mask
        /// color.
        /// </summary>
        CM93V3_PR_PRODSPECSECT_F_OBJMASKED_ONDEMAND     = 0x8,      //objects highlighted of this prod-spec section on demand must be highlighted with the mask color, otherwise if the flag not set then changed/highlighted color setting to them
    }

    /// <summary>
    /// CM93/3 GeoDatabase property ids.
    /// </summary>
    public enum CM93v3GeoDatabaseProps
    {
        CM93V3_PR_METRICS_FORMAT_VERSION    = 100,              //Metrics format version
        CM93V3_PR_LOAD_TERMINATED_DATASETS  = 101,              //load terminated datasets next after this
        /// <summary>
        /// Database-level IDs run from 100, clear of the dataset properties that start at 201.
        /// </summary>
        CM93V3_PR_PRODSPECSECT_STATE        = 102,              //state product specification section (used for supplementary data)
        CM93V3_PR_PRODSPECSECT_DESCRIPTION  = 103,              //get description product specification section
        CM93V3_PR_PRODSPECSECT_COMMENT      = 104,              //get comment product specification section
        CM93V3_PR_PRODSPECSECT_PRESENT      = 105,              //check existing of the product specification section in the database
        /// <summary>
        /// Exclude and include are separate IDs that act on the same cached or renderable section
        /// list.
        /// </summary>
        CM93V3_PR_PRODSPECSECT_EXCLUDE      = 106,              //exclude/include product specification section in/from the supplementary data cached/renderable array
        CM93V3_PR_PRODSPECSECT_INCLUDE      = 107,              //include/exclude product specification section in/from the supplementary data cached/renderable array
        /// <summary>
        /// IDs jump from 107 to 120, so the range is not contiguous.
        /// </summary>
        CM93V3_PR_EXTERNAL_CACHE            = 120,              //external cache
        CM93V3_PR_DB_FLAGS                  = 121,              //cm93v3 db flags
        CM93V3_PR_DB_SUPPS_STATE            = 122,              //state supplementary data (got from AreaSet)
    }
}
