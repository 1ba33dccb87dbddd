// Stand-in for the native CM93/3 GeoDatabase COM server, which these machines cannot have.
using System;
using System.Collections.Generic;

namespace LorveDex.GeoDatabase.Stubs
{
    /// <summary>
    /// Enumerator over the attributes of an object or dataset.
    /// </summary>
    public class StubAttributeEnumerator : StubCursor<StubAttribute>, IEnumGeoAttribute
    {
        public StubAttributeEnumerator(Object owner, List<StubAttribute> attributes)
        {
            Owner = owner;
            Entries = attributes;
        }

        public Object Owner { get; }

        public Int32 Next(UInt32 nItemsRequested, out IGeoAttribute ppIGeoAttribute, out UInt32 pnItemsFetched)
        {
            Int32 result = NextItem(nItemsRequested, out StubAttribute attribute, out pnItemsFetched);
            ppIGeoAttribute = attribute;
            return result;
        }

        void IEnumGeoAttribute.Skip(UInt32 nItems) => Skip(nItems);

        public IEnumGeoAttribute Clone() => (IEnumGeoAttribute)MemberwiseClone();
    }
}
