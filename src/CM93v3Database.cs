using System.Runtime.InteropServices;

namespace LorveDex.GeoDatabase
{
    /// <summary>
    /// Coclass interface of the CM93/3 GeoDatabase object: it is IGeoDatabase, and the object also answers
    /// IGeoDatabaseDictionary, ICM93v3GeoDatabaseSupplementaryDataManager, IGeoProperties and IGeoDatabaseInternal.
    /// </summary>
    [ComImport]
    [Guid("253F1301-4BA6-11D1-D0D3-D1C82DCCDDCF")]
    public interface CM93v3Database : IGeoDatabase
    {
    }
}
