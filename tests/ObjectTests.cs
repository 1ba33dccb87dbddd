/*
 * Checks objects of the sample database: walking a dataset with its iterator, ordering the walk
 * through a priority index, reading one object's attributes in boxed and raw form plus its
 * metrics, and following relations, slaves and updates. The Object helper resolves GUIDs across
 * the whole database, while dataset lookups see only their own objects. Each test gets a freshly
 * opened database, since xUnit creates the class anew per test.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using LorveDex.GeoDatabase.Stubs;
using LorveDex.GeoTypes;
using Xunit;

namespace LorveDex.GeoDatabase.Tests
{
    /// <summary>
    /// Walk a dataset's objects, read an object and its attributes, follow relations.
    /// </summary>
    public class ObjectTests
    {
        private readonly CM93v3Database database = Sample.Open();

        private IGeoObject Object(Int32 last)
        {
            Guid guid = Sample.Id(last);
            return database.GetObjectByGUID(ref guid);
        }

        /// <summary>
        /// Drains the iterator one object per call until the return is non-zero, leaving it
        /// exhausted.
        /// </summary>
        private static List<Guid> Walk(IGeoObjectIterator iterator)
        {
            List<Guid> guids = new List<Guid>();
            while (iterator.Next(1, out IGeoObject geoObject, out UInt32 fetched) == 0)
                guids.Add(geoObject.GUID);
            return guids;
        }

        [Fact]
        public void WalksADataSetsObjects()
        {
            IGeoDataSet dataSet = database.GetDataSetByName("C1000001");
            IGeoObjectIterator iterator = dataSet.CreateObjectIterator();
            Assert.Same(dataSet, iterator.get_Owner());
            // After the first Next, the clone takes the current position but moves on its own.
            // Both walks therefore give only Sample.Id(0xa2), so C1000001 holds two objects.
            Assert.Equal(0, iterator.Next(1, out IGeoObject first, out UInt32 fetched));
            Assert.Equal(Sample.Id(0xa1), first.GUID);
            IGeoObjectIterator clone = iterator.Clone();
            Assert.Equal(new[] { Sample.Id(0xa2) }, Walk(iterator));
            Assert.Equal(new[] { Sample.Id(0xa2) }, Walk(clone));
            // At the end, Next returns 1, a null object and a fetched count of 0.
            Assert.Equal(1, iterator.Next(1, out IGeoObject none, out fetched));
            Assert.Null(none);
            Assert.Equal(0u, fetched);
            iterator.Reset();
            // Skipping 3 of 2 objects returns 1 and leaves nothing to walk.
            Assert.Equal(1, iterator.Skip(3));
            Assert.Empty(Walk(iterator));

            Guid guid = Sample.Id(0xa2);
            // Dataset and database lookups return the same instance.
            Assert.Same(dataSet.GetObjectByGUID(ref guid), Object(0xa2));
            Assert.Equal("D2000002", Object(0xa3).Owner.Name);
            guid = Sample.Id(0xa3);
            // Sample.Id(0xa3) belongs to D2000002, so C1000001's lookup misses it while the
            // database-wide lookup finds it.
            Assert.Null(dataSet.GetObjectByGUID(ref guid));
            Assert.Null(Object(0xa9));
        }

        [Fact]
        public void PriorityIndexOrdersTheWalk()
        {
            IGeoObjectIterator iterator = database.GetDataSetByName("C1000001").CreateObjectIterator();
            // Sample.Id(0xa2) is class 75 with Point metrics (asserted below), so only the third
            // entry, priority 10, fits it. With blReverse 0 it comes first, and 1 reverses the
            // order.
            TObjectPriorityIndexEntry[] index =
            {
                new TObjectPriorityIndexEntry { ObjectClassCode = 42, GeometryMask = (UInt32)GeoMetricsTypeEnum.Area, Priority = 1 },
                new TObjectPriorityIndexEntry { ObjectClassCode = 75, GeometryMask = (UInt32)GeoMetricsTypeEnum.Area, Priority = 100 },
                new TObjectPriorityIndexEntry { ObjectClassCode = 75, GeometryMask = (UInt32)GeoMetricsTypeEnum.Point, Priority = 10 },
            };
            Assert.Equal(0u, database.CreateObjectPriorityIndex(3, index, out UInt32 cookie));
            Assert.Equal(0, iterator.SetObjectPriorityIndex(cookie, 0));
            Assert.Equal(new[] { Sample.Id(0xa2), Sample.Id(0xa1) }, Walk(iterator));
            iterator.SetObjectPriorityIndex(cookie, 1);
            Assert.Equal(new[] { Sample.Id(0xa1), Sample.Id(0xa2) }, Walk(iterator));

            // A count of 1 reads only the first entry, class 42 as an area. That gives
            // Sample.Id(0xa2) no entry, and the walk returns to its plain order.
            database.CreateObjectPriorityIndex(1, index, out UInt32 areaOnly);
            iterator.SetObjectPriorityIndex(areaOnly, 0);
            Assert.Equal(new[] { Sample.Id(0xa1), Sample.Id(0xa2) }, Walk(iterator));

            // A deleted cookie makes SetObjectPriorityIndex return 1, and deleting it again
            // throws.
            database.DeleteObjectPriorityIndex(cookie);
            Assert.Equal(1, iterator.SetObjectPriorityIndex(cookie, 0));
            Assert.Throws<ArgumentException>(() => database.DeleteObjectPriorityIndex(cookie));
        }

        [Fact]
        public void ReadsAnObjectAndItsAttributes()
        {
            IGeoObject light = Object(0xa2);
            Assert.Equal(database.TopicID, light.TopicID);
            Assert.Equal(75, light.ClassCode);
            Assert.Equal(GeoMetricsTypeEnum.Point, light.MetricsType);
            // Sample.Id(0xa2) has no master but is the master of Sample.Id(0xa3), and the same
            // instance comes back.
            Assert.Null(light.Master);
            Assert.Same(light, Object(0xa3).Master);
            // The boxed property must be an Int32 for Assert.Equal to match 1. Attribute 3 is
            // absent and gives null.
            Assert.Equal(1, light.Property(GeoPropertiesIDs.PR_PRSP));
            Assert.Null(light.GetAttribute(3));

            IGeoAttribute range = light.GetAttribute(4);
            Assert.Same(light, range.Owner);
            Assert.Equal(4u, range.Type);
            // Attribute 4 gives 28 in two ways: boxed as an Int32 through VariantValue, and as 4
            // raw bytes in BitConverter's byte order through GetValue.
            Assert.Equal(0, range.VariantValue(out Object value));
            Assert.Equal(28, value);
            Assert.Equal(4u, range.GetValueSize());
            Byte[] bytes = new Byte[4];
            Assert.Equal(0, range.GetValue(4, bytes));
            Assert.Equal(BitConverter.GetBytes(28), bytes);
            // A string attribute's raw value is its UTF-8 bytes, sized by GetValueSize and without
            // a terminator.
            bytes = new Byte[light.GetAttribute(1).GetValueSize()];
            light.GetAttribute(1).GetValue((UInt32)bytes.Length, bytes);
            Assert.Equal("Helgoland"u8.ToArray(), bytes);

            Assert.Equal(0, light.EnumAttributes(out IEnumGeoAttribute attributes));
            Assert.Same(light, attributes.Owner);
            attributes.Skip(1);
            // The clone copies the position after Skip(1), and both yield code 2. The object has
            // three attributes, since the call after the third returns 1, and Reset goes back to
            // code 1.
            IEnumGeoAttribute clone = attributes.Clone();
            attributes.Next(1, out IGeoAttribute attribute, out UInt32 fetched);
            Assert.Equal(2, attribute.ClassCode);
            clone.Next(1, out attribute, out fetched);
            Assert.Equal(2, attribute.ClassCode);
            attributes.Next(1, out attribute, out fetched);
            Assert.Equal(1, attributes.Next(1, out attribute, out fetched));
            attributes.Reset();
            attributes.Next(1, out attribute, out fetched);
            Assert.Equal(1, attribute.ClassCode);

            // Cast to IEnumerator, EnumGeoMetrics yields Sample.Id(0xe1) alone.
            IEnumerator metrics = (IEnumerator)light.EnumGeoMetrics;
            Assert.True(metrics.MoveNext());
            Assert.Equal(Sample.Id(0xe1), ((StubMetrics)metrics.Current).GUID);
            Assert.False(metrics.MoveNext());
            Guid guid = Sample.Id(0xe1);
            Assert.NotNull(light.GetGeoMetricsByGUID(ref guid));
            // The object lookup is narrower than the dataset's: Sample.Id(0xe2) is an edge of
            // C1000001 yet not a metric of this object.
            guid = Sample.Id(0xe2);
            Assert.Null(light.GetGeoMetricsByGUID(ref guid));
        }

        [Fact]
        public void FollowsRelations()
        {
            IGeoObject light = Object(0xa2);
            // EnumRelations returns 0 when there is something to enumerate. The only relation is
            // Sample.Id(0xa1), and after it Next returns 1 with null.
            Assert.Equal(0, light.EnumRelations(out IEnumGeoObjectRelations relations));
            Assert.Same(light, relations.Owner);
            Assert.Equal(0, relations.Next(1, out IGeoObject related, out UInt32 fetched));
            Assert.Equal(Sample.Id(0xa1), related.GUID);
            Assert.Equal(1, relations.Next(1, out related, out fetched));
            Assert.Null(related);
            relations.Reset();
            // The clone is taken at the start, before relations skips its one entry, so the clone
            // still reads Sample.Id(0xa1) while relations is exhausted. NextGUID returns nothing,
            // so a fetched count of 0 is the only sign of the end.
            IEnumGeoObjectRelations clone = relations.Clone();
            relations.Skip(1);
            clone.NextGUID(1, out Guid guid, out fetched);
            Assert.Equal(Sample.Id(0xa1), guid);
            relations.NextGUID(1, out guid, out fetched);
            Assert.Equal(0u, fetched);

            light.EnumSlaves(out IEnumGeoObjectRelations slaves);
            slaves.NextGUID(1, out guid, out fetched);
            Assert.Equal(Sample.Id(0xa3), guid);
            // The stub lists updates only when its database uses updating, so this check also
            // needs that setting in the sample.
            light.EnumUpdates(out IEnumGeoObjectRelations updates);
            updates.NextGUID(1, out guid, out fetched);
            Assert.Equal(Sample.Id(0xa4), guid);
            // Sample.Id(0xa1) has no slaves, and an empty enumeration returns 1.
            Assert.Equal(1, Object(0xa1).EnumSlaves(out slaves));
        }
    }
}
