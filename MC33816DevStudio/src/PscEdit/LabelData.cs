/*
 * An immutable pair of a label name and its 16-bit address, both set only in the constructor.
 */
using System;

namespace PscEdit
{
    public class LabelData
    {
        public string Name { get; private set; }
        public UInt16 Address { get; private set; }

        public LabelData(string name, UInt16 address)
        {
            Name = name;
            Address = address;
        }
    }
}
