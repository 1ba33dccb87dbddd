/*
 * Declares the COM interfaces, a flag enum and a struct for a geographic object database so that
 * managed code can call the native implementation through runtime-callable wrappers. Each
 * interface is IUnknown-based, so its members must stay in the same order as the native vtable.
 * The query interface yields iterators, the iterator yields geo objects, and objects expose
 * attributes, relations and metrics. Methods marked PreserveSig hand back the raw HRESULT as an
 * int. The others turn a failing HRESULT into an exception and return their final out value.
 */
#pragma warning disable 1591

namespace LorveDex.GeoDatabase
{
	using System.Runtime.InteropServices;
	using System.Runtime.InteropServices.ComTypes;

	/// <summary>
	/// Declaration order fixes each method's vtable slot after the three IUnknown slots, so adding,
	/// removing or reordering members calls the wrong native function.
	/// </summary>
	[ComImport, Guid("253F130A-4BA6-11D1-D0D3-D1C82DCCDDCF"), InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IGeoObjectIterator
	{
		IGeoDataSet get_Owner();
		/// <summary>
		/// With PreserveSig the int result is the native HRESULT itself, so the caller must check
		/// it because no exception is raised.
		/// </summary>
		[PreserveSig]
		int SetObjectPriorityIndex(uint dwCookie, int blReverse);
		[PreserveSig]
		int SetVariantFilter([In] ref DISPPARAMS dispParams);
		[PreserveSig]
		int Next(uint ItemsRequested, out IGeoObject pIGeoObject, out uint ItemsFetched);
		[PreserveSig]
		int Skip(uint Items);
		/// <summary>
		/// Without PreserveSig a failing HRESULT is thrown as a COMException, and for Clone the
		/// native out pointer becomes the return value.
		/// </summary>
		void Reset();
		IGeoObjectIterator Clone();
		[PreserveSig]
		int ReleaseProjectionStream(uint StreamCookie);
	}

	/// <summary>
	/// Each property getter here takes one vtable slot in the order declared, just like a method.
	/// </summary>
	[ComImport, Guid("253F1305-4BA6-11D1-D0D3-D1C82DCCDDCF"), InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IGeoObject
	{
		IGeoDataSet Owner { get; }
		System.Guid TopicID { get; }
		System.Guid GUID { get; }
		IGeoObject Master { get; }
		int ClassCode { get; }
		LorveDex.GeoTypes.GeoMetricsTypeEnum MetricsType { get; }
		/// <summary>
		/// Declared only to occupy a vtable slot so the following members line up with their native
		/// positions.
		/// </summary>
		void stub01();
		IGeoAttribute GetAttribute(int iCode);
		[PreserveSig]
		int EnumAttributes(out IEnumGeoAttribute ppIEnumGeoAttribute);
		[PreserveSig]
		int EnumRelations(out IEnumGeoObjectRelations ppIEnumGeoObjectRelations);
		[PreserveSig]
		int EnumSlaves(out IEnumGeoObjectRelations ppIEnumGeoObjectRelations);
		[PreserveSig]
		int EnumUpdates(out IEnumGeoObjectRelations ppIEnumGeoObjectRelations);
		void stub02();
		void stub03();
		/// <summary>
		/// Marshaled as a bare IUnknown, so the caller must cast to the expected interface, which
		/// performs a QueryInterface.
		/// </summary>
		object EnumGeoMetrics{[return: MarshalAs(UnmanagedType.IUnknown)] get;}
		[return: MarshalAs(UnmanagedType.IUnknown)]
		object GetGeoMetricsByGUID([In] ref System.Guid GUID);
		/// <summary>
		/// The native VARIANT result is converted to the matching managed object, for example an
		/// integer or a string.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Struct)]
		object Property(int idProperty);
	}

	[ComImport, Guid("253F130F-4BA6-11D1-D0D3-D1C82DCCDDCF"), InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IGeoProperties
	{
		[PreserveSig]
		int set_Property(int PropertyID, [MarshalAs(UnmanagedType.Struct)] object Value);
		[PreserveSig]
		int get_Property(int PropertyID, [MarshalAs(UnmanagedType.Struct)] out object Value);
	}

	[ComImport, Guid("253F130E-4BA6-11D1-D0D3-D1C82DCCDDCF"), InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IGeoDatabaseQuery
	{
		IGeoDatabase Owner
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		void SetMetricsFilter([In] ref LorveDex.GeoTypes.GeoCover gcvRegion, uint dwScale, uint dwScaleMin, uint dwScaleMax);
		/// <summary>
		/// The filter text is passed as a null-terminated ANSI string, so characters outside the
		/// system code page are not preserved.
		/// </summary>
		void SetSemanticsFilter([MarshalAs(UnmanagedType.LPStr)] string pszFilter);
		void SetVariantFilter([In] ref DISPPARAMS pDispParams);
		void SetFilterInterface([MarshalAs(UnmanagedType.Interface)] IGeoDatabaseQueryFilter pIGeoDatabaseQueryFilter);
		void SetObjectPriorityIndex(uint dwCookie, int blReverse);
		void Open();
		void Close();
		void Reset();
		void Break();
		void Continue();
		[return: MarshalAs(UnmanagedType.IUnknown)]
		object Next();
		[return: MarshalAs(UnmanagedType.IUnknown)]
		object EnumDataSets();
		void SetLevelsFilter([In] ref LorveDex.GeoTypes.GeoCover gcvRegion, int idLevel, int idLevelMin, int idLevelMax);
		uint CreateProjectionStream([MarshalAs(UnmanagedType.Interface)] LorveDex.GeoProjection.IGeoProjection pIGeoProjection, [In] ref LorveDex.GeoTypes.RECT prcRgn);
		void ReleaseProjectionStream(uint dwStreamCookie);
	}

	[ComImport, Guid("253F1311-4BA6-11D1-D0D3-D1C82DCCDDCF"), InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IGeoDatabaseQueryFilter
	{
		/// <summary>
		/// The HRESULT is consumed by the wrapper, and the uint returned is the method's final out
		/// value.
		/// </summary>
		uint CheckGeoObject([In, MarshalAs(UnmanagedType.IUnknown)] object punkSender, [In, MarshalAs(UnmanagedType.IUnknown)] object pIGeoObject);
	}

	[ComImport, Guid("253F1355-4BA6-11D1-D0D3-D1C82DCCDDCF"), InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IGeoDatabaseInternal
	{
		[PreserveSig]
		int Connect([In, MarshalAs(UnmanagedType.Interface)] object punkSender);
		[PreserveSig]
		int Disconnect([In, MarshalAs(UnmanagedType.Interface)] object punkSender, [In]uint unCookie);
		/// <summary>
		/// In COM interop a bool parameter is marshaled as a two-byte VARIANT_BOOL by default,
		/// unlike the int flags used elsewhere.
		/// </summary>
		[PreserveSig]
		int UseUpdating([In] bool blUseUpdating);
		[PreserveSig]
		int get_Storage([MarshalAs(UnmanagedType.Interface)]out object ppIStorage);
		[PreserveSig]
		int put_Property([In]int nProperty, [In, MarshalAs(UnmanagedType.Struct)]object objPropertyValue);
		[PreserveSig]
		int get_Property([In]int nProperty, [MarshalAs(UnmanagedType.Struct)] out object objPropertyValue);
	}

	/// <summary>
	/// The values are single bits, so they combine with bitwise OR. For example, Line | Area gives
	/// 0x6, and testing (flags &amp; Area) != 0 picks out the area bit.
	/// </summary>
	public enum ObjectClassFlagsEnum : uint
	{
		Point = 0x00000001,
		Line = 0x00000002,
		Area = 0x00000004,
		Points3D = 0x00000008,
		/// <summary>
		/// The four low bits describe geometry, while the bits from 0x100 upward mark the kind of
		/// object, so one value can carry both groups.
		/// </summary>
		GeoObject = 0x00000100,
		MetaObject = 0x00000200,
		Collection = 0x00000400,
		Cartographic = 0x00000800,
		Unprintable = 0x00008000,
	}

	/// <summary>
	/// Description of a single collector object and it's Priority group for DataBank.QueryNextGeoObject
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct TObjectPriorityIndexEntry
	{
		/// <summary>
		/// ObjectClassCode from DCC File Header
		/// </summary>
		public uint ObjectClassCode;
		/// <summary>
		/// Either GeoPointMask, GeoLineMask or GeoAreaMask
		/// </summary>
		public uint GeometryMask;
		/// <summary>
		/// Highest is 0xFFFFFFFF
		/// </summary>
		public uint Priority;
		/// <summary>
		/// Formula as a string for example: (obj2%10 == 1) || obj4>2 etc
		/// </summary>
		[MarshalAs(UnmanagedType.LPStr)]
		public string Formula;
	}
}
