// Stand-in for the native CM93/3 GeoDatabase COM server, which these machines cannot have.
using System;
using System.Collections.Generic;
using System.Linq;

using LorveDex.GeoTypes;

namespace LorveDex.GeoDatabase.Stubs
{
    /// <summary>
    /// A dataset of the data file. Its GUID, scale, level and boundaries are its header's fields.
    /// </summary>
    public class StubDataSet : IGeoDataSet
    {
        public String Name { get; set; }
        public CDataSetDescriptorCM93V3 Header;
        /// <summary>
        /// CM93v3GeoDatabaseDSProps values that the header does not hold.
        /// </summary>
        public Dictionary<Int32, Object> Properties = new Dictionary<Int32, Object>();
        public Dictionary<Int32, Object> Attributes = new Dictionary<Int32, Object>();
        public StubMetrics[] BoundaryPolygons = Array.Empty<StubMetrics>();
        public StubMetrics[] Nodes = Array.Empty<StubMetrics>();
        public StubMetrics[] Edges = Array.Empty<StubMetrics>();
        public StubMetrics[] Curves = Array.Empty<StubMetrics>();
        public StubMetrics[] Points3D = Array.Empty<StubMetrics>();
        public List<StubObject> Objects = new List<StubObject>();
        internal StubDatabase Database;

        public CM93v3Database Owner => Database;
        public Guid TopicID => Database.Data.TopicID;
        public Guid GUID => Header.DSGuid;
        public UInt32 Scale => Header.Scale;
        internal Int32 Level => (Int32)Header.Level;
        public GeoRect Boundaries => Header.DSCover;
        public GeoCover Coverage => new GeoCover { BoundingRect = Header.DSCover };
        Object IGeoDataSet.Header => Header;
        internal IEnumerable<StubMetrics> AllMetrics => BoundaryPolygons.Concat(Nodes).Concat(Edges).Concat(Curves).Concat(Points3D);

        public void STUB_Description()
        {
        }

        public Object EnumBoundaries() => BoundaryPolygons.GetEnumerator();

        public IGeoObject GetObjectByGUID(ref Guid GUID)
        {
            Guid guid = GUID;
            return Objects.Find(o => o.GUID == guid);
        }

        public IGeoObjectIterator CreateObjectIterator() => new StubObjectIterator(this);

        public UInt32 GetNameLength() => (UInt32)Name.Length;

        public Int32 GetName(UInt32 dwBufferSize, Char[] pszName)
        {
            Int32 length = Math.Min(Name.Length, (Int32)dwBufferSize);
            Name.CopyTo(0, pszName, 0, length);
            if (length < dwBufferSize)
                pszName[length] = '\0';
            return StubDatabase.S_OK;
        }

        public IGeoAttribute GetAttribute(Int32 iCode) => Database.AttributesOf(this, Attributes).Find(a => a.ClassCode == iCode);

        public IEnumGeoAttribute EnumAttributes() => new StubAttributeEnumerator(this, Database.AttributesOf(this, Attributes));

        public Object EnumGeoMetricsNodes() => Nodes.GetEnumerator();

        public Object EnumGeoMetricsEdges() => Edges.GetEnumerator();

        public Object EnumGeoMetricsCurves() => Curves.GetEnumerator();

        public Object EnumGeoMetrics3ds() => Points3D.GetEnumerator();

        public Object GetGeoMetricsByGUID(ref Guid GUID)
        {
            Guid guid = GUID;
            return AllMetrics.FirstOrDefault(m => m.GUID == guid);
        }

        public Object this[Int32 idProperty]
        {
            get
            {
                switch ((CM93v3GeoDatabaseDSProps)idProperty)
                {
                    case CM93v3GeoDatabaseDSProps.CM93V3_PR_COMF: return Header.Level;
                    case CM93v3GeoDatabaseDSProps.CM93V3_PR_INTU: return Header.IntendedUsage;
                    case CM93v3GeoDatabaseDSProps.CM93V3_PR_PRODUCING_AGENCY: return Header.ProducingAgency;
                    case CM93v3GeoDatabaseDSProps.CM93V3_PR_SOURCE_PRODUCING_AGENCY: return Header.SourceProducingAgency;
                    case CM93v3GeoDatabaseDSProps.CM93V3_PR_SOURCE_TYPE: return Header.SourceType;
                    case CM93v3GeoDatabaseDSProps.CM93V3_PR_DS_FLAGS: return Header.Flags;
                    default: return Properties.GetValueOrDefault(idProperty);
                }
            }
        }
    }
}
