/*
 * Reads and writes an FBParameterAssignmentSet as UTF-8 XML without a byte order mark using
 * XmlSerializer, and reports the outcome as an integer code. Load returns 0 on success, 1 when
 * opening the file throws an IOException and 2 when deserialization fails. Save returns 0 on
 * success, 3 when creating the file throws an IOException and 4 when serialization fails. Readers
 * and writers are closed on each of these paths.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace MotionFBManager
{
    public class FBParameterAssignmentSetAccessor
    {
        /// <summary>
        /// The caller's object is replaced only on success; on codes 1 and 2 it is left unchanged.
        /// </summary>
        public int Load(string xmlPath, ref FBParameterAssignmentSet obj)
        {
            //Deserialize
            XmlSerializer serializer = new XmlSerializer(typeof(FBParameterAssignmentSet));
            StreamReader reader = null;
            try
            {
                reader = new StreamReader(xmlPath, new System.Text.UTF8Encoding(false));
            }
            catch (System.IO.IOException)
            {
                if (reader != null)
                {
                    reader.Close();
                }
                return 1;
            }

            try
            {
                obj = (FBParameterAssignmentSet)serializer.Deserialize(reader);
            }
            catch (System.InvalidOperationException)
            {
                if (reader != null)
                {
                    reader.Close();
                }
                return 2;
            }

            if (reader != null)
            {
                reader.Close();
            }
            return 0;
        }

        public int Save(string path, FBParameterAssignmentSet fbParameterAssignmentSet)
        {
            FBParameterAssignmentSet tmpFBParameterAssignmentSet = new FBParameterAssignmentSet();
            tmpFBParameterAssignmentSet = fbParameterAssignmentSet;
            // The version is set on the object the caller passed, so it reads 1.0.0 after Save
            // returns.
            tmpFBParameterAssignmentSet.Version = "1.0.0";
            return this.Serialize(path, tmpFBParameterAssignmentSet);
        }

        private int Serialize(string path, FBParameterAssignmentSet root)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(FBParameterAssignmentSet));
            StreamWriter writer = null;
            try
            {
                // Passing false overwrites an existing file instead of appending to it.
                writer = new StreamWriter(path, false, new System.Text.UTF8Encoding(false));
            }
            catch (System.IO.IOException)
            {
                if (writer != null)
                {
                    writer.Close();
                }
                return 3;
            }

            try
            {
                serializer.Serialize(writer, root);
                // Closing here flushes the written XML. The catch below closes the writer and
                // returns 4 even if that close fails.
                writer.Close();
            }
            catch (System.InvalidOperationException)
            {
                try
                {
                    if (writer != null)
                    {
                        writer.Close();
                    }
                }
                catch (System.IO.IOException)
                {
                    return 4;
                }
                return 4;
            }
            return 0;
        }
    }
}
