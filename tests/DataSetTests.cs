/*
 * Checks the sample database through its dataset-level calls: the header and level table, the
 * dataset iterator's paging with Next, Skip, Reset and Clone, its region, scale and level filters,
 * and reading one dataset's header, properties, attributes and metric enumerators. xUnit builds a
 * new instance per test, so each test opens its own copy through Sample.Open and no filter or
 * iterator state carries over. Return codes follow COM: 0 when a call delivered what was asked of
 * it, 1 when it came up short.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

using LorveDex.GeoDatabase.Stubs;
using LorveDex.GeoTypes;
using Xunit;

namespace LorveDex.GeoDatabase.Tests
{
    /// <summary>
    /// Open a geodatabase, find its datasets, read a dataset.
    /// </summary>
    public class DataSetTests
    {
        private readonly CM93v3Database database = Sample.Open();

        /// <summary>
        /// Drains the iterator from wherever it stands, one dataset per call, until the return is
        /// non-zero. It leaves the iterator exhausted, so the filter test depends on each filter
        /// call restarting the walk.
        /// </summary>
        private static List<String> Names(IGeoDataSetIterator iterator)
        {
            List<String> names = new List<String>();
            while (iterator.NextIGeoDataSet(1, out IGeoDataSet dataSet, out UInt32 fetched) == 0)
                names.Add(dataSet.Name);
            return names;
        }

        [Fact]
        public void OpensTheDatabase()
        {
            Assert.Equal("Sample CM93/3 GeoDatabase", database.Name);
            Assert.Equal(new Guid("5e4d3c2b-1a09-4f8e-9d7c-6b5a49382716"), database.TopicID);
            Assert.Equal(3u, database.GetLevelsNumber());
            // The buffer has five slots but only two are requested. Fetched is 2 and levels[2]
            // keeps its default, which is why its MaxScale is 0 although the database reports
            // three levels.
            GDB_LEVEL_DESCRIPTION[] levels = new GDB_LEVEL_DESCRIPTION[5];
            Assert.Equal(0, database.GetLevelsDescription(2, out UInt32 fetched, levels));
            Assert.Equal(2u, fetched);
            Assert.Equal(2, levels[1].Level);
            Assert.Equal(100000u, levels[1].MinScale);
            Assert.Equal(0u, levels[2].MaxScale);
        }

        [Fact]
        public void MissingDataFileFailsInitialize()
        {
            // A missing data file surfaces as an exception from Initialize, not as a return code.
            Assert.Throws<FileNotFoundException>(() => new StubDatabase().Initialize("no-such-file.json"));
        }

        [Fact]
        public void FindsDataSets()
        {
            IGeoDataSetIterator iterator = database.CreateDataSetIterator();
            Assert.Same(database, iterator.get_Owner());
            Guid[] guids = new Guid[3];
            // Asking for three GUIDs when the sample holds two returns 1, fills two slots and
            // leaves the third as Guid.Empty.
            Assert.Equal(1, iterator.Next(3, guids, out UInt32 fetched));
            Assert.Equal(new[] { Sample.Id(0xd1), Sample.Id(0xd2), Guid.Empty }, guids);
            Assert.Equal(2u, fetched);
            iterator.Reset();
            Assert.Equal(0, iterator.Skip(1));
            // The clone copies the position after Skip(1) but keeps its own, so draining the
            // iterator does not drain the clone and both yield D2000002. A further Skip past the
            // end returns 1.
            IGeoDataSetIterator clone = iterator.Clone();
            Assert.Equal(new[] { "D2000002" }, Names(iterator));
            Assert.Equal(new[] { "D2000002" }, Names(clone));
            Assert.Equal(1, iterator.Skip(1));

            Assert.Equal("C1000001", database.GetDataSetByName("C1000001").Name);
            Guid guid = Sample.Id(0xd2);
            Assert.Equal("D2000002", database.GetDataSetByGUID(ref guid).Name);
            // Unknown names and GUIDs give null rather than throwing.
            Assert.Null(database.GetDataSetByName("X"));
            guid = Sample.Id(0xd9);
            Assert.Null(database.GetDataSetByGUID(ref guid));
        }

        [Fact]
        public void FiltersDataSetsByRegionScaleAndLevel()
        {
            IGeoDataSetIterator iterator = database.CreateDataSetIterator();
            GeoCover none = new GeoCover();
            // Top 52 and Bottom 51 put north on top; of the two datasets only C1000001 meets this
            // box.
            GeoCover west = new GeoCover { BoundingRect = new GeoRect { Left = 2, Top = 52, Right = 4, Bottom = 51 } };
            // An empty cover with both scales 0 restricts nothing. Setting either scale to 1000000
            // splits the sample: the first keeps C1000001, whose scale is 3000000, and the second
            // keeps D2000002.
            Assert.Equal(0, iterator.SetMetricsFilter(ref none, 0, 0));
            Assert.Equal(new[] { "C1000001", "D2000002" }, Names(iterator));
            iterator.SetMetricsFilter(ref none, 1000000, 0);
            Assert.Equal(new[] { "C1000001" }, Names(iterator));
            iterator.SetMetricsFilter(ref none, 0, 1000000);
            Assert.Equal(new[] { "D2000002" }, Names(iterator));
            iterator.SetMetricsFilter(ref west, 0, 0);
            Assert.Equal(new[] { "C1000001" }, Names(iterator));
            // The region and the scale combine, and an empty result is reported by returning 1.
            Assert.Equal(1, iterator.SetMetricsFilter(ref west, 0, 1000000));
            Assert.Empty(Names(iterator));

            // Puts the metrics filter back to no restriction, so only the level arguments decide
            // the next walks.
            iterator.SetMetricsFilter(ref none, 0, 0);
            Assert.Equal(0, iterator.SetLevelsFilter(ref none, 2, -1));
            Assert.Equal(new[] { "D2000002" }, Names(iterator));
            iterator.SetLevelsFilter(ref none, -1, 1);
            Assert.Equal(new[] { "C1000001" }, Names(iterator));
            Assert.Equal(1, iterator.SetLevelsFilter(ref none, 3, 3));
        }

        [Fact]
        public void ReadsADataSet()
        {
            IGeoDataSet dataSet = database.GetDataSetByName("C1000001");
            Assert.Same(database, dataSet.Owner);
            Assert.Equal(database.TopicID, dataSet.TopicID);
            Assert.Equal(Sample.Id(0xd1), dataSet.GUID);
            Assert.Equal(3000000u, dataSet.Scale);
            Assert.Equal(15.0, dataSet.Boundaries.Right);
            Assert.Equal(dataSet.Boundaries, dataSet.Coverage.BoundingRect);
            Char[] name = new Char[10];
            // GetNameLength counts the 8 characters without a terminator. GetName, given room for
            // 10, also writes a NUL, hence the nine-character comparison.
            Assert.Equal(8u, dataSet.GetNameLength());
            Assert.Equal(0, dataSet.GetName(10, name));
            Assert.Equal("C1000001\0", new String(name, 0, 9));
            CDataSetDescriptorCM93V3 header = (CDataSetDescriptorCM93V3)dataSet.Header;
            Assert.Equal("NS-OVERVIEW", header.SourceIdentificationCode);
            // Assert.Equal compares boxed values, so the indexer must return the same type as the
            // expected value: COMF matches header.Level, the producing agency is a UInt32 550 and
            // the X origin is a Double. A property the dataset lacks gives null.
            Assert.Equal(header.Level, dataSet[(Int32)CM93v3GeoDatabaseDSProps.CM93V3_PR_COMF]);
            Assert.Equal(550u, dataSet[(Int32)CM93v3GeoDatabaseDSProps.CM93V3_PR_PRODUCING_AGENCY]);
            Assert.Equal(500000.5, dataSet[(Int32)CM93v3GeoDatabaseDSProps.CM93V3_PR_DSCU_X_ORG]);
            Assert.Null(dataSet[(Int32)CM93v3GeoDatabaseDSProps.CM93V3_PR_AALL]);

            dataSet.GetAttribute(1).VariantValue(out Object value);
            Assert.Equal("North Sea overview", value);
            Assert.Null(dataSet.GetAttribute(2));
            IEnumGeoAttribute attributes = dataSet.EnumAttributes();
            // Skipping the first attribute (code 1, the description) leaves code 5 next; code 2 is
            // absent, as GetAttribute shows.
            attributes.Skip(1);
            Assert.Equal(0, attributes.Next(1, out IGeoAttribute attribute, out UInt32 fetched));
            Assert.Equal(5, attribute.ClassCode);

            // Each metric enumerator comes back as Object. First casts it to IEnumerator and its
            // items to StubMetrics, so these checks hold only with the stub behind the database.
            Assert.Equal(Sample.Id(0xb1), First(dataSet.EnumBoundaries()));
            Assert.Equal(Sample.Id(0xe1), First(dataSet.EnumGeoMetricsNodes()));
            Assert.Equal(Sample.Id(0xe2), First(dataSet.EnumGeoMetricsEdges()));
            IGeoDataSet other = database.GetDataSetByName("D2000002");
            Assert.Equal(Sample.Id(0xe3), First(other.EnumGeoMetricsCurves()));
            Assert.Equal(Sample.Id(0xe4), First(other.EnumGeoMetrics3ds()));
            Guid guid = Sample.Id(0xe2);
            Assert.Equal(guid, ((StubMetrics)dataSet.GetGeoMetricsByGUID(ref guid)).GUID);
            // Metrics lookups stay within a dataset: Sample.Id(0xe2) is an edge of C1000001, so
            // D2000002 does not find it.
            Assert.Null(other.GetGeoMetricsByGUID(ref guid));
        }

        private static Guid First(Object enumerator)
        {
            IEnumerator entries = (IEnumerator)enumerator;
            Assert.True(entries.MoveNext());
            return ((StubMetrics)entries.Current).GUID;
        }
    }
}
