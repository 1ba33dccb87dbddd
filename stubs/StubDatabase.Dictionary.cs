// Stand-in for the native CM93/3 GeoDatabase COM server, which these machines cannot have.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace LorveDex.GeoDatabase.Stubs
{
    /// <summary>
    /// IGeoDatabaseDictionary over the data file's classes and attributes. An unknown acronym or code fails
    /// with E_INVALIDARG.
    /// </summary>
    public partial class StubDatabase
    {
        private static readonly Encoding Ansi = Encoding.Latin1;

        private StubClass Class(Int32 iCode) => Data.Classes.Find(c => c.Code == iCode) ?? throw new ArgumentException("Unknown class code " + iCode + ".");

        private StubAttributeDefinition Attribute(Int32 iCode) => Data.Attributes.Find(a => a.Code == iCode) ?? throw new ArgumentException("Unknown attribute code " + iCode + ".");

        /// <summary>
        /// Runs a [PreserveSig] method: a failure comes back as its HRESULT.
        /// </summary>
        private static Int32 HResultOf(Func<Int32> call)
        {
            try
            {
                return call();
            }
            catch (ArgumentException e)
            {
                return e.HResult;
            }
        }

        private static Int32 Fetch(IEnumerable<Int32> codes, UInt32 nItemsRequested, Int32[] buffer, out UInt32 pnItemsFetched)
        {
            Int32[] fetched = codes.Take((Int32)nItemsRequested).ToArray();
            fetched.CopyTo(buffer, 0);
            pnItemsFetched = (UInt32)fetched.Length;
            return fetched.Length > 0 ? S_OK : S_FALSE;
        }

        /// <summary>
        /// Copies a string's bytes into a buffer, with a terminator where it fits.
        /// </summary>
        private static Int32 Copy(Byte[] text, UInt32 dwBufferSize, Byte[] buffer)
        {
            Int32 length = Math.Min(text.Length, (Int32)dwBufferSize);
            Array.Copy(text, buffer, length);
            if (length < dwBufferSize)
                buffer[length] = 0;
            return S_OK;
        }

        public Guid get_TopicID() => Data.TopicID;

        public UInt32 GetClassesNum() => (UInt32)Data.Classes.Count;

        public Int32 GetClassCodes(UInt32 nItemsRequested, Int32[] paiCodes, out UInt32 pnItemsFetched)
        {
            if (nItemsRequested == 0)
            {
                pnItemsFetched = GetClassesNum();
                return S_OK;
            }
            return Fetch(Data.Classes.Select(c => c.Code), nItemsRequested, paiCodes, out pnItemsFetched);
        }

        public Int32 ClassAcronym2Code(String strAcronym) => (Data.Classes.Find(c => c.Acronym == strAcronym) ?? throw new ArgumentException("Unknown class acronym " + strAcronym + ".")).Code;

        public UInt32 GetClassFlags(Int32 iCode) => (UInt32)Class(iCode).Flags;

        public UInt32 GetClassAcronymLength(Int32 iCode) => (UInt32)Ansi.GetByteCount(Class(iCode).Acronym);

        public Int32 ClassCode2Acronym(Int32 iCode, UInt32 dwBufferSize, Byte[] pszAcronym) => HResultOf(() => Copy(Ansi.GetBytes(Class(iCode).Acronym), dwBufferSize, pszAcronym));

        public UInt32 GetClassNameLength(Int32 iCode) => (UInt32)Encoding.UTF8.GetByteCount(Class(iCode).Name);

        public Int32 GetClassName(Int32 iCode, UInt32 dwBufferSize, Byte[] pszName) => HResultOf(() => Copy(Encoding.UTF8.GetBytes(Class(iCode).Name), dwBufferSize, pszName));

        /// <summary>
        /// The attributes of a class and of its super classes, of one AttributeFlagsEnum category or, NULL or empty, all.
        /// </summary>
        private List<Int32> ClassAttributes(Int32 iCode, String pszCategory)
        {
            AttributeFlagsEnum category = String.IsNullOrEmpty(pszCategory) ? 0 : Enum.Parse<AttributeFlagsEnum>(pszCategory);
            return WithSuperClasses(Class(iCode)).SelectMany(c => c.Attributes).Distinct().Where(a => category == 0 || Attribute(a).Flags.HasFlag(category)).ToList();
        }

        private IEnumerable<StubClass> WithSuperClasses(StubClass subClass)
        {
            return new[] { subClass }.Concat(Data.Classes.Where(c => c.SubClasses.Contains(subClass.Code)).SelectMany(WithSuperClasses));
        }

        public UInt32 GetClassAttributesNum(Int32 iCode, String pszCategory) => (UInt32)ClassAttributes(iCode, pszCategory).Count;

        public Int32 GetClassAttributes(Int32 iCode, String pszCategory, UInt32 nAttrNum, Int32[] piAttrCodes) => HResultOf(() => Fetch(ClassAttributes(iCode, pszCategory), nAttrNum, piAttrCodes, out _));

        public Int32 CreateSuperClass(String pszAcronym)
        {
            StubClass superClass = new StubClass { Code = Data.Classes.Select(c => c.Code).DefaultIfEmpty().Max() + 1, Acronym = pszAcronym, Name = String.Empty };
            Data.Classes.Add(superClass);
            return superClass.Code;
        }

        public void DeleteSuperClass(Int32 iCode)
        {
            Data.Classes.Remove(Class(iCode));
            Data.Classes.ForEach(c => c.SubClasses.Remove(iCode));
        }

        public void AddSubClass(Int32 iSuperCode, Int32 iSubCode)
        {
            List<Int32> subClasses = Class(iSuperCode).SubClasses;
            if (!subClasses.Contains(Class(iSubCode).Code))
                subClasses.Add(iSubCode);
        }

        public void RemoveSubClass(Int32 iSuperCode, Int32 iSubCode)
        {
            Class(iSuperCode).SubClasses.Remove(Class(iSubCode).Code);
        }

        public Int32 SubClassIsMember(Int32 iSuperCode, Int32 iSubCode) => HResultOf(() => Class(iSuperCode).SubClasses.Contains(iSubCode) ? S_FALSE : S_OK);

        public UInt32 GetSubClassesNum(Int32 iSuperCode) => (UInt32)Class(iSuperCode).SubClasses.Count;

        public Int32 GetSubClasses(Int32 iSuperCode, UInt32 nSubClassesNum, Int32[] piSubClassesCodes) => HResultOf(() => Fetch(Class(iSuperCode).SubClasses, nSubClassesNum, piSubClassesCodes, out _));

        public UInt32 GetAttributesNum() => (UInt32)Data.Attributes.Count;

        public Int32 GetAttributesCodes(UInt32 nItemsRequested, Int32[] paiCodes, out UInt32 pnItemsFetched) => Fetch(Data.Attributes.Select(a => a.Code), nItemsRequested, paiCodes, out pnItemsFetched);

        public Int32 AttributeAcronym2Code(String pszAcronym) => (Data.Attributes.Find(a => a.Acronym == pszAcronym) ?? throw new ArgumentException("Unknown attribute acronym " + pszAcronym + ".")).Code;

        public UInt32 GetAttributeFlags(Int32 iCode) => (UInt32)Attribute(iCode).Flags;

        public UInt32 GetAttributeAcronymLength(Int32 iCode) => (UInt32)Ansi.GetByteCount(Attribute(iCode).Acronym);

        public Int32 AttributeCode2Acronym(Int32 iCode, UInt32 dwBufferSize, Byte[] pszAcronym) => HResultOf(() => Copy(Ansi.GetBytes(Attribute(iCode).Acronym), dwBufferSize, pszAcronym));

        public UInt32 GetAttributeNameLength(Int32 iCode) => (UInt32)Encoding.UTF8.GetByteCount(Attribute(iCode).Name);

        public Int32 GetAttributeName(Int32 iCode, UInt32 dwBufferSize, Byte[] pszName) => HResultOf(() => Copy(Encoding.UTF8.GetBytes(Attribute(iCode).Name), dwBufferSize, pszName));

        public UInt32 GetAttributeType(Int32 iCode) => Attribute(iCode).Type;

        public UInt32 GetAttributeValueNameLength(Int32 iCode, Int32 nValue) => (UInt32)Ansi.GetByteCount(Attribute(iCode).ValueNames.GetValueOrDefault(nValue, String.Empty));

        public Int32 GetAttributeValueName(Int32 iCode, Int32 nValue, UInt32 dwBufferSize, Byte[] pszName)
        {
            return HResultOf(() => Attribute(iCode).ValueNames.TryGetValue(nValue, out String name) ? Copy(Ansi.GetBytes(name), dwBufferSize, pszName) : S_FALSE);
        }
    }
}
