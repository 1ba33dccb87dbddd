using System;
using System.Runtime.InteropServices;
using System.Linq;

using LorveDex.GeoTypes;

namespace LorveDex.GeoDatabase
{
    //================================================================================
    // Interface IGeoDataSet
    /// <summary>
    /// The IGeoDataSet interface encapsulates common functionality for many types of capture and classification.
    /// </summary>
    //================================================================================
    [ComImport]
    [Guid("253F1304-4BA6-11D1-D0D3-D1C82DCCDDCF")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IGeoDataSet
    {
        /// <summary>
        /// Object’s owner or parent.
        /// </summary>
        CM93v3Database Owner
        {
            // Owner is declared as CM93v3Database, the database's coclass interface, which derives
            // from IGeoDatabase.
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// Dataset's Topic GUID
        /// </summary>
        Guid TopicID
        {
            get;
        }
        /// <summary>
        /// The dataset’s type ID of ClsdscVoid.
        /// </summary>
        Guid GUID
        {
            get;
        }
        /// <summary>
        /// Dataset's scale
        /// </summary>
        UInt32 Scale
        {
            get;
        }
        /// <summary>
        /// Dataset's boarders.
        /// </summary>
        GeoRect Boundaries
        {
            get;
        }
        /// <summary>
        /// Dataset's coverege.
        /// The spatial extent of a pixel group.
        /// </summary>
        GeoCover Coverage
        {
            get;
        }
        /// <summary>
        /// Dateset's name.
        /// </summary>
        String Name
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        /// <summary>
        /// Placeholder that keeps the vtable slot order; removing it or reordering members shifts
        /// every later method to the wrong native entry.
        /// </summary>
        void STUB_Description();
        /// <summary>
        /// The data header A CDataSetDescriptor structure.
        /// </summary>
        Object Header
        {
            // Arrives as a VARIANT-marshaled object; its shape depends on the dataset type.
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
        }
        /// <summary>
        /// Creates an IUnknown-derived enumerator used to run through all loaded polygons (boundaries).
        /// This method creates a new IUnknown-derived enumerator that allows access to the object on the list of boundaries.
        /// You can control the position of the current entry in the enumerator by calling the IUnknown::Next to position to the next entry,
        /// or IUnknown::Skip to skip a certain number of elements from the current entry.
        /// You can position to a specific spot in the list by using IUnknown::Reset to go to the beginning.
        /// </summary>
        /// <returns>A pointer to the new enumerator on success.</returns>
        [return: MarshalAs(UnmanagedType.IUnknown)]
        Object EnumBoundaries();
        /// <summary>
        /// Retrieves a pointer to a requested feature by ID.
        /// </summary>
        /// <param name="GUID">A specific Object IDentification Code used to request a specific feature.</param>
        /// <returns>Returns the pointer to the request IGeoObject structure.</returns>
        [return: MarshalAs(UnmanagedType.Interface)]
        IGeoObject GetObjectByGUID([In] ref Guid GUID);
        /// <summary>
        /// Create one-directional iterator to the geo-objects. Use this iterator if you need store objects.
        /// </summary>
        /// <returns>Return the iterator pointer or NULL if out of memory</returns>
        [return: MarshalAs(UnmanagedType.Interface)]
        IGeoObjectIterator CreateObjectIterator();
        /// <summary>
        /// The data string length in bytes (without terminator).
        /// </summary>
        /// <returns>The data string length in bytes (without terminator)</returns>
        UInt32 GetNameLength();
        /// <summary>
        /// Gets the name of the geodatabase.
        /// </summary>
        /// <param name="dwBufferSize">The size of the buffer.</param>
        /// <param name="pszName">The buffer to hold name string of the geodatabase.</param>
        /// <returns>S_OK if successful.</returns>
        [PreserveSig]
        [return: MarshalAs(UnmanagedType.Error)]
        Int32 GetName([In] UInt32 dwBufferSize, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] Char[] pszName);
        /// <summary>
        /// Get the specified attribute for a given feature.
        /// </summary>
        /// <param name="iCode">A classification code. Use ComGeoDatabase predefined ID's.</param>
        /// <returns>The attribute interface or NULL if no such attribute found.</returns>
        [return: MarshalAs(UnmanagedType.Interface)]
        IGeoAttribute GetAttribute([In] Int32 iCode);
        /// <summary>
        /// Creates an IUnknown-derived enumerator used to run through all attributes associated with the current dataset.
        /// This method creates a new IUnknown-derived enumerator that allows access to the object on the list of boundaries.
        /// You can control the position of the current entry in the enumerator by calling the IUnknown::Next to position to the
        /// next entry, or IUnknown::Skip to skip a certain number of elements from the current entry. You can position to a specific spot in the list by using IUnknown::Reset to go to the beginning.
        /// </summary>
        /// <returns>A pointer to the new enumerator on success.</returns>
        [return: MarshalAs(UnmanagedType.Interface)]
        IEnumGeoAttribute EnumAttributes();
        /// <summary>
        /// The interface is an enumerator of features within the Dataset offered by the CD93/3 DataServer API.
        /// </summary>
        /// <returns>Returns the IEnumIGeoMetrics interface.</returns>
        [return: MarshalAs(UnmanagedType.IUnknown)]
        Object EnumGeoMetricsNodes();
        /// <summary>
        /// The interface is an enumerator of features within the Dataset offered by the CD93/3 DataServer API.
        /// </summary>
        /// <returns>Returns the IEnumIGeoMetrics interface.</returns>
        [return: MarshalAs(UnmanagedType.IUnknown)]
        Object EnumGeoMetricsEdges();
        /// <summary>
        /// The interface is an enumerator of features within the Dataset offered by the CD93/3 DataServer API.
        /// </summary>
        /// <returns>Returns the IEnumIGeoMetrics interface.</returns>
        [return: MarshalAs(UnmanagedType.IUnknown)]
        Object EnumGeoMetricsCurves();
        /// <summary>
        /// The interface is an enumerator of features within the Dataset offered by the CD93/3 DataServer API.
        /// </summary>
        /// <returns>Returns the IEnumIGeoMetrics interface.</returns>
        [return: MarshalAs(UnmanagedType.IUnknown)]
        Object EnumGeoMetrics3ds();
        /// <summary>
        /// Retrieves a pointer to a requested feature by ID.
        /// </summary>
        /// <param name="GUID">A specific Object IDentification Code used to request a specific feature.</param>
        /// <returns>Returns the IGeoMetrics COM pointer.</returns>
        [return: MarshalAs(UnmanagedType.IUnknown)]
        Object GetGeoMetricsByGUID([In] ref Guid GUID);
        /// <summary>
        /// Retrieves a dataset property.
        /// </summary>
        /// <param name="idProperty">Property id (set of constants CM93_PR_XXX etc.).</param>
        /// <returns>Packed into VARIANT structure property value.</returns>
        Object this[Int32 idProperty]
        {
            // The indexer maps to a native property getter that takes the property ID, with the
            // value returned as a VARIANT.
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
        }
    }
}
