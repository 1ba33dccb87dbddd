// Stand-in for the native CM93/3 GeoDatabase COM server, which these machines cannot have.
using System;
using System.Collections.Generic;

namespace LorveDex.GeoDatabase.Stubs
{
    /// <summary>
    /// Enumerator over an object's related objects, slaves or updates.
    /// </summary>
    public class StubObjectRelations : StubCursor<StubObject>, IEnumGeoObjectRelations
    {
        public StubObjectRelations(Object owner, List<StubObject> related)
        {
            Owner = owner;
            Entries = related;
        }

        public Object Owner { get; }

        public Int32 Next(UInt32 nItemsRequested, out IGeoObject ppIGeoObject, out UInt32 pnItemsFetched)
        {
            Int32 result = NextItem(nItemsRequested, out StubObject geoObject, out pnItemsFetched);
            ppIGeoObject = geoObject;
            return result;
        }

        public void NextGUID(UInt32 nItemsRequested, out Guid paGuids, out UInt32 pnItemsFetched)
        {
            NextItem(nItemsRequested, out StubObject geoObject, out pnItemsFetched);
            paGuids = geoObject?.GUID ?? Guid.Empty;
        }

        void IEnumGeoObjectRelations.Skip(UInt32 nItems) => Skip(nItems);

        public IEnumGeoObjectRelations Clone() => (IEnumGeoObjectRelations)MemberwiseClone();
    }
}
