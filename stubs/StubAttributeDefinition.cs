// Stand-in for the native CM93/3 GeoDatabase COM server, which these machines cannot have.
using System;
using System.Collections.Generic;

namespace LorveDex.GeoDatabase.Stubs
{
    /// <summary>
    /// An attribute of the dictionary.
    /// </summary>
    public class StubAttributeDefinition
    {
        public Int32 Code;
        public String Acronym;
        public String Name;
        public AttributeFlagsEnum Flags;
        public UInt32 Type;
        /// <summary>
        /// Names of the attribute's enumerated values.
        /// </summary>
        public Dictionary<Int32, String> ValueNames = new Dictionary<Int32, String>();
    }
}
