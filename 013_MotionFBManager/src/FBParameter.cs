/*
 * Groups the variables of one resource, identified by name and path, and finds a variable by its
 * Name. The getter returns the first match or null. The setter replaces every entry with that name
 * and does nothing when none matches, so it cannot add a variable.
 */
using System.Collections.Generic;

namespace MotionFBManager
{
    public class FBParameter
    {
        public FBParameter()
        {
            ResourceName = string.Empty;
            ResourcePath = string.Empty;
            Variables = new List<Variable>();
        }

        public string ResourceName { get; set; }

        public string ResourcePath { get; set; }

        public List<Variable> Variables { get; set; }

        public Variable this[string name]
        {
            get
            {
                for (int index = 0; index < this.Variables.Count; index++)
                {
                    if (this.Variables[index].Name == name)
                    {
                        return this.Variables[index];
                    }
                }

                return null;
            }

            set
            {
                for (int index = 0; index < this.Variables.Count; index++)
                {
                    if (this.Variables[index].Name == name)
                    {
                        this.Variables[index] = value;
                    }
                }
            }
        }
    }
}
