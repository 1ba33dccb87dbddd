// Stand-in for the native CM93/3 GeoDatabase COM server, which these machines cannot have.
using System;
using System.Linq;

using LorveDex.GeoTypes;

namespace LorveDex.GeoDatabase.Stubs
{
    /// <summary>
    /// Iterator over the datasets that pass its filter.
    /// </summary>
    public class StubDataSetIterator : StubCursor<StubDataSet>, IGeoDataSetIterator
    {
        private readonly StubDatabase database;
        private StubDataSetFilter filter;

        public StubDataSetIterator(StubDatabase database, StubDataSetFilter filter)
        {
            this.database = database;
            this.filter = filter;
            Apply();
        }

        public IGeoDatabase get_Owner() => database;

        public Int32 SetMetricsFilter(ref GeoCover gcRegion, UInt32 dwScaleMin, UInt32 dwScaleMax)
        {
            filter.Region = gcRegion;
            filter.ScaleMin = dwScaleMin;
            filter.ScaleMax = dwScaleMax;
            return Apply();
        }

        public Int32 SetLevelsFilter(ref GeoCover gcRegion, Int32 idLevelMin, Int32 idLevelMax)
        {
            filter.Region = gcRegion;
            filter.LevelMin = idLevelMin;
            filter.LevelMax = idLevelMax;
            return Apply();
        }

        private Int32 Apply() => Restart(database.Data.DataSets.Where(filter.Passes).ToList());

        public Int32 Next(UInt32 nItemsRequested, Guid[] pGuids, out UInt32 ItemsFetched)
        {
            ItemsFetched = 0;
            while (ItemsFetched < nItemsRequested && Position < Entries.Count)
                pGuids[ItemsFetched++] = Entries[Position++].GUID;
            return ItemsFetched == nItemsRequested ? StubDatabase.S_OK : StubDatabase.S_FALSE;
        }

        public Int32 NextIGeoDataSet(UInt32 nItemsRequested, out IGeoDataSet pIGeoDataSet, out UInt32 ItemsFetched)
        {
            Int32 result = NextItem(nItemsRequested, out StubDataSet dataSet, out ItemsFetched);
            pIGeoDataSet = dataSet;
            return result;
        }

        public IGeoDataSetIterator Clone() => (IGeoDataSetIterator)MemberwiseClone();
    }
}
