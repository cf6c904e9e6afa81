/*
 * XML-serializable container with a Version attribute and repeated Variable elements held directly
 * in a list.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace MotionFBManager
{
    public class Variables
    {
        [XmlAttribute("Version")]
        public string Version { get; set; }

        [XmlElement("Variable")]
        public List<Variable> Variable { get; set; }

        public Variables()
        {
            // Starting with an empty string and an empty list means missing XML parts leave these
            // values empty, not null.
            this.Version = string.Empty;
            this.Variable = new List<Variable>();
        }
    }
}
