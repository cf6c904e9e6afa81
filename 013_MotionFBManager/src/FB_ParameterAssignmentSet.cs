/*
 * Defines the XML shape of an assignment set: a Version attribute and a list of entries, each
 * naming a memory type and the size of its assignment area. The constructors give non-null
 * defaults, so an empty set serializes with an empty version and no items. The string indexer on
 * the item list returns the first entry with that MemoryType, or null, and its setter only
 * replaces entries that already match.
 */
using System.Xml.Serialization;

namespace MotionFBManager
{
    public class FBParameterAssignmentSet
    {
        [XmlAttribute("Version")]
        public string Version { get; set; }

        public FBParameterAssignmentSetDatas Items { get; set; }

        public FBParameterAssignmentSet()
        {
            Version = string.Empty;
            Items = new FBParameterAssignmentSetDatas();
        }
    }

    public class FBParameterAssignmentSetDatas : System.Collections.Generic.List<FBParameterAssignmentSetData>
    {
        public FBParameterAssignmentSetData this[string memoryKind]
        {
            get
            {
                for (int itemIndex = 0; itemIndex < this.Count; itemIndex++)
                {
                    if (this[itemIndex].MemoryType == memoryKind)
                    {
                        return this[itemIndex];
                    }
                }

                return null;
            }

            set
            {
                for (int itemIndex = 0; itemIndex < this.Count; itemIndex++)
                {
                    if (this[itemIndex].MemoryType == memoryKind)
                    {
                        this[itemIndex] = value;
                    }
                }
            }
        }
    }

    public class FBParameterAssignmentSetData
    {
        [XmlElement("MemoryType")]
        public string MemoryType { get; set; }

        [XmlElement("AssignmentAreaSize")]
        public uint AssignmentAreaSize { get; set; }

        public FBParameterAssignmentSetData()
        {
            MemoryType = string.Empty;
            AssignmentAreaSize = 0;
        }
    }
}
