using System;

using Xunit;

namespace LorveDex.GeoDatabase.Tests
{
    /// <summary>
    /// Supplementary data sections and database properties.
    /// </summary>
    public class SectionTests
    {
        private const Int32 E_INVALIDARG = unchecked((Int32)0x80070057);
        private const UInt32 Excluded = (UInt32)CM93v3SupplimentaryDataFlagsEnum.Excluded;
        private const Int32 Flags = (Int32)CM93v3GeoDatabaseDSProps.CM93V3_PR_PRODSPECSECT_FLAGS;
        private readonly CM93v3Database database = Sample.Open();
        private readonly ICM93v3GeoDatabaseSupplementaryDataManager sections;

        public SectionTests()
        {
            sections = (ICM93v3GeoDatabaseSupplementaryDataManager)database;
        }

        [Fact]
        public void ReadsAndEditsSections()
        {
            // Returns 0 only when every requested section exists, else 1. present counts those
            // found.
            Assert.Equal(0, sections.SectionsArePresent(2, new[] { 1, 2 }, out UInt32 present));
            Assert.Equal(2u, present);
            Assert.Equal(1, sections.SectionsArePresent(2, new[] { 1, 9 }, out present));
            Assert.Equal(1u, present);
            Assert.Equal("Light sectors", sections.SectionDescription(1));
            Assert.Equal("Variation lines of 2026", sections.SectionComment(2));
            Assert.Equal(3u, sections.GetSectionState(2));

            // Takes a value and a mask. Section 2's state goes from 3 to 5.
            sections.PutSectionState(2, (UInt32)CM93v3SupplimentaryDataFlagsEnum.HighlightedDemand, (UInt32)CM93v3SupplimentaryDataFlagsEnum.HighlightedMask);
            Assert.Equal(5u, sections.GetSectionState(2));
            // The flags property reads the same state, boxed as UInt32. Writing it replaces the
            // state with no mask.
            sections.GetSectionProperty(2, Flags, out Object state);
            Assert.Equal(5u, state);
            sections.PutSectionProperty(2, Flags, 0x11u);
            Assert.Equal(0x11u, sections.GetSectionState(2));
            sections.PutSectionProperty(1, (Int32)CM93v3GeoDatabaseDSProps.CM93V3_PR_PRODSPECSECT_OBJMASKED, 1);
            sections.GetSectionProperty(1, (Int32)CM93v3GeoDatabaseDSProps.CM93V3_PR_PRODSPECSECT_OBJMASKED, out Object masked);
            Assert.Equal(1, masked);
        }

        [Fact]
        public void ExcludesAndIncludesThroughEveryPath()
        {
            // Excluded is added to state 1 and removed again. The database properties take the
            // section id as their value.
            sections.SectionExclude(1, true);
            Assert.Equal(1 | Excluded, sections.GetSectionState(1));
            IGeoProperties properties = (IGeoProperties)database;
            Assert.Equal(0, properties.set_Property((Int32)CM93v3GeoDatabaseProps.CM93V3_PR_PRODSPECSECT_INCLUDE, 1));
            Assert.Equal(1u, sections.GetSectionState(1));
            ((IGeoDatabaseInternal)database).put_Property((Int32)CM93v3GeoDatabaseProps.CM93V3_PR_PRODSPECSECT_EXCLUDE, 1);
            Assert.Equal(1 | Excluded, sections.GetSectionState(1));
            sections.SectionExclude(1, false);
            Assert.Equal(1u, sections.GetSectionState(1));
        }

        [Fact]
        public void UnknownSectionsAndPropertiesFail()
        {
            Assert.Throws<ArgumentException>(() => sections.SectionDescription(9));
            Assert.Throws<ArgumentException>(() => sections.PutSectionState(9, 1, 1));
            // Through set_Property an unknown section returns E_INVALIDARG, while the section
            // members throw.
            Assert.Equal(E_INVALIDARG, ((IGeoProperties)database).set_Property((Int32)CM93v3GeoDatabaseProps.CM93V3_PR_PRODSPECSECT_EXCLUDE, 9));
            // An unset property returns 1 with a null value.
            Assert.Equal(1, ((IGeoProperties)database).get_Property((Int32)CM93v3GeoDatabaseProps.CM93V3_PR_DB_SUPPS_STATE, out Object value));
            Assert.Null(value);
        }

        [Fact]
        public void DatabasePropertiesAndConnections()
        {
            IGeoProperties properties = (IGeoProperties)database;
            IGeoDatabaseInternal databaseInternal = (IGeoDatabaseInternal)database;
            Assert.Equal(0, properties.get_Property((Int32)CM93v3GeoDatabaseProps.CM93V3_PR_METRICS_FORMAT_VERSION, out Object version));
            Assert.Equal(3, version);
            Assert.Equal(0, databaseInternal.put_Property((Int32)CM93v3GeoDatabaseProps.CM93V3_PR_DB_FLAGS, 7));
            properties.get_Property((Int32)CM93v3GeoDatabaseProps.CM93V3_PR_DB_FLAGS, out Object flags);
            Assert.Equal(7, flags);
            // Both interfaces read and write one property store.
            properties.set_Property((Int32)CM93v3GeoDatabaseProps.CM93V3_PR_EXTERNAL_CACHE, "elsewhere");
            databaseInternal.get_Property((Int32)CM93v3GeoDatabaseProps.CM93V3_PR_EXTERNAL_CACHE, out Object cache);
            Assert.Equal("elsewhere", cache);

            Object caller = new Object();
            Assert.Equal(0, databaseInternal.Connect(caller));
            Assert.Equal(0, databaseInternal.Disconnect(caller, 0));
            // Disconnecting the same caller a second time returns 1.
            Assert.Equal(1, databaseInternal.Disconnect(caller, 0));
            // Without storage, get_Storage returns 1 and null.
            Assert.Equal(1, databaseInternal.get_Storage(out Object storage));
            Assert.Null(storage);

            Guid guid = Sample.Id(0xa2);
            IGeoObject light = database.GetObjectByGUID(ref guid);
            // The switch applies to objects already fetched. a2 has update a4 but reports none
            // while updating is off.
            databaseInternal.UseUpdating(false);
            Assert.Equal(1, light.EnumUpdates(out IEnumGeoObjectRelations updates));
            databaseInternal.UseUpdating(true);
            Assert.Equal(0, light.EnumUpdates(out updates));
        }
    }
}
