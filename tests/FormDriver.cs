using System.Reflection;
using System.Windows.Forms;

namespace Suite.Tests
{
    // Reaches a form's designer-made controls by their field names, as a user reaches them on screen.
    internal static class FormDriver
    {
        public static T Get<T>(object form, string name) where T : class
        {
            for (System.Type t = form.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null)
                    return (T)f.GetValue(form);
            }
            return null;
        }

        public static void Click(object form, string button)
        {
            Get<Button>(form, button).PerformClick();
        }
    }
}
