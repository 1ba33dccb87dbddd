// Stand-in for the native CM93/3 GeoDatabase COM server, which these machines cannot have.
using System;
using System.Collections.Generic;
using System.Linq;

namespace LorveDex.GeoDatabase.Stubs
{
    /// <summary>
    /// Supplementary data sections, and the one store of database properties behind IGeoProperties and
    /// IGeoDatabaseInternal. An unknown section id fails with E_INVALIDARG.
    /// </summary>
    public partial class StubDatabase
    {
        private readonly List<Object> connections = new List<Object>();
        internal Boolean UsesUpdating = true;

        private StubSection Section(Int32 idSection) => Data.Sections.Find(s => s.ID == idSection) ?? throw new ArgumentException("Unknown section " + idSection + ".");

        public Int32 SectionsArePresent(UInt32 nItemsRequested, Int32[] aSectionIDs, out UInt32 pcSectionsNumber)
        {
            pcSectionsNumber = (UInt32)aSectionIDs.Take((Int32)nItemsRequested).Count(id => Data.Sections.Exists(s => s.ID == id));
            return pcSectionsNumber == nItemsRequested ? S_OK : S_FALSE;
        }

        public void SectionExclude(Int32 idSection, Boolean Exclude)
        {
            const UInt32 excluded = (UInt32)CM93v3SupplimentaryDataFlagsEnum.Excluded;
            PutSectionState(idSection, Exclude ? excluded : 0, excluded);
        }

        public String SectionDescription(Int32 idSection) => Section(idSection).Description;

        public String SectionComment(Int32 idSection) => Section(idSection).Comment;

        public void PutSectionState(Int32 idSection, UInt32 SecState, UInt32 StateMask)
        {
            StubSection section = Section(idSection);
            section.State = section.State & ~StateMask | SecState & StateMask;
        }

        public UInt32 GetSectionState(Int32 idSection) => Section(idSection).State;

        public void PutSectionProperty(Int32 idSection, Int32 idProperty, Object varProperty)
        {
            if (idProperty == (Int32)CM93v3GeoDatabaseDSProps.CM93V3_PR_PRODSPECSECT_FLAGS)
                Section(idSection).State = Convert.ToUInt32(varProperty);
            else
                Section(idSection).Properties[idProperty] = varProperty;
        }

        public void GetSectionProperty(Int32 idSection, Int32 idProperty, out Object varProperty)
        {
            StubSection section = Section(idSection);
            varProperty = idProperty == (Int32)CM93v3GeoDatabaseDSProps.CM93V3_PR_PRODSPECSECT_FLAGS ? section.State : section.Properties.GetValueOrDefault(idProperty);
        }

        public Int32 set_Property(Int32 PropertyID, Object Value) => put_Property(PropertyID, Value);

        public Int32 Connect(Object punkSender)
        {
            connections.Add(punkSender);
            return S_OK;
        }

        public Int32 Disconnect(Object punkSender, UInt32 unCookie) => connections.Remove(punkSender) ? S_OK : S_FALSE;

        public Int32 UseUpdating(Boolean blUseUpdating)
        {
            UsesUpdating = blUseUpdating;
            return S_OK;
        }

        public Int32 get_Storage(out Object ppIStorage)
        {
            ppIStorage = null;
            return S_FALSE;
        }

        /// <summary>
        /// CM93V3_PR_PRODSPECSECT_EXCLUDE and _INCLUDE with a section id act as SectionExclude.
        /// </summary>
        public Int32 put_Property(Int32 nProperty, Object objPropertyValue)
        {
            return HResultOf(() =>
            {
                switch ((CM93v3GeoDatabaseProps)nProperty)
                {
                    case CM93v3GeoDatabaseProps.CM93V3_PR_PRODSPECSECT_EXCLUDE: SectionExclude(Convert.ToInt32(objPropertyValue), true); break;
                    case CM93v3GeoDatabaseProps.CM93V3_PR_PRODSPECSECT_INCLUDE: SectionExclude(Convert.ToInt32(objPropertyValue), false); break;
                    default: Data.Properties[nProperty] = objPropertyValue; break;
                }
                return S_OK;
            });
        }

        public Int32 get_Property(Int32 nProperty, out Object objPropertyValue) => Data.Properties.TryGetValue(nProperty, out objPropertyValue) ? S_OK : S_FALSE;
    }
}
