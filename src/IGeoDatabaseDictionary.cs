using System;
using System.Runtime.InteropServices;

namespace LorveDex.GeoDatabase
{
    /// <summary>
    /// IGeoDatabaseDictionary interface handles GeoDatabase dictionary. Dictionary contains supported attributes and feature classes names and codes. To find out acronym for a given code use IGeoDatabaseDictionary::ClassCode2Acronym method. To find out codeand acronym for a given class acronym use IGeoDatabaseDictionary::ClassAcronym2Code.
    /// </summary>
    [ComImport]
    [Guid("253F1303-4BA6-11D1-D0D3-D1C82DCCDDCF")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IGeoDatabaseDictionary
    {
        /// <summary>
        /// DEPRICATED METHOD. Geodatabase topic ID is allways CLSDTC_CM93_V3.
        /// </summary>
        void STUB_put_TopicID();
        /// <summary>
        /// Geodatabase topic ID (one of predefined CLSDTC enumeration values).
        /// </summary>
        /// <returns>Geodatabase topic ID (one of predefined CLSDTC enumeration values).</returns>
        Guid get_TopicID();
        /// <summary>
        /// Get class code table of the geodatabase. Use this method to enumerate the codes of classes.
        /// </summary>
        /// <returns>The number of classes in this dictionary</returns>
        UInt32 GetClassesNum();
        /// <summary>
        /// Retrieves list of requested classification code from internal packed array.
        /// </summary>
        /// <param name="nItemsRequested">The number of requested codes. Specify 0 to get the number of codes.</param>
        /// <param name="paiCodes">The buffer holds returned codes.</param>
        /// <param name="pnItemsFetched">The number of the codes in the buffer( &lt;= nItemsRequested ).</param>
        /// <returns>S_OK - ok, S_FALSE -- no data</returns>
        [PreserveSig]
        [return: MarshalAs(UnmanagedType.Error)]
        Int32 GetClassCodes([In] UInt32 nItemsRequested, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] Int32[] paiCodes, [Out] out UInt32 pnItemsFetched);
        /// <summary>
        /// Get class code for a given acronym.
        /// </summary>
        /// <param name="strAcronym">An acronym to find out.</param>
        /// <returns>Class code</returns>
        Int32 ClassAcronym2Code([In, MarshalAs(UnmanagedType.LPStr)] String strAcronym);
        /// <summary>
        /// Gets the bit flags for a Class with given classification code.
        /// </summary>
        /// <param name="iCode">A classification code.</param>
        /// <returns>Bit flags.</returns>
        UInt32 GetClassFlags([In] Int32 iCode);
        /// <summary>
        /// Gets the length of acronym for a class with given classification code.
        /// </summary>
        /// <param name="iCode">A classification code.</param>
        /// <returns>Length in bytes without terminator.</returns>
        UInt32 GetClassAcronymLength([In] Int32 iCode);
        /// <summary>
        /// Get acronym for a given code.
        /// </summary>
        /// <param name="iCode">A code to find out.</param>
        /// <param name="dwBufferSize">Buffer size in bytes.</param>
        /// <param name="pszAcronym">The buffer to receive an acronym.</param>
        /// <returns>S_OK</returns>
        [PreserveSig]
        [return: MarshalAs(UnmanagedType.Error)]
        Int32 ClassCode2Acronym([In] Int32 iCode, [In] UInt32 dwBufferSize, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] Byte[] pszAcronym);
        /// <summary>
        /// Gets the length of name for a class with given classification code.
        /// </summary>
        /// <param name="iCode">A classification code.</param>
        /// <returns>Length in bytes without terminator (UTF 8 encoded string).</returns>
        UInt32 GetClassNameLength([In] Int32 iCode);
        /// <summary>
        /// Get the name of the class with a given classification code.
        /// </summary>
        /// <param name="iCode">A classification code.</param>
        /// <param name="dwBufferSize">Buffer size in bytes.</param>
        /// <param name="pszName">Class name (UTF 8 encoded string).</param>
        /// <returns>S_OK</returns>
        [PreserveSig]
        [return: MarshalAs(UnmanagedType.Error)]
        Int32 GetClassName([In] Int32 iCode, [In] UInt32 dwBufferSize, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] Byte[] pszName);
        /// <summary>
        /// Get number of geodatabase attributes in a given category.
        /// This method returns the total number of attributes available to the ClassCode specified.
        /// </summary>
        /// <param name="iCode">A classification code.</param>
        /// <param name="pszCategory">An attribute category to check.</param>
        /// <returns>Number of geodatabase attributes available to the data type specified.</returns>
        UInt32 GetClassAttributesNum([In] Int32 iCode, [In, MarshalAs(UnmanagedType.LPStr)] String pszCategory);
        /// <summary>
        /// Get codes for a list of attributes available to the class code specified.
        /// </summary>
        /// <param name="iCode">A classification code.</param>
        /// <param name="pszCategory">An attribute category to check.</param>
        /// <param name="nAttrNum">Number of attributes to get.</param>
        /// <param name="piAttrCodes">Buffer to get the codes.</param>
        /// <returns>S_OK - ok, S_FALSE - no data</returns>
        [PreserveSig]
        [return: MarshalAs(UnmanagedType.Error)]
        Int32 GetClassAttributes([In] Int32 iCode, [In, MarshalAs(UnmanagedType.LPStr)] String pszCategory, [In] UInt32 nAttrNum, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] Int32[] piAttrCodes);
        /// <summary>
        /// Create new class group.
        /// </summary>
        /// <param name="pszAcronym">A class acronym to create.</param>
        /// <returns>New class code</returns>
        Int32 CreateSuperClass([In, MarshalAs(UnmanagedType.LPStr)] String pszAcronym);
        /// <summary>
        /// Delete a class project with a given classification code.
        /// </summary>
        /// <param name="iCode">Class code.</param>
        void DeleteSuperClass([In] Int32 iCode);
        /// <summary>
        /// Add a class as inherited from another class.
        /// Members of SubClass inherit the Attributes of SuperClass. If SuperClass is updated with new Attributes those attributes will be applied to all existing members of SubClass at load time.
        /// </summary>
        /// <param name="iSuperCode">Classification code of SuperClass.</param>
        /// <param name="iSubCode">Classification code of SubClass.</param>
        void AddSubClass([In] Int32 iSuperCode, [In] Int32 iSubCode);
        /// <summary>
        /// Remove a class from the group - remove inheritance.
        /// </summary>
        /// <param name="iSuperCode">Classification code of SuperClass.</param>
        /// <param name="iSubCode">Classification code of SubClass.</param>
        void RemoveSubClass([In] Int32 iSuperCode, [In] Int32 iSubCode);
        /// <summary>
        /// Check the class is in the group or not.
        /// </summary>
        /// <param name="iSuperCode">Classification code of SuperClass.</param>
        /// <param name="iSubCode">Classification code of SubClass.</param>
        /// <returns>S_FALSE if true, S_OK if false.</returns>
        [PreserveSig]
        [return: MarshalAs(UnmanagedType.Error)]
        Int32 SubClassIsMember([In] Int32 iSuperCode, [In] Int32 iSubCode);
        /// <summary>
        /// Get number of sub classes in the class.
        /// </summary>
        /// <param name="iSuperCode">Classification code of SuperClass.</param>
        /// <returns>Declared number of SubClasses.</returns>
        UInt32 GetSubClassesNum([In] Int32 iSuperCode);
        /// <summary>
        /// Get sub classes of the class.
        /// </summary>
        /// <param name="iSuperCode">Classification code of SuperClass.</param>
        /// <param name="nSubClassesNum">Number of SubClasses to get.</param>
        /// <param name="piSubClassesCodes">Buffer to get (Int32)SubClasses codes.</param>
        /// <returns>S_OK - ok, S_FALSE - no data.</returns>
        [PreserveSig]
        [return: MarshalAs(UnmanagedType.Error)]
        Int32 GetSubClasses([In] Int32 iSuperCode, [In] UInt32 nSubClassesNum, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] Int32[] piSubClassesCodes);
        /// <summary>
        /// Get number of attributes had by all features.
        /// </summary>
        /// <returns>Number of attributes had by all features</returns>
        UInt32 GetAttributesNum();
        /// <summary>
        /// Get codes of attributes had by all features.
        /// </summary>
        /// <param name="nItemsRequested">Retquested number of codes.</param>
        /// <param name="paiCodes">Buffer to hold codes.</param>
        /// <param name="pnItemsFetched">Returned number of codes in the buffer (&lt;= nItemsRequired).</param>
        /// <returns>S_OK, S_FALSE - no data.</returns>
        [PreserveSig]
        [return: MarshalAs(UnmanagedType.Error)]
        Int32 GetAttributesCodes([In] UInt32 nItemsRequested, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] Int32[] paiCodes, [Out] out UInt32 pnItemsFetched);
        /// <summary>
        /// Get attribute code for a given acronym.
        /// </summary>
        /// <param name="pszAcronym">An acronym to find out.</param>
        /// <returns>A code will be returned.</returns>
        Int32 AttributeAcronym2Code([In, MarshalAs(UnmanagedType.LPStr)] String pszAcronym);
        /// <summary>
        /// Get attribute’s bit flags for a given code.
        /// </summary>
        /// <param name="iCode">A Code to find out.</param>
        /// <returns>Attribute bit flags.</returns>
        UInt32 GetAttributeFlags([In] Int32 iCode);
        /// <summary>
        /// Get length of attribute acronym for a given code.
        /// </summary>
        /// <param name="iCode">A Code to find out.</param>
        /// <returns>Attribute acronym length.</returns>
        UInt32 GetAttributeAcronymLength([In] Int32 iCode);
        /// <summary>
        /// Get attribute acronym for a given code.
        /// </summary>
        /// <param name="iCode">A Code to find out.</param>
        /// <param name="dwBufferSize">A buffer size.</param>
        /// <param name="pszAcronym">Attribute acronym.</param>
        /// <returns>S_OK</returns>
        [PreserveSig]
        [return: MarshalAs(UnmanagedType.Error)]
        Int32 AttributeCode2Acronym([In] Int32 iCode, [In] UInt32 dwBufferSize, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] Byte[] pszAcronym);
        /// <summary>
        /// Get length of attribute(in utf8 encoding)name for a given code.
        /// </summary>
        /// <param name="iCode">A Code to find out.</param>
        /// <returns>Length of attribute name).</returns>
        UInt32 GetAttributeNameLength([In] Int32 iCode);
        /// <summary>
        /// Get the name of attribute with a given code.
        /// </summary>
        /// <param name="iCode">A Code to find out.</param>
        /// <param name="dwBufferSize">A buffer size.</param>
        /// <param name="pszName">Attribute name (In utf8 encoding).</param>
        /// <returns>S_OK.</returns>
        [PreserveSig]
        [return: MarshalAs(UnmanagedType.Error)]
        Int32 GetAttributeName([In] Int32 iCode, [In] UInt32 dwBufferSize, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] Byte[] pszName);
        /// <summary>
        /// Get attribute type (see AttrType constants) for a given code.
        /// </summary>
        /// <param name="iCode">A Code to find out.</param>
        UInt32 GetAttributeType([In] Int32 iCode);
        /// <summary>
        /// Get the attribute value name from enumerated nameset.
        /// </summary>
        /// <param name="iCode">IGeoAttribute.ClassCode</param>
        /// <param name="nValue">The value of attribute to find out.</param>
        /// <returns>Length of name in bytes(ANSI string)</returns>
        UInt32 GetAttributeValueNameLength([In] Int32 iCode, [In] Int32 nValue);
        /// <summary>
        /// Get the attribute value name in ANSI encoding from enumerated nameset.
        /// </summary>
        /// <param name="iCode">IGeoAttribute.ClassCode</param>
        /// <param name="nValue">The value of attribute to find out.</param>
        /// <param name="dwBufferSize">The buffer size.</param>
        /// <param name="pszName">The buffer holds the name of the attribute</param>
        /// <returns>S_OK - ok, S_FALSE - no such value in the enumerated set.</returns>
        [PreserveSig]
        [return: MarshalAs(UnmanagedType.Error)]
        Int32 GetAttributeValueName([In] Int32 iCode, [In] Int32 nValue, [In] UInt32 dwBufferSize, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] Byte[] pszName);
    }
}
