namespace ConfigConvert.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("ConfigConvert.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string Line0 {
            get {
                return ResourceManager.GetString("Line0", resourceCulture);
            }
        }

        internal static string Line1 {
            get {
                return ResourceManager.GetString("Line1", resourceCulture);
            }
        }

        internal static string Line2 {
            get {
                return ResourceManager.GetString("Line2", resourceCulture);
            }
        }

        internal static string Line3 {
            get {
                return ResourceManager.GetString("Line3", resourceCulture);
            }
        }

        internal static string POWA {
            get {
                return ResourceManager.GetString("POWA", resourceCulture);
            }
        }

        internal static string POWB {
            get {
                return ResourceManager.GetString("POWB", resourceCulture);
            }
        }

        internal static string BIMA {
            get {
                return ResourceManager.GetString("BIMA", resourceCulture);
            }
        }

        internal static string BIMB {
            get {
                return ResourceManager.GetString("BIMB", resourceCulture);
            }
        }
    }
}
