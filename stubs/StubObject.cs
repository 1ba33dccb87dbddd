// Stand-in for the native CM93/3 GeoDatabase COM server, which these machines cannot have.
using System;
using System.Collections.Generic;
using System.Linq;

using LorveDex.GeoTypes;

namespace LorveDex.GeoDatabase.Stubs
{
    /// <summary>
    /// An object of a dataset. Master, relations, slaves and updates name objects of any dataset by GUID;
    /// Metrics names entries of its dataset.
    /// </summary>
    public class StubObject : IGeoObject
    {
        public Guid GUID { get; set; }
        public Int32 ClassCode { get; set; }
        public GeoMetricsTypeEnum MetricsType { get; set; }
        public Guid MasterGUID;
        public Dictionary<Int32, Object> Attributes = new Dictionary<Int32, Object>();
        /// <summary>
        /// Property values by id; GeoPropertiesIDs.PR_PRSP is the object's product specification section.
        /// </summary>
        public Dictionary<Int32, Object> Properties = new Dictionary<Int32, Object>();
        public Guid[] Relations = Array.Empty<Guid>();
        public Guid[] Slaves = Array.Empty<Guid>();
        public Guid[] Updates = Array.Empty<Guid>();
        public Guid[] Metrics = Array.Empty<Guid>();
        internal StubDataSet DataSet;

        public IGeoDataSet Owner => DataSet;
        public Guid TopicID => DataSet.TopicID;
        public IGeoObject Master => DataSet.Database.FindObject(MasterGUID);
        private IEnumerable<StubMetrics> OwnMetrics => DataSet.AllMetrics.Where(m => Metrics.Contains(m.GUID));

        public void stub01()
        {
        }

        public IGeoAttribute GetAttribute(Int32 iCode) => DataSet.Database.AttributesOf(this, Attributes).Find(a => a.ClassCode == iCode);

        public Int32 EnumAttributes(out IEnumGeoAttribute ppIEnumGeoAttribute)
        {
            List<StubAttribute> attributes = DataSet.Database.AttributesOf(this, Attributes);
            ppIEnumGeoAttribute = new StubAttributeEnumerator(this, attributes);
            return attributes.Count > 0 ? StubDatabase.S_OK : StubDatabase.S_FALSE;
        }

        public Int32 EnumRelations(out IEnumGeoObjectRelations ppIEnumGeoObjectRelations) => Enumerate(Relations, out ppIEnumGeoObjectRelations);

        public Int32 EnumSlaves(out IEnumGeoObjectRelations ppIEnumGeoObjectRelations) => Enumerate(Slaves, out ppIEnumGeoObjectRelations);

        public Int32 EnumUpdates(out IEnumGeoObjectRelations ppIEnumGeoObjectRelations) => Enumerate(DataSet.Database.UsesUpdating ? Updates : Array.Empty<Guid>(), out ppIEnumGeoObjectRelations);

        private Int32 Enumerate(Guid[] guids, out IEnumGeoObjectRelations ppIEnumGeoObjectRelations)
        {
            List<StubObject> related = guids.Select(DataSet.Database.FindObject).Where(o => o != null).ToList();
            ppIEnumGeoObjectRelations = new StubObjectRelations(this, related);
            return related.Count > 0 ? StubDatabase.S_OK : StubDatabase.S_FALSE;
        }

        public void stub02()
        {
        }

        public void stub03()
        {
        }

        public Object EnumGeoMetrics => OwnMetrics.GetEnumerator();

        public Object GetGeoMetricsByGUID(ref Guid GUID)
        {
            Guid guid = GUID;
            return OwnMetrics.FirstOrDefault(m => m.GUID == guid);
        }

        public Object Property(Int32 idProperty) => Properties.GetValueOrDefault(idProperty);
    }
}
