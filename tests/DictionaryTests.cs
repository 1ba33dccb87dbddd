/*
 * Exercises the class and attribute dictionary of the sample database. It covers lookups between
 * codes, acronyms and names, the byte-buffer getters for strings, class attribute lists by
 * category, and creating, filling and deleting a superclass. Failures take two forms that the
 * tests pin down: some calls throw ArgumentException while others return E_INVALIDARG.
 */
using System;
using System.Text;

using Xunit;

namespace LorveDex.GeoDatabase.Tests
{
    /// <summary>
    /// Read and edit the dictionary.
    /// </summary>
    public class DictionaryTests
    {
        /// <summary>
        /// This is the COM invalid-argument HRESULT; unchecked is needed because 0x80070057 exceeds
        /// Int32.MaxValue.
        /// </summary>
        private const Int32 E_INVALIDARG = unchecked((Int32)0x80070057);
        private readonly IGeoDatabaseDictionary dictionary = (IGeoDatabaseDictionary)Sample.Open();

        /// <summary>
        /// Asks for the count first and sizes the array to it, so a wrong count shows up as a
        /// length mismatch in the comparisons.
        /// </summary>
        private Int32[] ClassAttributes(Int32 code, String category)
        {
            Int32[] codes = new Int32[dictionary.GetClassAttributesNum(code, category)];
            dictionary.GetClassAttributes(code, category, (UInt32)codes.Length, codes);
            return codes;
        }

        [Fact]
        public void ReadsTheDictionary()
        {
            Assert.Equal(((IGeoDatabase)dictionary).TopicID, dictionary.get_TopicID());
            Assert.Equal(4u, dictionary.GetClassesNum());
            // Zero capacity and a null buffer only report the total, 4. A buffer of 3 still
            // returns 0 and takes the first three codes, unlike the dataset iterator, which
            // returns 1 when short.
            Assert.Equal(0, dictionary.GetClassCodes(0, null, out UInt32 fetched));
            Assert.Equal(4u, fetched);
            Int32[] codes = new Int32[3];
            Assert.Equal(0, dictionary.GetClassCodes(3, codes, out fetched));
            Assert.Equal(new[] { 17, 42, 75 }, codes);
            Assert.Equal(75, dictionary.ClassAcronym2Code("LIGHTS"));
            Assert.Equal((UInt32)(ObjectClassFlagsEnum.Point | ObjectClassFlagsEnum.GeoObject), dictionary.GetClassFlags(75));
            // The acronym length excludes the terminator; the extra byte receives a NUL, so the
            // buffer ends with \0.
            Byte[] acronym = new Byte[dictionary.GetClassAcronymLength(75) + 1];
            Assert.Equal(0, dictionary.ClassCode2Acronym(75, (UInt32)acronym.Length, acronym));
            Assert.Equal("LIGHTS\0"u8.ToArray(), acronym);
            // Name lengths are UTF-8 byte counts: the 14 characters of this name take 16 bytes
            // because each é takes two. The buffer leaves no room for a NUL.
            Byte[] name = new Byte[dictionary.GetClassNameLength(17)];
            dictionary.GetClassName(17, (UInt32)name.Length, name);
            Assert.Equal(16, name.Length);
            Assert.Equal("Bouée latérale", Encoding.UTF8.GetString(name));

            Assert.Equal(5u, dictionary.GetAttributesNum());
            codes = new Int32[5];
            dictionary.GetAttributesCodes(5, codes, out fetched);
            Assert.Equal(new[] { 1, 2, 3, 4, 5 }, codes);
            Assert.Equal(2, dictionary.AttributeAcronym2Code("COLOUR"));
            Assert.Equal((UInt32)(AttributeFlagsEnum.GroupA | AttributeFlagsEnum.Unprintable), dictionary.GetAttributeFlags(5));
            acronym = new Byte[dictionary.GetAttributeAcronymLength(3)];
            dictionary.AttributeCode2Acronym(3, (UInt32)acronym.Length, acronym);
            Assert.Equal("DRVAL1"u8.ToArray(), acronym);
            name = new Byte[dictionary.GetAttributeNameLength(2)];
            dictionary.GetAttributeName(2, (UInt32)name.Length, name);
            Assert.Equal("Colour"u8.ToArray(), name);
            Assert.Equal(3u, dictionary.GetAttributeType(3));
            name = new Byte[dictionary.GetAttributeValueNameLength(2, 3)];
            Assert.Equal(0, dictionary.GetAttributeValueName(2, 3, (UInt32)name.Length, name));
            Assert.Equal("red"u8.ToArray(), name);
            // Value 2 of attribute 2 has no name, and the call returns 1 rather than failing.
            Assert.Equal(1, dictionary.GetAttributeValueName(2, 2, 8, new Byte[8]));
        }

        [Fact]
        public void SubClassesHaveTheirSuperClassesAttributesByCategory()
        {
            // Class 75's full list 1, 2, 4, 5 splits into GroupB (2 and 4) and GroupA (1 and 5).
            // Class 75 is a member of superclass 1000 (checked below), whose list with an empty
            // category is 5 alone.
            Assert.Equal(new[] { 1, 2, 4, 5 }, ClassAttributes(75, null));
            Assert.Equal(new[] { 2, 4 }, ClassAttributes(75, "GroupB"));
            Assert.Equal(new[] { 1, 5 }, ClassAttributes(75, "GroupA"));
            Assert.Equal(new[] { 5 }, ClassAttributes(1000, ""));
            // An unknown category throws rather than giving an empty list.
            Assert.Throws<ArgumentException>(() => dictionary.GetClassAttributesNum(75, "NoSuchGroup"));
        }

        [Fact]
        public void EditsSuperAndSubClasses()
        {
            Assert.Equal(1, dictionary.SubClassIsMember(1000, 75));
            Assert.Equal(0, dictionary.SubClassIsMember(1000, 42));
            Int32 depths = dictionary.CreateSuperClass("DEPTHS");
            Assert.Equal(depths, dictionary.ClassAcronym2Code("DEPTHS"));
            // Adding the same subclass twice keeps one membership, so the count stays 1.
            dictionary.AddSubClass(depths, 42);
            dictionary.AddSubClass(depths, 42);
            Assert.Equal(1, dictionary.SubClassIsMember(depths, 42));
            Assert.Equal(1u, dictionary.GetSubClassesNum(depths));
            Int32[] subClasses = new Int32[2];
            // Superclass 1000 lists 17 and 75, in ascending order here.
            dictionary.GetSubClasses(1000, 2, subClasses);
            Assert.Equal(new[] { 17, 75 }, subClasses);
            dictionary.RemoveSubClass(depths, 42);
            Assert.Equal(0, dictionary.SubClassIsMember(depths, 42));
            // 42 is added back so the superclass is deleted while it still has a member.
            // Afterwards, membership checks return E_INVALIDARG and adding throws.
            dictionary.AddSubClass(depths, 42);
            dictionary.DeleteSuperClass(depths);
            Assert.Equal(E_INVALIDARG, dictionary.SubClassIsMember(depths, 42));
            Assert.Throws<ArgumentException>(() => dictionary.AddSubClass(depths, 42));
        }

        [Fact]
        public void UnknownAcronymsAndCodesFail()
        {
            // Acronym lookups and class flags throw on unknown input, while GetAttributeName
            // returns E_INVALIDARG.
            Assert.Throws<ArgumentException>(() => dictionary.ClassAcronym2Code("NOSUCH"));
            Assert.Throws<ArgumentException>(() => dictionary.AttributeAcronym2Code("NOSUCH"));
            Assert.Throws<ArgumentException>(() => dictionary.GetClassFlags(99));
            Assert.Equal(E_INVALIDARG, dictionary.GetAttributeName(99, 8, new Byte[8]));
        }
    }
}
