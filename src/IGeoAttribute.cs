using System;

using System.Runtime.InteropServices;

namespace LorveDex.GeoDatabase
{
    /// <summary>
    /// Holds attribute type of CM93 GeoDatabase.
    /// </summary>
    [ComImport]
    [Guid("253F1308-4BA6-11D1-D0D3-D1C82DCCDDCF")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IGeoAttribute
    {
        /// <summary>
        /// Object’s owner or parent.
        /// </summary>
        Object Owner
        {
            // The owner is returned as IUnknown and must be cast by the caller.
            [return: MarshalAs(UnmanagedType.IUnknown)]
            get;
        }
        /// <summary>
        /// A classification code.
        /// </summary>
        Int32 ClassCode
        {
            get;
        }
        /// <summary>
        /// Attribute type.
        /// </summary>
        UInt32 Type
        {
            get;
        }
        /// <summary>
        /// Get attribute value.
        /// </summary>
        /// <param name="pvarValue">Attribute value.</param>
        /// <returns>Ok</returns>
        [PreserveSig]
        [return: MarshalAs(UnmanagedType.Error)]
        Int32 VariantValue([Out, MarshalAs(UnmanagedType.Struct)] out Object pvarValue);
        /// <summary>
        /// Size of attribute value in bytes.
        /// </summary>
        /// <returns>Size of attribute value.</returns>
        UInt32 GetValueSize();
        /// <summary>
        /// Get attribute value.
        /// </summary>
        /// <param name="dwSize">Size of attribute value in byte.</param>
        /// <param name="pValue">Attribute value.</param>
        /// <returns>Ok</returns>
        [PreserveSig]
        [return: MarshalAs(UnmanagedType.Error)]
        Int32 GetValue([In] UInt32 dwSize, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] Byte[] pValue);
    }
}
