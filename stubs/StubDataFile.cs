// Stand-in for the native CM93/3 GeoDatabase COM server, which these machines cannot have.
using System;
using System.Collections.Generic;

namespace LorveDex.GeoDatabase.Stubs
{
    /// <summary>
    /// The JSON data file that StubDatabase.Initialize reads.
    /// </summary>
    public class StubDataFile
    {
        public String Name;
        public Guid TopicID;
        public GDB_LEVEL_DESCRIPTION[] Levels = Array.Empty<GDB_LEVEL_DESCRIPTION>();
        public List<StubDataSet> DataSets = new List<StubDataSet>();
        public List<StubClass> Classes = new List<StubClass>();
        public List<StubAttributeDefinition> Attributes = new List<StubAttributeDefinition>();
        public List<StubSection> Sections = new List<StubSection>();
        /// <summary>
        /// CM93v3GeoDatabaseProps values.
        /// </summary>
        public Dictionary<Int32, Object> Properties = new Dictionary<Int32, Object>();
    }
}
