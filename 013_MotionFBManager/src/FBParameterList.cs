/*
 * Holds the per-resource parameter groups and finds them by ResourceName. Lookup returns the first
 * group whose name matches exactly, or null. Assignment replaces every matching group and ignores
 * names not already present, so new resources must be added to Resources directly.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace MotionFBManager
{
    public class FBParameterList
    {
        public FBParameterList()
        {
            Resources = new List<FBParameter>();
        }

        public List<FBParameter> Resources { get; set; }

        public FBParameter this[string resourceName]
        {
            get
            {
                for (int resourceIndex = 0; resourceIndex < this.Resources.Count; resourceIndex++)
                {
                    if (Resources[resourceIndex].ResourceName == resourceName)
                    {
                        return Resources[resourceIndex];
                    }
                }

                return null;
            }

            set
            {
                for (int resourceIndex = 0; resourceIndex < this.Resources.Count; resourceIndex++)
                {
                    if (Resources[resourceIndex].ResourceName == resourceName)
                    {
                        Resources[resourceIndex] = value;
                    }
                }
            }
        }
    }
}
