using System.Runtime.InteropServices;

namespace ExpertIF
{
    /// <summary>
    /// Releases the engineering tool's objects that the wrappers hold. Only a COM object is
    /// released: anything else (a managed object standing in for one) is left to the collector,
    /// as ReleaseComObject throws on it, and thrown in a finalizer that ends the process.
    /// </summary>
    internal static class ComObjects
    {
        internal static void Release(object comObject)
        {
            if (Marshal.IsComObject(comObject))
            {
                Marshal.ReleaseComObject(comObject);
            }
        }
    }
}
