using System;
using System.Runtime.InteropServices;

namespace LorveDex.GeoDatabase
{
    /// <summary>
    /// This interface provides an access to cm93v3's multibeam coverage information. This interface also handles all extra information intended for drawing supplementary data cm93v3 section.
    /// </summary>
    [ComImport]
    [Guid("253F135B-4BA6-11D1-D0D3-D1C82DCCDDCF")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ICM93v3GeoDatabaseSupplementaryDataManager
    {
        /// <summary>
        /// Check whether the product specification sections are present.
        /// </summary>
        /// <param name="nItemsRequested">Number of product specification section ID's.</param>
        /// <param name="aSectionIDs">Array of sections id's.</param>
        /// <param name="pcSectionsNumber">Pointer to  the number of section ID's that are in the array (if the check is TRUE then pcSectionsNumber=nItemsRequested).</param>
        [PreserveSig]
        [return: MarshalAs(UnmanagedType.Error)]
        Int32 SectionsArePresent([In] UInt32 nItemsRequested, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] Int32[] aSectionIDs, [Out] out UInt32 pcSectionsNumber);
        /// <summary>
        /// Exclude/include product specification section in the supplementary data rendered/cached array.
        /// </summary>
        /// <param name="idSection">Product specification section ID</param>
        /// <param name="Exclude">Exclude/Include flag.</param>
        void SectionExclude([In] Int32 idSection, [In, MarshalAs(UnmanagedType.Bool)] Boolean Exclude);
        /// <summary>
        /// Get product specification section description.
        /// </summary>
        /// <param name="idSection">Supplementary data production specification section ID</param>
        /// <returns>Product specification section description.</returns>
        [return: MarshalAs(UnmanagedType.BStr)]
        String SectionDescription([In] Int32 idSection);
        /// <summary>
        /// Get commentary about CM93/3 product supplementary data in the specifies production specification section.
        /// </summary>
        /// <param name="idSection">Supplementary data production specification section ID</param>
        /// <returns>Commentary.</returns>
        [return: MarshalAs(UnmanagedType.BStr)]
        String SectionComment([In] Int32 idSection);
        /// <summary>
        /// Supplementary data production specification section's state setter.
        /// </summary>
        /// <param name="idSection">Supplementary data production specification section id</param>
        /// <param name="SecState">Section state</param>
        /// <param name="StateMask">State mask</param>
        void PutSectionState([In] Int32 idSection, [In] UInt32 SecState, [In] UInt32 StateMask);
        /// <summary>
        /// Supplementary data production specification section's state getter.
        /// </summary>
        /// <param name="idSection">Production specification section id</param>
        /// <returns>Section state</returns>
        UInt32 GetSectionState([In] Int32 idSection);
        /// <summary>
        /// Set cm93v3 supplementary data product specification section property.
        /// </summary>
        /// <param name="idSection">Production specification section id</param>
        /// <param name="idProperty">Section's property id</param>
        /// <param name="varProperty">Property value packed into VARIANT structure.</param>
        void PutSectionProperty([In] Int32 idSection, [In] Int32 idProperty, [In, MarshalAs(UnmanagedType.Struct)] Object varProperty);
        /// <summary>
        /// Get cm93v3 supplementary data product specification section property.
        /// </summary>
        /// <param name="idSection">Production specification section id</param>
        /// <param name="idProperty">Section's property id</param>
        /// <param name="varProperty">Property value packed into VARIANT structure.</param>
        void GetSectionProperty([In] Int32 idSection, [In] Int32 idProperty, [Out, MarshalAs(UnmanagedType.Struct)] out Object varProperty);
    }
}
