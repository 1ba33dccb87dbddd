// Stand-in for the native CM93/3 GeoDatabase COM server, which these machines cannot have.
using System;
using System.Text;

namespace LorveDex.GeoDatabase.Stubs
{
    /// <summary>
    /// An attribute value of an object or dataset; its type is the dictionary's.
    /// </summary>
    public class StubAttribute : IGeoAttribute
    {
        private readonly Object value;

        public StubAttribute(Object owner, Int32 classCode, UInt32 type, Object value)
        {
            Owner = owner;
            ClassCode = classCode;
            Type = type;
            this.value = value;
        }

        public Object Owner { get; }
        public Int32 ClassCode { get; }
        public UInt32 Type { get; }

        public Int32 VariantValue(out Object pvarValue)
        {
            pvarValue = value;
            return StubDatabase.S_OK;
        }

        public UInt32 GetValueSize() => (UInt32)Bytes().Length;

        public Int32 GetValue(UInt32 dwSize, Byte[] pValue)
        {
            Byte[] bytes = Bytes();
            Array.Copy(bytes, pValue, Math.Min(bytes.Length, (Int32)dwSize));
            return StubDatabase.S_OK;
        }

        /// <summary>
        /// The value's bytes: little-endian numbers, ANSI text without terminator.
        /// </summary>
        private Byte[] Bytes()
        {
            switch (value)
            {
                case Int32 number: return BitConverter.GetBytes(number);
                case Double real: return BitConverter.GetBytes(real);
                case String text: return Encoding.Latin1.GetBytes(text);
                default: return Array.Empty<Byte>();
            }
        }
    }
}
