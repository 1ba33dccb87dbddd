namespace LorveDex.GeoDatabase
{
    /// <summary>
    /// CM93/3 DataSets Supplementary Data propertie's ids.
    /// </summary>
    public enum CM93v3GeoDatabaseDSProps
    {
        CM93V3_PR_COMF                      = 201,              //numeric description of Compilation scale level of dataset
        CM93V3_PR_SOMF                      = 202,              //numeric description of source magnification factor of a dataset
        /// <summary>
        /// The origin is held apart from the unsigned coordinates so that positions can pass the
        /// 32-bit unsigned limit.
        /// </summary>
        CM93V3_PR_DSCU_X_ORG                = 203,              //X origin of dataset coordinate unit scaling: allow to exceed UINT value overflow limit - meters
        CM93V3_PR_DSCU_Y_ORG                = 204,              //Y origin of dataset coordinate unit scaling: allow to exceed UINT value overflow limit - meters
        /// <summary>
        /// Paired with the X origin: scaled coordinate units are mapped onto meters from that
        /// origin.
        /// </summary>
        CM93V3_PR_DSCU_X_SCL                = 205,              //X dataset coordinate unit scaling
        CM93V3_PR_DSCU_Y_SCL                = 206,              //Y dataset coordinate unit scaling
        CM93V3_PR_INTU                      = 207,              //dataset's Intended usage
        CM93V3_PR_AALL                      = 249,              //dataset's Autopath (marine routes) alarm quality 
        CM93V3_PR_NALL                      = 250,              //dataset's Autopath (marine routes) inner navigation alarm quality
        /// <summary>
        /// Numbering jumps from 207 to 249 here, so these IDs are not contiguous and can't be used
        /// as array indices.
        /// </summary>
        CM93V3_PR_SUITABILITY               = 251,              //AreaSet's filter level
        /// <summary>
        /// Holds the section flag word whose bits are given by CM93v3SupplimentaryDataFlagsEnum.
        /// </summary>
        CM93V3_PR_PRODSPECSECT_FLAGS        = 252,              //product specification section flags (state)
        CM93V3_PR_PRODSPECSECT_OBJMASKED    = 253,              //product specification section object masking
        CM93V3_PR_PRODUCING_AGENCY          = 254,              //producing agency
        CM93V3_PR_SOURCE_PRODUCING_AGENCY   = 255,              //producing agency of the data source
        CM93V3_PR_SOURCE_TYPE               = 256,              //source type
        CM93V3_PR_DS_FLAGS                  = 257,              //dataset's flags
        CM93V3_PR_PRODSPECSECT_ID           = 258,              //product specification section ID of a dataset
    }
}
