using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

using LorveDex.GeoTypes;
using Xunit;

namespace LorveDex.GeoDatabase.Tests
{
    /// <summary>
    /// Query the database.
    /// </summary>
    public class QueryTests : IGeoDatabaseQueryFilter
    {
        private readonly CM93v3Database database = Sample.Open();
        private readonly IGeoDatabaseQuery query;
        /// <summary>
        /// Not readonly because it is passed by ref.
        /// </summary>
        private GeoCover none = new GeoCover();

        public QueryTests()
        {
            query = database.CreateQuery();
        }

        /// <summary>
        /// The filter callback: skips depth areas and breaks at the buoy.
        /// </summary>
        public UInt32 CheckGeoObject(Object punkSender, Object pIGeoObject)
        {
            Assert.Same(query, punkSender);
            IGeoObject geoObject = (IGeoObject)pIGeoObject;
            return (UInt32)(geoObject.ClassCode == 42 ? GOQFFResultEnum.SKIP : geoObject.ClassCode == 17 ? GOQFFResultEnum.BREAK : GOQFFResultEnum.OK);
        }

        private List<Int32> Results()
        {
            List<Int32> results = new List<Int32>();
            // Next gives null at the end, after Close or after Break. Byte 15 of the GUID is the
            // id byte given to Sample.Id.
            for (Object next = query.Next(); next != null; next = query.Next())
                results.Add(((IGeoObject)next).GUID.ToByteArray()[15]);
            return results;
        }

        private List<Int32> Open()
        {
            query.Open();
            return Results();
        }

        /// <summary>
        /// Passes the class codes as VT_I4 VARIANTs, as a COM caller lays them out.
        /// </summary>
        private static void WithClassCodes(Action<DISPPARAMS> call, params Int32[] codes)
        {
            // A VARIANT is an 8-byte header plus a two-pointer union: 16 bytes on 32-bit, 24 on
            // 64-bit.
            Int32 variantSize = 8 + 2 * IntPtr.Size;
            // At least one slot, so an empty code list still gets a buffer.
            DISPPARAMS dispParams = new DISPPARAMS { cArgs = codes.Length, rgvarg = Marshal.AllocHGlobal(variantSize * Math.Max(1, codes.Length)) };
            for (Int32 i = 0; i < codes.Length; i++)
            {
                // 3 is VT_I4, and its Int32 value sits at offset 8, after the header.
                Marshal.WriteInt16(dispParams.rgvarg + i * variantSize, 3);
                Marshal.WriteInt32(dispParams.rgvarg + i * variantSize + 8, codes[i]);
            }
            call(dispParams);
            Marshal.FreeHGlobal(dispParams.rgvarg);
        }

        [Fact]
        public void QueriesTheDatabase()
        {
            Assert.Same(database, query.Owner);
            Assert.Equal(new[] { 0xa1, 0xa2, 0xa3, 0xa4 }, Open());
            query.Reset();
            Assert.Equal(0xa1, ((IGeoObject)query.Next()).GUID.ToByteArray()[15]);
            query.Close();
            Assert.Null(query.Next());

            query.SetMetricsFilter(ref none, 0, 0, 1000000);
            Assert.Equal(new[] { 0xa3, 0xa4 }, Open());
            query.SetMetricsFilter(ref none, 2000000, 0, 0);
            Assert.Equal(new[] { 0xa1, 0xa2 }, Open());
            // With the filter leaving a1 and a2, only C1000001 is listed.
            IGeoDataSetIterator dataSets = (IGeoDataSetIterator)query.EnumDataSets();
            Assert.Equal(0, dataSets.NextIGeoDataSet(1, out IGeoDataSet dataSet, out UInt32 fetched));
            Assert.Equal("C1000001", dataSet.Name);
            Assert.Equal(1, dataSets.NextIGeoDataSet(1, out dataSet, out fetched));
            query.SetMetricsFilter(ref none, 0, 0, 0);
            query.SetLevelsFilter(ref none, 2, -1, -1);
            Assert.Equal(new[] { 0xa3, 0xa4 }, Open());

            TObjectPriorityIndexEntry[] index = { new TObjectPriorityIndexEntry { ObjectClassCode = 17, GeometryMask = (UInt32)GeoMetricsTypeEnum.Point, Priority = 5 } };
            database.CreateObjectPriorityIndex(1, index, out UInt32 cookie);
            // a3 matches the class 17 point entry (5) and a4 matches none. Mode 0 puts a3 first
            // and mode 1 reverses it.
            query.SetObjectPriorityIndex(cookie, 0);
            Assert.Equal(new[] { 0xa3, 0xa4 }, Open());
            query.SetObjectPriorityIndex(cookie, 1);
            Assert.Equal(new[] { 0xa4, 0xa3 }, Open());
            // An unknown cookie is accepted here and only fails at Open.
            query.SetObjectPriorityIndex(cookie + 100, 0);
            Assert.Throws<ArgumentException>(() => query.Open());
        }

        [Fact]
        public void FilterCallbackKeepsSkipsAndBreaks()
        {
            query.SetFilterInterface(this);
            Assert.Equal(new[] { 0xa2 }, Open());
            query.Continue();
            Assert.Equal(new[] { 0xa4 }, Results());
            query.SetFilterInterface(null);
            query.Reset();
            query.Next();
            // Without a filter, Break stops the pass after a1, and Continue resumes at a2.
            query.Break();
            Assert.Null(query.Next());
            query.Continue();
            Assert.Equal(new[] { 0xa2, 0xa3, 0xa4 }, Results());
        }

        [Fact]
        public void SemanticsAndVariantFiltersKeepClasses()
        {
            query.SetSemanticsFilter("LIGHTS");
            Assert.Equal(new[] { 0xa2, 0xa4 }, Open());
            query.SetSemanticsFilter("");
            WithClassCodes(p => query.SetVariantFilter(ref p), 17, 42);
            Assert.Equal(new[] { 0xa1, 0xa3 }, Open());
            // No codes clears the variant filter, so all four objects return.
            WithClassCodes(p => query.SetVariantFilter(ref p));
            Assert.Equal(4, Open().Count);
            Assert.Throws<ArgumentException>(() => query.SetSemanticsFilter("NOSUCH"));

            IGeoObjectIterator iterator = database.GetDataSetByName("D2000002").CreateObjectIterator();
            // On an iterator, the filter leaves a single class 75 object in D2000002.
            WithClassCodes(p => Assert.Equal(0, iterator.SetVariantFilter(ref p)), 75);
            Assert.Equal(0, iterator.Next(1, out IGeoObject geoObject, out UInt32 fetched));
            Assert.Equal(75, geoObject.ClassCode);
            Assert.Equal(1, iterator.Next(1, out geoObject, out fetched));
        }

        [Fact]
        public void ProjectionStreamsAreReleasedOnce()
        {
            RECT region = new RECT { right = 640, bottom = 480 };
            UInt32 first = query.CreateProjectionStream(null, ref region);
            UInt32 second = query.CreateProjectionStream(null, ref region);
            // Each stream gets its own handle. The query throws on a second release, while an
            // iterator returns 1.
            Assert.NotEqual(first, second);
            query.ReleaseProjectionStream(first);
            Assert.Throws<ArgumentException>(() => query.ReleaseProjectionStream(first));
            IGeoObjectIterator iterator = database.GetDataSetByName("C1000001").CreateObjectIterator();
            Assert.Equal(0, iterator.ReleaseProjectionStream(second));
            Assert.Equal(1, iterator.ReleaseProjectionStream(second));
        }
    }
}
