// Stand-in for the native CM93/3 GeoDatabase COM server, which these machines cannot have: managed classes
// answer the project's interfaces over an in-memory database read from a JSON data file, and a caller's
// `new StubDatabase()` takes the place of COM activation. The server's engine is not rebuilt: projection
// streams are only cookies handed out and released, TObjectPriorityIndexEntry.Formula is not evaluated,
// and get_Storage has no storage.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace LorveDex.GeoDatabase.Stubs
{
    /// <summary>
    /// The database object. A caller reaches its other interfaces by casting, as with QueryInterface.
    /// </summary>
    public partial class StubDatabase : CM93v3Database, IGeoDatabaseDictionary, ICM93v3GeoDatabaseSupplementaryDataManager, IGeoProperties, IGeoDatabaseInternal
    {
        internal const Int32 S_OK = 0;
        internal const Int32 S_FALSE = 1;
        private const Int16 VT_I4 = 3;

        private static readonly JsonSerializerOptions Options = new JsonSerializerOptions
        {
            IncludeFields = true,
            Converters = { new JsonStringEnumConverter(), new StubVariantConverter() },
        };

        internal StubDataFile Data = new StubDataFile();
        private readonly Dictionary<UInt32, TObjectPriorityIndexEntry[]> priorityIndexes = new Dictionary<UInt32, TObjectPriorityIndexEntry[]>();
        private readonly HashSet<UInt32> projectionStreams = new HashSet<UInt32>();
        private UInt32 lastCookie;

        public void STUB_put_TopicID()
        {
        }

        Guid IGeoDatabase.TopicID => Data.TopicID;

        public void Initialize(String bstrLabel)
        {
            Data = JsonSerializer.Deserialize<StubDataFile>(File.ReadAllText(bstrLabel), Options);
            foreach (StubDataSet dataSet in Data.DataSets)
            {
                dataSet.Database = this;
                foreach (StubObject geoObject in dataSet.Objects)
                    geoObject.DataSet = dataSet;
            }
        }

        public IGeoDataSet GetDataSetByName(String bstrName) => Data.DataSets.Find(d => d.Name == bstrName);

        public IGeoDataSet GetDataSetByGUID(ref Guid GUID)
        {
            Guid guid = GUID;
            return Data.DataSets.Find(d => d.GUID == guid);
        }

        public void STUB_GetDataSetDescription()
        {
        }

        public IGeoObject GetObjectByGUID(ref Guid GUID) => FindObject(GUID);

        internal StubObject FindObject(Guid guid) => Data.DataSets.SelectMany(d => d.Objects).FirstOrDefault(o => o.GUID == guid);

        public IGeoDatabaseQuery CreateQuery() => new StubQuery(this);

        public void STUB_GetCoverage()
        {
        }

        public UInt32 CreateObjectPriorityIndex(UInt32 nEntries, TObjectPriorityIndexEntry[] paObjectPriorityIndex, out UInt32 pdwCookie)
        {
            pdwCookie = ++lastCookie;
            priorityIndexes[pdwCookie] = paObjectPriorityIndex.Take((Int32)nEntries).ToArray();
            return S_OK;
        }

        public void DeleteObjectPriorityIndex(UInt32 dwCookie)
        {
            if (!priorityIndexes.Remove(dwCookie))
                throw new ArgumentException("Unknown object priority index cookie.");
        }

        /// <summary>
        /// Orders objects by the priority of the index entry that matches their class and geometry, highest
        /// first; NULL for an unknown cookie.
        /// </summary>
        internal List<StubObject> Prioritize(IEnumerable<StubObject> objects, UInt32 cookie, Int32 reverse)
        {
            if (!priorityIndexes.TryGetValue(cookie, out TObjectPriorityIndexEntry[] index))
                return null;
            List<StubObject> ordered = objects.OrderByDescending(o => index.FirstOrDefault(e => e.ObjectClassCode == (UInt32)o.ClassCode && (e.GeometryMask & (UInt32)o.MetricsType) != 0).Priority).ToList();
            if (reverse != 0)
                ordered.Reverse();
            return ordered;
        }

        internal UInt32 CreateProjectionStream()
        {
            projectionStreams.Add(++lastCookie);
            return lastCookie;
        }

        internal Boolean ReleaseProjectionStream(UInt32 cookie) => projectionStreams.Remove(cookie);

        /// <summary>
        /// The class codes that a variant filter passes as VT_I4 arguments; NULL when it has none.
        /// </summary>
        internal static HashSet<Int32> ClassCodes(ref DISPPARAMS dispParams)
        {
            if (dispParams.cArgs == 0)
                return null;
            Int32 variantSize = 8 + 2 * IntPtr.Size;
            HashSet<Int32> codes = new HashSet<Int32>();
            for (Int32 i = 0; i < dispParams.cArgs; i++)
            {
                IntPtr variant = dispParams.rgvarg + i * variantSize;
                if (Marshal.ReadInt16(variant) != VT_I4)
                    throw new ArgumentException("Class codes are passed as VT_I4 arguments.");
                codes.Add(Marshal.ReadInt32(variant, 8));
            }
            return codes;
        }

        public IGeoDataSetIterator CreateDataSetIterator() => new StubDataSetIterator(this, new StubDataSetFilter());

        public UInt32 GetLevelsNumber() => (UInt32)Data.Levels.Length;

        public Int32 GetLevelsDescription(UInt32 cLevelsRequsted, out UInt32 pcLevelsFetched, GDB_LEVEL_DESCRIPTION[] paLevelsDescription)
        {
            pcLevelsFetched = Math.Min(cLevelsRequsted, GetLevelsNumber());
            if (pcLevelsFetched > 0)
                Array.Copy(Data.Levels, paLevelsDescription, pcLevelsFetched);
            return S_OK;
        }

        public String Name => Data.Name;

        internal List<StubAttribute> AttributesOf(Object owner, Dictionary<Int32, Object> values)
        {
            return values.Select(v => new StubAttribute(owner, v.Key, Data.Attributes.Find(a => a.Code == v.Key)?.Type ?? 0, v.Value)).ToList();
        }
    }
}
