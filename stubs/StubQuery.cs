// Stand-in for the native CM93/3 GeoDatabase COM server, which these machines cannot have.
// No projection is computed: projection streams are cookies handed out and released.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;

using LorveDex.GeoProjection;
using LorveDex.GeoTypes;

namespace LorveDex.GeoDatabase.Stubs
{
    /// <summary>
    /// Query over the objects of the datasets that pass its filter.
    /// </summary>
    public class StubQuery : IGeoDatabaseQuery
    {
        private readonly StubDatabase database;
        private StubDataSetFilter filter = new StubDataSetFilter();
        private Int32? semanticsCode;
        private HashSet<Int32> classCodes;
        private IGeoDatabaseQueryFilter queryFilter;
        private UInt32? priorityCookie;
        private Int32 reverse;
        private List<StubObject> results = new List<StubObject>();
        private Int32 position;
        private Boolean broken;

        public StubQuery(StubDatabase database)
        {
            this.database = database;
        }

        public IGeoDatabase Owner => database;

        public void SetMetricsFilter(ref GeoCover gcvRegion, UInt32 dwScale, UInt32 dwScaleMin, UInt32 dwScaleMax)
        {
            filter.Region = gcvRegion;
            filter.Scale = dwScale;
            filter.ScaleMin = dwScaleMin;
            filter.ScaleMax = dwScaleMax;
        }

        public void SetLevelsFilter(ref GeoCover gcvRegion, Int32 idLevel, Int32 idLevelMin, Int32 idLevelMax)
        {
            filter.Region = gcvRegion;
            filter.Level = idLevel;
            filter.LevelMin = idLevelMin;
            filter.LevelMax = idLevelMax;
        }

        public void SetSemanticsFilter(String pszFilter)
        {
            semanticsCode = String.IsNullOrEmpty(pszFilter) ? null : database.ClassAcronym2Code(pszFilter);
        }

        public void SetVariantFilter(ref DISPPARAMS pDispParams)
        {
            classCodes = StubDatabase.ClassCodes(ref pDispParams);
        }

        public void SetFilterInterface(IGeoDatabaseQueryFilter pIGeoDatabaseQueryFilter)
        {
            queryFilter = pIGeoDatabaseQueryFilter;
        }

        public void SetObjectPriorityIndex(UInt32 dwCookie, Int32 blReverse)
        {
            priorityCookie = dwCookie;
            reverse = blReverse;
        }

        public void Open()
        {
            IEnumerable<StubObject> objects = database.Data.DataSets.Where(filter.Passes).SelectMany(d => d.Objects)
                .Where(o => (semanticsCode == null || o.ClassCode == semanticsCode) && (classCodes == null || classCodes.Contains(o.ClassCode)));
            results = priorityCookie == null ? objects.ToList()
                : database.Prioritize(objects, priorityCookie.Value, reverse) ?? throw new ArgumentException("Unknown object priority index cookie.");
            position = 0;
            broken = false;
        }

        public void Close()
        {
            results = new List<StubObject>();
        }

        public void Reset() => Open();

        public void Break()
        {
            broken = true;
        }

        public void Continue()
        {
            broken = false;
        }

        public Object Next()
        {
            while (!broken && position < results.Count)
            {
                StubObject geoObject = results[position++];
                GOQFFResultEnum answer = queryFilter == null ? GOQFFResultEnum.OK : (GOQFFResultEnum)queryFilter.CheckGeoObject(this, geoObject);
                if (answer == GOQFFResultEnum.OK)
                    return geoObject;
                broken = answer == GOQFFResultEnum.BREAK;
            }
            return null;
        }

        public Object EnumDataSets() => new StubDataSetIterator(database, filter);

        public UInt32 CreateProjectionStream(IGeoProjection pIGeoProjection, ref RECT prcRgn) => database.CreateProjectionStream();

        public void ReleaseProjectionStream(UInt32 dwStreamCookie)
        {
            if (!database.ReleaseProjectionStream(dwStreamCookie))
                throw new ArgumentException("Unknown projection stream cookie.");
        }
    }
}
