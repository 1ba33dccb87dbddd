// Stand-in for the native CM93/3 GeoDatabase COM server, which these machines cannot have.
using System;
using System.Collections.Generic;

namespace LorveDex.GeoDatabase.Stubs
{
    /// <summary>
    /// Position in a list, shared by the stand-in's iterators and enumerators.
    /// </summary>
    public abstract class StubCursor<T> where T : class
    {
        internal List<T> Entries = new List<T>();
        internal Int32 Position;

        /// <summary>
        /// Hands out the next entry: S_OK, or S_FALSE with NULL at the end.
        /// </summary>
        protected Int32 NextItem(UInt32 nItemsRequested, out T item, out UInt32 pnItemsFetched)
        {
            item = nItemsRequested > 0 && Position < Entries.Count ? Entries[Position++] : null;
            pnItemsFetched = item == null ? 0u : 1u;
            return item == null ? StubDatabase.S_FALSE : StubDatabase.S_OK;
        }

        /// <summary>
        /// S_FALSE when the end came before nItems were skipped.
        /// </summary>
        public Int32 Skip(UInt32 nItems)
        {
            Int64 target = (Int64)Position + nItems;
            Position = (Int32)Math.Min(target, Entries.Count);
            return target <= Entries.Count ? StubDatabase.S_OK : StubDatabase.S_FALSE;
        }

        /// <summary>
        /// Starts over on new entries: S_FALSE when there are none.
        /// </summary>
        protected Int32 Restart(List<T> entries)
        {
            Entries = entries;
            Position = 0;
            return entries.Count > 0 ? StubDatabase.S_OK : StubDatabase.S_FALSE;
        }

        public void Reset()
        {
            Position = 0;
        }
    }
}
