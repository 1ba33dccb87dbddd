using System;
using System.Runtime.InteropServices;

namespace LorveDex.GeoDatabase
{
    /// <summary>
    /// IEnumGeoAttribute interface enumerates IGeoAttribute interfaces.
    /// </summary>
    [ComImport]
    [Guid("253F1306-4BA6-11D1-D0D3-D1C82DCCDDCF")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEnumGeoAttribute
    {
        /// <summary>
        /// Object's owner or parrent (IGeoObject - for example).
        /// </summary>
        Object Owner
        {
            // Owner comes back as a raw IUnknown; the caller must cast it to the owner's
            // interface.
            [return: MarshalAs(UnmanagedType.IUnknown)]
            get;
        }
        /// <summary>
        /// Get next attribute.
        /// </summary>
        /// <param name="nItemsRequested">Specifies the number of item to retrieve.</param>
        /// <param name="ppIGeoAttribute">Receives an array of newly initialized IGeoAttribute structures.</param>
        /// <param name="pnItemsFetched">Receives the number of item retrieved.</param>
        /// <returns>S_OK - enumeration continues,  S_FALSE - enumeration ended.</returns>
        [PreserveSig]
        [return: MarshalAs(UnmanagedType.Error)]
        Int32 Next([In] UInt32 nItemsRequested, [Out, MarshalAs(UnmanagedType.Interface)] out IGeoAttribute ppIGeoAttribute, [Out] out UInt32 pnItemsFetched);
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
        /// <returns>Address of a variable that receives the interface pointer requested in riid. Upon successful return, *ppenum contains the requested interface pointer.</returns>
        [return: MarshalAs(UnmanagedType.Interface)]
        IEnumGeoAttribute Clone();
    }
}
