using System;
using System.Runtime.InteropServices;

using LorveDex.GeoTypes;

namespace LorveDex.GeoDatabase
{
    //================================================================================
    // Interface IGeoDatabase
    /// <summary>
    /// The IGeoDatabase interface exposes the functions available to the geodatabase layer.
    /// </summary>
    //================================================================================
    [ComImport]
    [Guid("253F1301-4BA6-11D1-D0D3-D1C82DCCDDCF")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IGeoDatabase
    {
        /// <summary>
        /// DEPRICATED METHOD. Geodatabase topic ID is allways CLSDTC_CM93_V3.
        /// </summary>
        void STUB_put_TopicID();
        /// <summary>
        /// Geodatabase topic ID (one of predefined CLSDTC enumeration values).
        /// </summary>
        Guid TopicID
        {
            // Read-only here; the setter slot before it is held by a stub, which keeps the vtable
            // order.
            get;
        }
        /// <summary>
        /// Loads geodatabase with predefined topic.
        /// </summary>
        /// <param name="bstrLabel">Data source path string.</param>
        void Initialize([In, MarshalAs(UnmanagedType.BStr)] String bstrLabel);
        /// <summary>
        /// Find a dataset by its name.
        /// </summary>
        /// <param name="bstrName">The name of the dataset.</param>
        /// <returns>The required dataset interface or NULL if failed.</returns>
        [return: MarshalAs(UnmanagedType.Interface)]
        IGeoDataSet GetDataSetByName([In, MarshalAs(UnmanagedType.BStr)] String bstrName);
        /// <summary>
        /// Find a dataset by its GUID.
        /// </summary>
        /// <param name="GUID">The dataset's IGeoDataSet::GetGUID.</param>
        /// <returns>The required dataset interface or NULL if failed.</returns>
        [return: MarshalAs(UnmanagedType.Interface)]
        IGeoDataSet GetDataSetByGUID([In] ref Guid GUID);
        /// <summary>
        /// DEPRICATED METHOD. Get Dataset description. For more information use IGeoDataSet and other specialized interfaces.
        /// </summary>
        void STUB_GetDataSetDescription();
        /// <summary>
        /// Retrieve a feature by its GUID even if its dataset is not currently loaded. On the first execution cashes related datasets and their headers and at the next execution - use cache to depth of the cm93v3 chain of relation (DSND->CFIL->DSGU...). Use this method to acquire IGeoObject that supports IGeoObjRel.
        /// </summary>
        /// <param name="GUID">Object IDentification Code (GUID).</param>
        /// <returns>Return pointer to IGeoObject interface.</returns>
        [return: MarshalAs(UnmanagedType.Interface)]
        IGeoObject GetObjectByGUID([In] ref Guid GUID);
        /// <summary>
        /// Create newly allocated IGeoDatabaseQuery interface. Calling Release() inside its method - does detroy it.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        IGeoDatabaseQuery CreateQuery();
        /// <summary>
        /// DEPRICATED METHOD.
        /// </summary>
        void STUB_GetCoverage();
        /// <summary>
        /// Set index for objects loaded to memory (create index in advance for cached features).
        /// </summary>
        /// <param name="nEntries">Number of entries.</param>
        /// <param name="paObjectPriorityIndex">Object priority index table</param>
        /// <param name="pdwCookie">Pointer to variable contains returned cookie of created index.</param>
        /// <returns>If the method succeeds, the return value is S_OK. If the method fails, the return value is S_FALSE.</returns>
        [PreserveSig]
        [return: MarshalAs(UnmanagedType.Error)]
        UInt32 CreateObjectPriorityIndex([In] UInt32 nEntries, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] TObjectPriorityIndexEntry[] paObjectPriorityIndex, [Out] out UInt32 pdwCookie);
        /// <summary>
        /// Delete previously created objects priority index.
        /// </summary>
        /// <param name="dwCookie">Object priority index cookie</param>
        void DeleteObjectPriorityIndex([In] UInt32 dwCookie);
        /// <summary>
        /// Create one-directional iterator to the DataSets. Use this iterator if you don't need store objects. Interface is used in conjunction with ::CreateDataSetIterator.
        /// </summary>
        /// <returns>If they fail, they return NULL.</returns>
        [return: MarshalAs(UnmanagedType.Interface)]
        IGeoDataSetIterator CreateDataSetIterator();
        /// <summary>
        /// Get number of compilation scale level rasters.
        /// </summary>
        /// <returns>Number of compilation scale level rasters.</returns>
        UInt32 GetLevelsNumber();
        /// <summary>
        /// Get compilation scale level rasters descriptions.
        /// </summary>
        /// <param name="cLevelsRequsted">Number of requested compilation scale level raster descriptions.</param>
        /// <param name="pcLevelsFetched">Pointer to number of fetched compilation scale level raster descriptions (&lt;= cLevelsRequsted).</param>
        /// <param name="paLevelsDescription">Ordinary array of compilation scale level raster descriptions (non NULL if cLevelsRequsted != 0).</param>
        /// <returns>If the method succeeds, the return value is S_OK. If the method fails, the return value is S_FALSE.</returns>
        [PreserveSig]
        [return: MarshalAs(UnmanagedType.Error)]
        Int32 GetLevelsDescription([In] UInt32 cLevelsRequsted, [Out] out UInt32 pcLevelsFetched, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] GDB_LEVEL_DESCRIPTION[] paLevelsDescription);
        /// <summary>
        /// Gets the name of the DB.
        /// </summary>
        /// <returns>DB name.</returns>
        String Name
        {
            // Declared last, so it occupies the final vtable slot; adding members before it would
            // break the layout.
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
    }
}
