// Stand-in for the native CM93/3 GeoDatabase COM server, which these machines cannot have.
using System;
using System.Collections.Generic;

namespace LorveDex.GeoDatabase.Stubs
{
    /// <summary>
    /// An object class of the dictionary.
    /// </summary>
    public class StubClass
    {
        public Int32 Code;
        public String Acronym;
        public String Name;
        public ObjectClassFlagsEnum Flags;
        /// <summary>
        /// Codes of the class's own attributes.
        /// </summary>
        public List<Int32> Attributes = new List<Int32>();
        public List<Int32> SubClasses = new List<Int32>();
    }
}
