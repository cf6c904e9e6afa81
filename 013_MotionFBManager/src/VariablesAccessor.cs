/*
 * Writes a Variables object to an XML file. Save stamps the version string on the object, then
 * Serialize writes it as UTF-8 and reports the outcome as an int. The result is 0 on success, 3
 * when the file cannot be opened, and 4 when serialization fails.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace MotionFBManager
{
    public class VariablesAccessor
    {
        public VariablesAccessor()
        {
        }

        public int Save(string path, Variables variables)
        {
            Variables root = variables;
            // This sets the version on the caller's own object, since root refers to the same
            // instance.
            root.Version = "1.0.0";

            return Serialize(path, root);
        }

        private int Serialize(string path, Variables root)
        {
            // Passing false omits the byte order mark.
            System.Text.Encoding enc = new System.Text.UTF8Encoding(false);

            XmlSerializer serializer = new XmlSerializer(typeof(Variables));
            StreamWriter writer = null;

            try
            {
                // Passing false for append overwrites any existing file.
                writer = new StreamWriter(path, false, enc);
            }
            catch (IOException  e)
            {
                if (writer != null) writer.Close();
                return 3;
            }

            try
            {
                // XmlSerializer reports serialization failures as InvalidOperationException.
                serializer.Serialize(writer, root);
                writer.Close();
            }
            catch (InvalidOperationException  e2)
            {
                try
                {
                    if (writer != null) writer.Close();
                }
                catch (IOException  e1)
                {
                    // A failure to close is also reported as 4.
                    return 4;
                }
                return 4;
            }

            return 0;
        }
    }
}
