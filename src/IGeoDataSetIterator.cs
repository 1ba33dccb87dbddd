using System;
using System.Runtime.InteropServices;

using LorveDex.GeoTypes;

namespace LorveDex.GeoDatabase
{
    /// <summary>
    /// IGeoDataSetIterator interface enumerates Dataset COM sub-objects, i.e. interfaces implemented by instances of the CLSID_GeoDataSet coclass.
    /// </summary>
    [ComImport]
    [Guid("253F1309-4BA6-11D1-D0D3-D1C82DCCDDCF")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IGeoDataSetIterator
    {
        /// <summary>
        /// DLL owner.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        IGeoDatabase get_Owner();
        /// <summary>
        /// Sets the current iterator to filter geo-objects have metrics intersect the specified region and have scale boundaries in specified range.
        /// </summary>
        /// <param name="gcRegion">The specified filter region. Use NULL_GEOREGION to remove region filter.</param>
        /// <param name="dwScaleMin">The minimum scale. Use 0 value to not defined.</param>
        /// <param name="dwScaleMax">The maximum scale. Use 0 value to not defined.</param>
        /// <returns>S_OK - ok, S_FALSE - no thematic datasets found</returns>
        [PreserveSig]
        [return: MarshalAs(UnmanagedType.Error)]
        Int32 SetMetricsFilter([In] ref GeoCover gcRegion, [In] UInt32 dwScaleMin, [In] UInt32 dwScaleMax);
        /// <summary>
        /// Retrieves the next requested number of objects in the enumeration sequence. If the number of objects remaining in the enumeration sequence is less than the requested number, the retrieved object is less than number requested.
        /// </summary>
        /// <param name="nItemsRequested">Number of objects requested.</param>
        /// <param name="pGuids">Retrieved object IDs.</param>
        /// <param name="ItemsFetched">Number of objects fetched 0..nItemsRequested.</param>
        /// <returns>S_OK - enumeration continues, S_FALSE - enumeration ended</returns>
        [PreserveSig]
        [return: MarshalAs(UnmanagedType.Error)]
        Int32 Next([In] UInt32 nItemsRequested, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] Guid[] pGuids, [Out] out UInt32 ItemsFetched);
        /// <summary>
        /// Retrieves the next requested number of objects in the enumeration sequence. If the number of objects remaining in the enumeration sequence is less than the requested number, the retrieved object is less than number requested.
        /// </summary>
        /// <param name="nItemsRequested">Number of objects requested.</param>
        /// <param name="pIGeoDataSet">Retrieved IGeoDataSet interfaces.</param>
        /// <param name="ItemsFetched">Number of objects fetched 0..nItemsRequested.</param>
        /// <returns>S_OK - enumeration continues, S_FALSE - enumeration ended</returns>
        [PreserveSig]
        [return: MarshalAs(UnmanagedType.Error)]
        Int32 NextIGeoDataSet([In] UInt32 nItemsRequested, [Out, MarshalAs(UnmanagedType.Interface)] out IGeoDataSet pIGeoDataSet, [Out] out UInt32 ItemsFetched);
        /// <summary>
        /// Skips a specified number of objects in the enumeration sequence.
        /// </summary>
        /// <param name="Items">Number of objects to skip.</param>
        /// <returns>S_OK if successful, or S_FALSE if the end of the sequence was reached before the requested number of objects was skipped.</returns>
        [PreserveSig]
        [return: MarshalAs(UnmanagedType.Error)]
        Int32 Skip([In] UInt32 Items);
        /// <summary>
        /// Resets the enumeration sequence to the beginning.
        /// </summary>
        void Reset();
        /// <summary>
        /// Creates a new enumerator object that contains the same enumeration state as the current one.
        /// Using this method, a client can record a particular point in the enumeration sequence, and return to that point at a later time.
        /// The new enumerator supports the same interface as the original one.
        /// </summary>
        /// <returns>If they fail, they return NULL.</returns>
        [return: MarshalAs(UnmanagedType.Interface)]
        IGeoDataSetIterator Clone();
        /// <summary>
        /// Sets the current iterator to next prefeeble datasets from the view.
        /// </summary>
        /// <param name="gcRegion">The specified filter region. Use NULL_GEOREGION to remove region filter.</param>
        /// <param name="idLevelMin">The minimum scale value ID. Use -1 to not defined.</param>
        /// <param name="idLevelMax">The maximum scale value ID. Use -1 to not defined.</param>
        /// <returns>S_OK - ok, S_FALSE - no thematic datasets found</returns>
        [PreserveSig]
        [return: MarshalAs(UnmanagedType.Error)]
        Int32 SetLevelsFilter([In] ref GeoCover gcRegion, [In] Int32 idLevelMin, [In] Int32 idLevelMax);
    }
}
