using System;
using System.Runtime.InteropServices;

namespace LorveDex.GeoDatabase
{
    /// <summary>
    /// The GeoRelation CM93 version of IEnumGeoObjectRelations interface enumerates IGeoObject interfaces.
    /// </summary>
    [ComImport]
    [Guid("253F1307-4BA6-11D1-D0D3-D1C82DCCDDCF")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEnumGeoObjectRelations
    {
        /// <summary>
        /// Object's owner or parrent (IGeoObject - for example).
        /// </summary>
        Object Owner
        {
            // Owner is marshaled as IUnknown, so callers must cast to reach the owning object.
            [return: MarshalAs(UnmanagedType.IUnknown)]
            get;
        }
        /// <summary>
        /// Get the next geo feature.
        /// </summary>
        /// <param name="nItemsRequested">Specifies the number of item to retrieve.</param>
        /// <param name="ppIGeoObject">Receives an array of newly initialized IGeoObject structures.</param>
        /// <param name="pnItemsFetched">Receives the number of item retrieved.</param>
        /// <returns>S_OK - enumeration continues,  S_FALSE - enumeration ended.</returns>
        [PreserveSig]
        [return: MarshalAs(UnmanagedType.Error)]
        Int32 Next([In] UInt32 nItemsRequested, [Out, MarshalAs(UnmanagedType.Interface)] out IGeoObject ppIGeoObject, [Out] out UInt32 pnItemsFetched);
        /// <summary>
        /// Get the next geo-feature's GUID
        /// </summary>
        /// <param name="nItemsRequested">Specifies the number of item to retrieve.</param>
        /// <param name="paGuids">Object IDs.</param>
        /// <param name="pnItemsFetched">Receives the number of item retrieved.</param>
        void NextGUID([In] UInt32 nItemsRequested, [Out] out Guid paGuids, [Out] out UInt32 pnItemsFetched);
        /// <summary>
        /// Skips over a specified number of tuples to examine and retrieve.
        /// </summary>
        /// <param name="nItems">Number of items to skip.</param>
        void Skip([In] UInt32 nItems);
        /// <summary>
        /// Resets enumeration sequence to the beginning.
        /// </summary>
        void Reset();
        /// <summary>
        /// Creates another enumerator that contains the same enumeration state as the current one.
        /// </summary>
        /// <returns>If they fail, they return NULL.</returns>
        [return: MarshalAs(UnmanagedType.Interface)]
        IEnumGeoObjectRelations Clone();
    }
}
