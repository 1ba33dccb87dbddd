// Stand-in for the native CM93/3 GeoDatabase COM server, which these machines cannot have.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;

namespace LorveDex.GeoDatabase.Stubs
{
    /// <summary>
    /// Iterator over a dataset's objects, in priority order once an index is set, less those its variant filter leaves out.
    /// </summary>
    public class StubObjectIterator : StubCursor<StubObject>, IGeoObjectIterator
    {
        private readonly StubDataSet dataSet;
        private List<StubObject> ordered;
        private HashSet<Int32> classCodes;

        public StubObjectIterator(StubDataSet dataSet)
        {
            this.dataSet = dataSet;
            ordered = Entries = dataSet.Objects;
        }

        public IGeoDataSet get_Owner() => dataSet;

        public Int32 SetObjectPriorityIndex(UInt32 dwCookie, Int32 blReverse)
        {
            List<StubObject> prioritized = dataSet.Database.Prioritize(dataSet.Objects, dwCookie, blReverse);
            if (prioritized == null)
                return StubDatabase.S_FALSE;
            ordered = prioritized;
            return Apply();
        }

        public Int32 SetVariantFilter(ref DISPPARAMS dispParams)
        {
            classCodes = StubDatabase.ClassCodes(ref dispParams);
            return Apply();
        }

        private Int32 Apply() => Restart(ordered.Where(o => classCodes == null || classCodes.Contains(o.ClassCode)).ToList());

        public Int32 Next(UInt32 ItemsRequested, out IGeoObject pIGeoObject, out UInt32 ItemsFetched)
        {
            Int32 result = NextItem(ItemsRequested, out StubObject geoObject, out ItemsFetched);
            pIGeoObject = geoObject;
            return result;
        }

        public IGeoObjectIterator Clone() => (IGeoObjectIterator)MemberwiseClone();

        public Int32 ReleaseProjectionStream(UInt32 StreamCookie) => dataSet.Database.ReleaseProjectionStream(StreamCookie) ? StubDatabase.S_OK : StubDatabase.S_FALSE;
    }
}
