// Stand-in for the native CM93/3 GeoDatabase COM server, which these machines cannot have.
using System;
using System.Collections.Generic;

namespace LorveDex.GeoDatabase.Stubs
{
    /// <summary>
    /// A supplementary data product specification section.
    /// </summary>
    public class StubSection
    {
        public Int32 ID;
        public String Description;
        public String Comment;
        /// <summary>
        /// CM93v3SupplimentaryDataFlagsEnum bits.
        /// </summary>
        public UInt32 State;
        public Dictionary<Int32, Object> Properties = new Dictionary<Int32, Object>();
    }
}
