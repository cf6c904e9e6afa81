/*
 * Loads an FPTempleteInfo from a UTF-8 XML file with XmlSerializer. It returns 0 on success, 1
 * when opening the file throws an IOException and 2 when deserialization fails, and replaces obj
 * only on success.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace MotionFBManager
{
public class FPTempleteInfoAccessor
{
    public int Load(string xmlPath, ref FPTempleteInfo obj)
    {
        //Deserialize
        XmlSerializer serializer = new XmlSerializer(typeof(FPTempleteInfo));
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
            obj = (FPTempleteInfo)serializer.Deserialize(reader);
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
}
}
