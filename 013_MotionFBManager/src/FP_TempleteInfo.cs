/*
 * Defines the XML model of the template information file read by FPTempleteInfoAccessor: a version
 * element and a list of model templates. Each template has file, size and comment attributes plus
 * a list of countries, and each country has a code with file, screen and library attributes.
 * Constructors fill strings with empty values and lists with empty instances, so an attribute
 * absent from the file stays an empty string.
 */
using System.Collections.Generic;
using System.Xml.Serialization;


namespace MotionFBManager
{
public class FPTempleteInfo
{
    public FPTempleteInfoVersion FPTempleteInfoVersion { get; set; }

    public FPModelTemplateList FPModelTemplateList { get; set; }

    public FPTempleteInfo()
    {
        this.FPTempleteInfoVersion = new FPTempleteInfoVersion();
        this.FPModelTemplateList = new FPModelTemplateList();
    }
}

public class FPTempleteInfoVersion
{
    [XmlAttribute("version")]
    public string version { get; set; }

    public FPTempleteInfoVersion()
    {
        this.version = string.Empty;
    }
}

public class FPModelTemplateList : List<FPModelTemplate>
{

}

public class FPModelTemplate
{
    [XmlAttribute("FileName")]
    public string FileName { get; set; }

    [XmlAttribute("FileComment")]
    public string FileComment { get; set; }

    [XmlAttribute("Size")]
    public string Size { get; set; }

    [XmlAttribute("SizeComment")]
    public string SizeComment { get; set; }

    public CountryList CountryList { get; set; }

    public FPModelTemplate()
    {
        this.FileName = string.Empty;
        this.FileComment = string.Empty;
        this.Size = string.Empty;
        this.SizeComment = string.Empty;
        this.CountryList = new CountryList();
    }
}

public class CountryList : List<Country>
{

}

public class Country
{
    /// <summary>
    /// Marked XmlIgnore, so it is never read from or written to the file; the constructor does not
    /// set it, so it stays null after loading unless code assigns it.
    /// </summary>
    [XmlIgnore]
    public string CodeName {get; set;}

    [XmlAttribute("Code")]
    public string Code { get; set; }

    [XmlAttribute("FileName")]
    public string FileName { get; set; }

    [XmlAttribute("ScreenFP")]
    public string ScreenFP { get; set; }

    [XmlAttribute("FPLibrary")]
    public string FPLibrary { get; set; }


    public Country()
    {
        this.Code = string.Empty;
        this.FileName = string.Empty;
        this.ScreenFP = string.Empty;
        this.FPLibrary = string.Empty;
    }
}
}
