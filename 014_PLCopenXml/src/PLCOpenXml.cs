/*
 * Builds a PLCopen TC6 XML project document from an in-memory object tree and saves it to a file.
 * The only public way in is project.ToXml(path). It creates one XmlDocument and passes it down the
 * tree. Each class's ToXml builds its element from that shared document and returns it, and the
 * parent appends it, so every node belongs to the same document. The tree runs from project to
 * fileHeader, contentHeader, types (dataTypes and pous, then pou with its interface, body and
 * documentation) and instances. The element name comes from a virtual member in the fbdObject,
 * CodeWorkSheet, HtmlElement, Vars and typeTag families. Required children must be set before
 * saving, and a null one ends the whole save with false.
 */
using System;
using System.Xml;
using System.Collections.Generic;

namespace PLCopenXml
{
    /// <summary>
    /// Base for anything placed on an FBD worksheet, written by fbdObjects in list order. The base
    /// ToXml returns null, so only subclasses that override it (block, comment, inVariable,
    /// outVariable) produce an element.
    /// </summary>
    public class fbdObject
    {
        virtual internal XmlElement ToXml(XmlDocument document)
        {
            return null;
        }
    }
    public class block : fbdObject
    {
        /// <summary>
        /// Numeric id written as text; connection.refLocalId refers to an object by this value, so
        /// ids must match across objects for links to resolve.
        /// </summary>
        public UInt64 localId { get; set; }
        public decimal height { get; set; }
        public decimal width { get; set; }
        public string typeName { get; set; }
        public string instanceName { get; set; }
        public UInt64 executionOrderId { get; set; }
        public position position { get; set; }
        public inputVariables inputVariables { get; set; }
        public inOutVariables inOutVariables { get; set; }
        public outputVariables outputVariables { get; set; }
        /// <summary>
        /// Writes the attributes width, height, typeName, instanceName, localId, executionOrderId,
        /// then position, then any of the three variable groups that are set. Their order stays
        /// inputs, inOuts, outputs, whichever are present.
        /// </summary>
        internal override XmlElement ToXml(XmlDocument document)
        {
            XmlElement block = document.CreateElement("block");
            block.SetAttribute("width", this.width.ToString());
            block.SetAttribute("height", this.height.ToString());
            block.SetAttribute("typeName", this.typeName);
            block.SetAttribute("instanceName", this.instanceName);
            block.SetAttribute("localId", this.localId.ToString());
            block.SetAttribute("executionOrderId", this.executionOrderId.ToString());
            // position is required; if it is null, calling ToXml on it throws, and project.ToXml
            // reports failure.
            block.AppendChild(this.position.ToXml(document));
            // A group left null is omitted entirely, while a set but empty group still writes an
            // empty element such as <inputVariables/>.
            if (this.inputVariables != null)
            {
                block.AppendChild(this.inputVariables.ToXml(document));
            }
            if (this.inOutVariables != null)
            {
                block.AppendChild(this.inOutVariables.ToXml(document));
            }
            if (this.outputVariables != null)
            {
                block.AppendChild(this.outputVariables.ToXml(document));
            }
            return block;
        }
        /// <summary>
        /// Builds the same element as the override above, step for step, but appends it to the
        /// given parent instead of returning it; a change to one body needs the same change in the
        /// other to keep both outputs identical.
        /// </summary>
        internal void ToXml(XmlDocument document, XmlElement parent)
        {
            XmlElement block = document.CreateElement("block");
            block.SetAttribute("width", this.width.ToString());
            block.SetAttribute("height", this.height.ToString());
            block.SetAttribute("typeName", this.typeName);
            block.SetAttribute("instanceName", this.instanceName);
            block.SetAttribute("localId", this.localId.ToString());
            block.SetAttribute("executionOrderId", this.executionOrderId.ToString());
            block.AppendChild(this.position.ToXml(document));
            if (this.inputVariables != null)
            {
                block.AppendChild(this.inputVariables.ToXml(document));
            }
            if (this.inOutVariables != null)
            {
                block.AppendChild(this.inOutVariables.ToXml(document));
            }
            if (this.outputVariables != null)
            {
                block.AppendChild(this.outputVariables.ToXml(document));
            }
            parent.AppendChild(block);
        }
    }
    /// <summary>
    /// Holds the code of a pou as worksheets; the constructor creates an empty list, so an empty
    /// body writes &lt;body/&gt;.
    /// </summary>
    public class body
    {
        public List<CodeWorkSheet> codeWorkSheet { get; set; }
        public body()
        {
            codeWorkSheet = new List<CodeWorkSheet>();
        }
        /// <summary>
        /// Each worksheet picks its own tag (FBD or ST) and is appended in list order.
        /// </summary>
        internal XmlElement ToXml(XmlDocument document)
        {
            XmlElement body = document.CreateElement("body");
            foreach (CodeWorkSheet cws in this.codeWorkSheet)
            {
                body.AppendChild(cws.ToXml(document));
            }
            return body;
        }
    }
    /// <summary>
    /// Base for worksheet kinds inside body; the base returns null from ToXml and an empty tag
    /// name, so entries must be FBD or ST instances to produce output.
    /// </summary>
    public class CodeWorkSheet
    {
        virtual public XmlElement ToXml(XmlDocument document)
        {
            return null;
        }
        virtual public string GetTagName()
        {
            return string.Empty;
        }
    }
    public class comment : fbdObject
    {
        public UInt64 localId { get; set; }
        public decimal width { get; set; }
        public decimal height { get; set; }
        public position position { get; set; }
        public content content { get; set; }
        /// <summary>
        /// position and content are both required and are written in that order after the three
        /// attributes.
        /// </summary>
        internal override XmlElement ToXml(XmlDocument document)
        {
            XmlElement comment = document.CreateElement("comment");
            comment.SetAttribute("localId", this.localId.ToString());
            comment.SetAttribute("width", this.width.ToString());
            comment.SetAttribute("height", this.height.ToString());
            comment.AppendChild(this.position.ToXml(document));
            comment.AppendChild(this.content.ToXml(document));
            return comment;
        }
    }
    public class configurations
    {
        /// <summary>
        /// Always writes an empty configurations element; this class has no members to fill it.
        /// </summary>
        internal XmlElement ToXml(XmlDocument document)
        {
            XmlElement configurations = document.CreateElement("configurations");
            return configurations;
        }
    }
    public class connection
    {
        public UInt64 refLocalId { get; set; }
        public string formalParameter { get; set; }
        /// <summary>
        /// refLocalId is always written, as a decimal integer; formalParameter is written only when
        /// not null.
        /// </summary>
        internal XmlElement ToXml(XmlDocument document)
        {
            XmlElement connection = document.CreateElement("connection");
            connection.SetAttribute("refLocalId", this.refLocalId.ToString());
            // An empty string is not null, so it still yields formalParameter="".
            if (this.formalParameter != null)
            {
                connection.SetAttribute("formalParameter", this.formalParameter);
            }
            return connection;
        }
    }
    public class connectionPointIn
    {
        public relPosition relPosition { get; set; }
        public connection connection { get; set; }
        internal XmlElement ToXml(XmlDocument document)
        {
            XmlElement connectionPointIn = document.CreateElement("connectionPointIn");
            // relPosition and connection are both required; a point with no link set throws here
            // rather than writing an unlinked point.
            connectionPointIn.AppendChild(this.relPosition.ToXml(document));
            connectionPointIn.AppendChild(this.connection.ToXml(document));
            return connectionPointIn;
        }
    }
    public class connectionPointOut
    {
        public relPosition relPosition { get; set; }
        public connection connection { get; set; }
        internal XmlElement ToXml(XmlDocument document)
        {
            XmlElement connectionPointOut = document.CreateElement("connectionPointOut");

            connectionPointOut.AppendChild(this.relPosition.ToXml(document));
            return connectionPointOut;
        }
    }
    public class content
    {
        /// <summary>
        /// Wraps html (required) in a content element; html's own ToXml writes one child per
        /// HtmlElement entry.
        /// </summary>
        public XmlElement ToXml(XmlDocument document)
        {
            XmlElement content = document.CreateElement("content");
            content.AppendChild(this.html.ToXml(document));
            return content;
        }
        public HTMLHtmlElement html { get; set; }
        public string InnerText = string.Empty;
    }
    public class contentHeader
    {
        public string name { get; set; }
        public string version { get; set; }
        public DateTime modificationDateTime { get; set; }
        public coordinateInfo coordinateInfo { get; set; }

        /// <summary>
        /// The constructor fills every member, so a fresh contentHeader can be written without
        /// setup.
        /// </summary>
        public contentHeader()
        {
            name = string.Empty;
            version = string.Empty;
            modificationDateTime = DateTime.Now;
            this.coordinateInfo = new coordinateInfo();
        }
        internal XmlElement ToXml(XmlDocument document)
        {
            // Each call replaces name, version and modificationDateTime with a fixed name, a fixed
            // version string and the current local time before writing, so values a caller
            // assigned are not what appears in the output.
            this.name = "UNTITLED";                          //project name
            this.version = "1452751329";                     //project version
            this.modificationDateTime = DateTime.Now;
            XmlElement contentHeader = document.CreateElement("contentHeader");
            contentHeader.SetAttribute("name", this.name);
            contentHeader.SetAttribute("version", this.version);
            // The custom format gives a four-digit year, month, day, a literal T and 24-hour time
            // to the second, with no fraction and no time-zone offset.
            contentHeader.SetAttribute("modificationDateTime", this.modificationDateTime.ToString("yyyy-MM-ddTHH:mm:ss"));
            // coordinateInfo is created in the constructor, so it is present unless a caller
            // replaces it with null.
            contentHeader.AppendChild(this.coordinateInfo.ToXml(document));
            return contentHeader;
        }
    }
    /// <summary>
    /// Groups page size and the scaling for the three graphical languages; all four parts are
    /// created in the constructor.
    /// </summary>
    public class coordinateInfo
    {
        public pageSize pageSize { get; set; }
        public fbd fbd { get; set; }
        public ld ld { get; set; }
        public sfc sfc { get; set; }

        public coordinateInfo()
        {
            this.pageSize = new pageSize();
            this.fbd = new fbd();
            this.ld = new ld();
            this.sfc = new sfc();
        }
        /// <summary>
        /// Children are written in the fixed order pageSize, fbd, ld, sfc.
        /// </summary>
        internal XmlElement ToXml(XmlDocument document)
        {
            XmlElement coordinateInfo = document.CreateElement("coordinateInfo");
            coordinateInfo.AppendChild(this.pageSize.ToXml(document));
            coordinateInfo.AppendChild(this.fbd.ToXml(document));
            coordinateInfo.AppendChild(this.ld.ToXml(document));
            coordinateInfo.AppendChild(this.sfc.ToXml(document));
            return coordinateInfo;
        }
    }
    public class pageSize
    {
        public string x { get; set; }
        public string y { get; set; }
        /// <summary>
        /// Defaults are kept as strings and written as-is, so any text placed in x or y reaches the
        /// attribute unchanged.
        /// </summary>
        public pageSize()
        {
            x = "999";
            y = "999";
        }
        internal XmlElement ToXml(XmlDocument document)
        {
            XmlElement pageSize = document.CreateElement("pageSize");
            pageSize.SetAttribute("x", this.x);
            pageSize.SetAttribute("y", this.y);
            return pageSize;
        }
    }
    /// <summary>
    /// Scaling entry for one graphical language inside coordinateInfo; ld and sfc reuse this layout
    /// and change only the tag through GetTagName.
    /// </summary>
    public class fbd
    {
        public scaling scaling { get; set; }
        public fbd()
        {
            this.scaling = new scaling();
        }
        internal XmlElement ToXml(XmlDocument document)
        {
            // The name comes from the virtual GetTagName, so an ld instance writes <ld><scaling
            // .../></ld> with the same body.
            XmlElement fbd = document.CreateElement(GetTagName());
            fbd.AppendChild(this.scaling.ToXml(document));
            return fbd;
        }
        protected virtual string GetTagName()
        {
            return "fbd";
        }
    }
    public class ld : fbd
    {
        protected override string GetTagName()
        {
            return "ld";
        }
    }
    public class sfc : fbd
    {
        protected override string GetTagName()
        {
            return "sfc";
        }
    }
    public class scaling
    {
        public string x { get; set; }
        public string y { get; set; }
        /// <summary>
        /// Both factors default to the string "2" and are written unchanged.
        /// </summary>
        public scaling()
        {
            x = "2";
            y = "2";
        }
        internal XmlElement ToXml(XmlDocument document)
        {
            XmlElement scaling = document.CreateElement("scaling");
            scaling.SetAttribute("x", this.x);
            scaling.SetAttribute("y", this.y);
            return scaling;
        }
    }

    public class dataTypes
    {
        /// <summary>
        /// Always writes an empty dataTypes element.
        /// </summary>
        internal XmlElement ToXml(XmlDocument document)
        {
            XmlElement dataTypes = document.CreateElement("dataTypes");
            return dataTypes;
        }
    }
    /// <summary>
    /// A list of worksheet objects that writes itself into an element it is given, rather than
    /// creating its own.
    /// </summary>
    public class fbdObjects : List<fbdObject>
    {
        /// <summary>
        /// Appends each object's element to parent in list order and returns that same parent; list
        /// order therefore sets document order.
        /// </summary>
        internal XmlElement ToXml(XmlDocument document, XmlElement parent)
        {
            foreach (fbdObject fbdObj in this)
            {
                parent.AppendChild(fbdObj.ToXml(document));
            }
            return parent;
        }
    }
    /// <summary>
    /// Base for the XHTML pieces under an html element. InnerXML holds markup text that subclasses
    /// assign to XmlElement.InnerXml, which parses it, so malformed markup raises XmlException
    /// during the save.
    /// </summary>
    public class HtmlElement
    {
        public string InnerXML { get; set; }
        public string style { get; set; }
        public HtmlElement()
        {
            this.InnerXML = string.Empty;
        }
        /// <summary>
        /// The base returns null; only HTMLDivElement and HTMLParagraphElement override it.
        /// </summary>
        virtual internal XmlElement ToXml(XmlDocument document)
        {
            return null;
        }

    }
    public class HTMLDivElement : HtmlElement
    {
        public string xmlns { get; set; }
        public string xmlspace { get; set; }
        public string id { get; set; }
        public string wsName { get; set; }
        /// <summary>
        /// Defaults set the XHTML namespace, space preservation and a fixed id; wsName starts null.
        /// </summary>
        public HTMLDivElement()
        {
            this.xmlns = "http://www.w3.org/1999/xhtml";
            this.xmlspace = "preserve";
            this.id = "MWTDESCRIPTION";
        }
        /// <summary>
        /// Writes xmlns, xml:space, id and wsName as attributes, then parses InnerXML as the div's
        /// children.
        /// </summary>
        internal override XmlElement ToXml(XmlDocument document)
        {
            XmlElement div = document.CreateElement("div");
            div.SetAttribute("xmlns", this.xmlns);
            div.SetAttribute("xml:space", this.xmlspace);
            div.SetAttribute("id", this.id);
            div.SetAttribute("wsName", this.wsName);
            div.InnerXml = this.InnerXML;
            return div;
        }
    }
    public class documentation
    {
        public HTMLHtmlElement html { get; set; }
        internal XmlElement ToXml(XmlDocument document)
        {
            XmlElement documentation = document.CreateElement("documentation");
            // html is required here; a documentation object without it throws when written.
            documentation.AppendChild(html.ToXml(document));
            return documentation;
        }
    }
    public class expression
    {
        public string InnerText { get; set; }
        /// <summary>
        /// Writes the text as character data, so markup characters are escaped on save: "a&lt;b" is
        /// saved as a&amp;lt;b rather than becoming a child element.
        /// </summary>
        internal XmlElement ToXml(XmlDocument document)
        {
            XmlElement expression = document.CreateElement("expression");
            expression.InnerText = this.InnerText;
            return expression;
        }
    }
    /// <summary>
    /// FBD worksheet: a list of graphical objects written under an element named FBD.
    /// </summary>
    public class FBD : CodeWorkSheet
    {
        public fbdObjects fbdObjects { get; set; }
        public FBD()
        {
            this.fbdObjects = new fbdObjects();
        }
        public override string GetTagName()
        {
            return "FBD";
        }
        public override XmlElement ToXml(XmlDocument document)
        {
            // The tag comes from GetTagName, and fbdObjects appends straight into this element
            // instead of returning a wrapper.
            XmlElement fbd = document.CreateElement(this.GetTagName());
            this.fbdObjects.ToXml(document, fbd);
            return fbd;
        }
    }
    public class fileHeader
    {
        public string companyName { get; set; }
        public string companyURL { get; set; }
        public string productName { get; set; }
        public string productVersion { get; set; }
        public string productRelease { get; set; }
        public string creationDateTime { get; set; }
        public string contentDescription { get; set; }
        /// <summary>
        /// All seven members start as empty strings, but ToXml overwrites them before writing.
        /// </summary>
        public fileHeader()
        {
            this.companyName = string.Empty;
            this.companyURL = string.Empty;
            this.productName = string.Empty;
            this.productVersion = string.Empty;
            this.productRelease = string.Empty;
            this.creationDateTime = string.Empty;
            this.contentDescription = string.Empty;
        }
        /// <summary>
        /// Each call sets every member to a fixed value first and then writes six of them as
        /// attributes, so assignments made beforehand do not reach the output.
        /// </summary>
        internal XmlElement ToXml(XmlDocument document)
        {
            this.companyName = "Fuji Electric";
            this.companyURL = "www.kw-software.com";
            this.productName = "SX-Programmer Expert(D300win)";
            this.productVersion = "3.6.7.10";
            this.productRelease = "Build 915";
            this.creationDateTime = "2016-01-14T15:02:09";
            this.contentDescription = "###XMLINFO=1;1;";

            XmlElement fileHeader = document.CreateElement("fileHeader");
            fileHeader.SetAttribute("companyName", this.companyName);
            fileHeader.SetAttribute("companyURL", this.companyURL);
            fileHeader.SetAttribute("productName", this.productName);
            fileHeader.SetAttribute("productVersion", this.productVersion);
            fileHeader.SetAttribute("creationDateTime", this.creationDateTime);
            fileHeader.SetAttribute("contentDescription", this.contentDescription);
            return fileHeader;
        }
    }
    /// <summary>
    /// The html element is itself a list of HtmlElement children, with xmlns defaulting to the
    /// XHTML namespace.
    /// </summary>
    public class HTMLHtmlElement : List<HtmlElement>
    {
        public string xmlns { get; set; }
        public HTMLHtmlElement()
        {
            this.xmlns = "http://www.w3.org/1999/xhtml";
        }
        /// <summary>
        /// Writes xmlns and then each child in list order; every entry must be an HtmlElement
        /// subclass.
        /// </summary>
        internal XmlElement ToXml(XmlDocument document)
        {
            XmlElement html = document.CreateElement("html");
            html.SetAttribute("xmlns", xmlns);
            foreach (HtmlElement he in this)
            {
                html.AppendChild(he.ToXml(document));
            }
            return html;
        }
    }
    public class inOutVariables
    {
        public List<variableInOut> variableList { get; set; }

        public inOutVariables()
        {
            variableList = new List<variableInOut>();
        }
        /// <summary>
        /// Writes one variable element per entry in list order; an empty list gives an empty
        /// inOutVariables element.
        /// </summary>
        internal XmlElement ToXml(XmlDocument document)
        {
            XmlElement inOutVariables = document.CreateElement("inOutVariables");
            foreach (variableInOut vio in this.variableList)
            {
                inOutVariables.AppendChild(vio.ToXml(document));
            }
            return inOutVariables;
        }
    }
    public class inputVariables
    {
        public List<variableIn> variableList { get; set; }

        public inputVariables()
        {
            variableList = new List<variableIn>();
        }
        /// <summary>
        /// Same pattern as inOutVariables, for the block's inputs.
        /// </summary>
        internal XmlElement ToXml(XmlDocument document)
        {
            XmlElement inputVariables = document.CreateElement("inputVariables");
            foreach (variableIn vi in this.variableList)
            {
                inputVariables.AppendChild(vi.ToXml(document));
            }
            return inputVariables;
        }
    }
    /// <summary>
    /// The constructor creates configurations, so the instances section always holds one empty
    /// configurations element.
    /// </summary>
    public class instances
    {
        public configurations configurations { get; set; }
        public instances()
        {
            this.configurations = new configurations();
        }
        internal XmlElement ToXml(XmlDocument document)
        {
            XmlElement instances = document.CreateElement("instances");
            instances.AppendChild(this.configurations.ToXml(document));
            return instances;
        }
    }
    /// <summary>
    /// Holds the variable sections of a pou; each Vars entry chooses its own tag, such as localVars
    /// or externalVars.
    /// </summary>
    public class interfaceTag
    {
        public List<Vars> varsList { get; set; }
        public interfaceTag()
        {
            varsList = new List<Vars>();
        }
        internal XmlElement ToXml(XmlDocument document)
        {
            // Writes an element named interface with one child per Vars entry, in list order.
            XmlElement iface = document.CreateElement("interface");
            foreach (Vars vars in varsList)
            {
                iface.AppendChild(vars.ToXml(document));
            }
            return iface;
        }
    }
    public class inVariable : fbdObject
    {
        public UInt64 localId { get; set; }
        public decimal width { get; set; }
        public decimal height { get; set; }
        public UInt64 executionOrderId { get; set; }
        public position position { get; set; }
        public connectionPointOut connectionPointOut { get; set; }
        public expression expression { get; set; }
        /// <summary>
        /// Attributes are localId, width, height and executionOrderId, followed by position,
        /// connectionPointOut and expression, all three of which are required.
        /// </summary>
        internal override XmlElement ToXml(XmlDocument document)
        {
            XmlElement inVariable = document.CreateElement("inVariable");
            inVariable.SetAttribute("localId", this.localId.ToString());
            inVariable.SetAttribute("width", this.width.ToString());
            inVariable.SetAttribute("height", this.height.ToString());
            inVariable.SetAttribute("executionOrderId", this.executionOrderId.ToString());
            inVariable.AppendChild(this.position.ToXml(document));
            inVariable.AppendChild(this.connectionPointOut.ToXml(document));
            inVariable.AppendChild(this.expression.ToXml(document));
            return inVariable;
        }
    }
    /// <summary>
    /// Same pattern as inputVariables, for the block's outputs.
    /// </summary>
    public class outputVariables
    {
        public List<variableOut> variableList { get; set; }
        public outputVariables()
        {
            variableList = new List<variableOut>();
        }
        internal XmlElement ToXml(XmlDocument document)
        {
            XmlElement outputVariables = document.CreateElement("outputVariables");
            foreach (variableOut vo in this.variableList)
            {
                outputVariables.AppendChild(vo.ToXml(document));
            }
            return outputVariables;
        }
    }
    public class outVariable : fbdObject
    {
        public UInt64 localId { get; set; }
        public decimal width { get; set; }
        public decimal height { get; set; }
        public UInt64 executionOrderId { get; set; }
        public position position { get; set; }
        public connectionPointIn connectionPointIn { get; set; }
        public expression expression { get; set; }
        /// <summary>
        /// Mirrors inVariable but takes a connectionPointIn, the point where a value arrives;
        /// position, connectionPointIn and expression are all required.
        /// </summary>
        internal override XmlElement ToXml(XmlDocument document)
        {
            XmlElement outVariable = document.CreateElement("outVariable");
            outVariable.SetAttribute("localId", this.localId.ToString());
            outVariable.SetAttribute("width", this.width.ToString());
            outVariable.SetAttribute("height", this.height.ToString());
            outVariable.SetAttribute("executionOrderId", this.executionOrderId.ToString());
            outVariable.AppendChild(this.position.ToXml(document));
            outVariable.AppendChild(this.connectionPointIn.ToXml(document));
            outVariable.AppendChild(this.expression.ToXml(document));
            return outVariable;
        }
    }
    public class HTMLParagraphElement : HtmlElement
    {
        public string xmlspace { get; set; }
        /// <summary>
        /// Defaults to space preservation and empty inner markup.
        /// </summary>
        public HTMLParagraphElement()
        {
            this.xmlspace = "preserve";
            this.InnerXML = string.Empty;
        }
        /// <summary>
        /// Writes xml:space and, when style is not null, style; InnerXML is then parsed as the
        /// paragraph's children.
        /// </summary>
        internal override XmlElement ToXml(XmlDocument document)
        {
            XmlElement p = document.CreateElement("p");
            p.SetAttribute("xml:space", this.xmlspace);
            if (this.style != null)
            {
                p.SetAttribute("style", this.style);
            }
            p.InnerXml = this.InnerXML;
            return p;
        }
    }
    /// <summary>
    /// Absolute placement of an object. decimal.ToString() uses the current thread culture, so the
    /// separator in a value such as 12.5 depends on that culture.
    /// </summary>
    public class position
    {
        public decimal x { get; set; }
        public decimal y { get; set; }
        internal XmlElement ToXml(XmlDocument document)
        {
            XmlElement position = document.CreateElement("position");
            position.SetAttribute("x", this.x.ToString());
            position.SetAttribute("y", this.y.ToString());
            return position;
        }
    }
    /// <summary>
    /// Offset of a connection point, written the same way as position and with the same
    /// culture-dependent number format.
    /// </summary>
    public class relPosition
    {
        public decimal x { get; set; }
        public decimal y { get; set; }
        internal XmlElement ToXml(XmlDocument document)
        {
            XmlElement relPosition = document.CreateElement("relPosition");
            relPosition.SetAttribute("x", this.x.ToString());
            relPosition.SetAttribute("y", this.y.ToString());
            return relPosition;
        }
    }
    /// <summary>
    /// Structured-text worksheet whose code is carried inside an html element.
    /// </summary>
    public class ST : CodeWorkSheet
    {
        public HTMLHtmlElement html { get; set; }
        public override string GetTagName()
        {
            return "ST";
        }
        /// <summary>
        /// html is required; a null html throws while the element is built.
        /// </summary>
        public override XmlElement ToXml(XmlDocument document)
        {
            XmlElement st = document.CreateElement(this.GetTagName());
            st.AppendChild(html.ToXml(document));
            return st;
        }
    }
    public class variableIn
    {
        public string formalParameter { get; set; }
        public connectionPointIn connectionPointIn { get; set; }

        /// <summary>
        /// Writes the formalParameter attribute, then the required connectionPointIn.
        /// </summary>
        internal XmlElement ToXml(XmlDocument document)
        {
            XmlElement variable = document.CreateElement("variable");
            variable.SetAttribute("formalParameter", this.formalParameter);
            variable.AppendChild(this.connectionPointIn.ToXml(document));
            return variable;
        }
    }
    public class variableInOut
    {
        public string formalParameter { get; set; }
        public connectionPointIn connectionPointIn { get; set; }
        public connectionPointOut connectionPointOut { get; set; }

        /// <summary>
        /// Writes formalParameter, then the in point, then the out point; both points are required.
        /// </summary>
        internal XmlElement ToXml(XmlDocument document)
        {
            XmlElement variable = document.CreateElement("variable");
            variable.SetAttribute("formalParameter", this.formalParameter);
            variable.AppendChild(this.connectionPointIn.ToXml(document));
            variable.AppendChild(this.connectionPointOut.ToXml(document));
            return variable;
        }
    }
    public class variableOut
    {
        public string formalParameter { get; set; }
        public connectionPointOut connectionPointOut { get; set; }
        /// <summary>
        /// Writes formalParameter, then the required connectionPointOut.
        /// </summary>
        internal XmlElement ToXml(XmlDocument document)
        {
            XmlElement variable = document.CreateElement("variable");
            variable.SetAttribute("formalParameter", this.formalParameter);
            variable.AppendChild(this.connectionPointOut.ToXml(document));
            return variable;
        }
    }
    /// <summary>
    /// Base for a pou's variable section. Subclasses supply the element name through TagVars, and
    /// the base returns an empty name.
    /// </summary>
    public class Vars
    {
        public bool retain { get; set; }
        public List<variable> variableList { get; set; }
        public Vars()
        {
            this.retain = false;
            variableList = new List<variable>();
        }
        public XmlElement ToXml(XmlDocument document)
        {
            // The tag comes from TagVars, so a localVars entry writes <localVars
            // retain="false">...</localVars> when retain is left at its default.
            XmlElement vars = document.CreateElement(TagVars());
            // Written as lowercase text explicitly; bool.ToString() would give "True" or "False".
            vars.SetAttribute("retain", this.retain ? "true" : "false");
            foreach (variable vari in this.variableList)
            {
                vars.AppendChild(vari.ToXml(document));
            }
            return vars;
        }
        virtual public string TagVars()
        {
            return string.Empty;
        }
    }
    public class localVars : Vars
    {
        public override string TagVars()
        {
            return "localVars";
        }
    }
    public class externalVars : Vars
    {
        public override string TagVars()
        {
            return "externalVars";
        }
    }
    public class pou
    {
        public string name { get; set; }
        public string pouType { get; set; }
        public interfaceTag interfaceTag { get; set; }
        public body body { get; set; }
        public documentation documentation { get; set; }

        /// <summary>
        /// Writes name and pouType as given, then interface and body, which are required, and then
        /// documentation, which is optional.
        /// </summary>
        internal XmlElement ToXml(XmlDocument document)
        {
            XmlElement pou = document.CreateElement("pou");
            pou.SetAttribute("name", this.name);
            pou.SetAttribute("pouType", this.pouType);
            pou.AppendChild(this.interfaceTag.ToXml(document));
            pou.AppendChild(this.body.ToXml(document));
            if (this.documentation != null)
            {
                pou.AppendChild(this.documentation.ToXml(document));
            }
            return pou;
        }
    }
    public class pous
    {
        public pou pou { get; set; }
        /// <summary>
        /// Holds exactly one pou. The constructor creates it, but its interfaceTag and body stay
        /// null until a caller sets them, and writing before then throws.
        /// </summary>
        public pous()
        {
            this.pou = new pou();
        }
        internal XmlElement ToXml(XmlDocument document)
        {
            XmlElement pous = document.CreateElement("pous");
            pous.AppendChild(this.pou.ToXml(document));
            return pous;
        }
    }
    public class project
    {
        public fileHeader fileHeader { get; set; }
        public contentHeader contentHeader { get; set; }
        public types types { get; set; }
        public instances instances { get; set; }
        public project()
        {
            this.fileHeader = new fileHeader();
            this.contentHeader = new contentHeader();
            this.types = new types();
            this.instances = new instances();
        }
        /// <summary>
        /// Builds the whole document and saves it to path. Any exception along the way is printed
        /// to the console and turns into false; this includes a null required child, a rejected
        /// name, malformed inner markup or a file error. It returns true only after Save returns.
        /// </summary>
        public bool ToXml(string path)
        {
            try
            {
                XmlDocument project = new XmlDocument();
                // The declaration names UTF-8, and XmlDocument.Save uses that encoding for the
                // file.
                XmlDeclaration dec = project.CreateXmlDeclaration("1.0", "UTF-8", null);
                project.AppendChild(dec);
                XmlElement projectTag = this.CreateProject(project);
                project.AppendChild(projectTag);

                // Sections go under the root in a fixed order: fileHeader, contentHeader, types,
                // instances.
                projectTag.AppendChild(this.fileHeader.ToXml(project));
                projectTag.AppendChild(this.contentHeader.ToXml(project));
                projectTag.AppendChild(this.types.ToXml(project));
                projectTag.AppendChild(this.instances.ToXml(project));
                project.Save(path);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
                return false;
            }
            return true;
        }
        /// <summary>
        /// Creates the root project element and sets the default PLCopen TC6 namespace and the
        /// xhtml and xsi prefixes as attributes.
        /// </summary>
        private XmlElement CreateProject(XmlDocument document)
        {
            XmlElement project = document.CreateElement("project");
            project.SetAttribute("xmlns:xhtml", "http://www.w3.org/1999/xhtml");
            project.SetAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
            project.SetAttribute("xmlns", "http://www.plcopen.org/xml/tc6.xsd");
            return project;
        }
    }
    public class typeTag
    {
        /// <summary>
        /// Wraps an element named by TagDataType in a type element; for an INT instance this gives
        /// &lt;type&gt;&lt;INT/&gt;&lt;/type&gt;.
        /// </summary>
        virtual public XmlElement ToXml(XmlDocument document)
        {
            XmlElement type = document.CreateElement("type");
            XmlElement dataType = document.CreateElement(this.TagDataType());
            type.AppendChild(dataType);
            return type;
        }
        /// <summary>
        /// The base name is empty; only subclasses that override this method supply an elementary
        /// type name.
        /// </summary>
        virtual public string TagDataType()
        {
            return string.Empty;
        }
    }
    public class BOOL : typeTag
    {
        public override string TagDataType()
        {
            return "BOOL";
        }
    }
    public class INT : BOOL
    {
        public override string TagDataType()
        {
            return "INT";
        }
    }
    public class DINT : BOOL
    {
        public override string TagDataType()
        {
            return "DINT";
        }
    }
    public class UINT : BOOL
    {
        public override string TagDataType()
        {
            return "UINT";
        }
    }

    public class UDINT : BOOL
    {
        public override string TagDataType()
        {
            return "UDINT";
        }
    }
    public class REAL : BOOL
    {
        public override string TagDataType()
        {
            return "REAL";
        }
    }

    public class TIME : BOOL
    {
        public override string TagDataType()
        {
            return "TIME";
        }
    }
    public class typeDATE : BOOL
    {
        public override string TagDataType()
        {
            return "DATE";
        }
    }
    /// <summary>
    /// Writes the short form TOD as the element name.
    /// </summary>
    public class TIME_OF_DAY : BOOL
    {
        public override string TagDataType()
        {
            return "TOD";
        }
    }
    /// <summary>
    /// Writes the short form DT as the element name.
    /// </summary>
    public class DATA_AND_TIME : BOOL
    {
        public override string TagDataType()
        {
            return "DT";
        }
    }
    /// <summary>
    /// String type with a length attribute. It overrides ToXml itself, so TagDataType is not used
    /// here.
    /// </summary>
    public class typeString : typeTag
    {
        public decimal length { get; set; }
        /// <summary>
        /// Length defaults to 80, giving &lt;type&gt;&lt;string length="80"/&gt;&lt;/type&gt;.
        /// </summary>
        public typeString()
        {
            length = 80;
        }
        public override XmlElement ToXml(XmlDocument document)
        {
            XmlElement type = document.CreateElement("type");
            type.AppendChild(this.CreateStringTag(document));
            return type;
        }
        private XmlElement CreateStringTag(XmlDocument document)
        {
            XmlElement stringTag = document.CreateElement("string");
            stringTag.SetAttribute("length", this.length.ToString());
            return stringTag;
        }
    }
    public class WORD : BOOL
    {
        public override string TagDataType()
        {
            return "WORD";
        }
    }

    public class DWORD : BOOL
    {
        public override string TagDataType()
        {
            return "DWORD";
        }
    }
    /// <summary>
    /// Refers to a type by name, giving &lt;type&gt;&lt;derived name="..."/&gt;&lt;/type&gt;; name
    /// is written as given.
    /// </summary>
    public class derived : typeTag
    {
        public string name { get; set; }
        public override XmlElement ToXml(XmlDocument document)
        {
            XmlElement type = document.CreateElement("type");
            XmlElement derived = document.CreateElement("derived");
            derived.SetAttribute("name", this.name);
            type.AppendChild(derived);
            return type;
        }
    }
    public class types
    {
        public dataTypes dataTypes { get; set; }
        public pous pous { get; set; }

        public types()
        {
            this.dataTypes = new dataTypes();
            this.pous = new pous();
        }
        /// <summary>
        /// Writes dataTypes before pous; both are created in the constructor.
        /// </summary>
        internal XmlElement ToXml(XmlDocument document)
        {
            XmlElement types = document.CreateElement("types");
            types.AppendChild(this.dataTypes.ToXml(document));
            types.AppendChild(pous.ToXml(document));
            return types;
        }
    }
    /// <summary>
    /// One declared variable. The constructor leaves documentation null and starts with an empty
    /// type list.
    /// </summary>
    public class variable
    {
        public string name { get; set; }
        public List<typeTag> type { get; set; }
        public documentation documentation { get; set; }
        public variable()
        {
            name = string.Empty;
            type = new List<typeTag>();
        }
        /// <summary>
        /// Writes the name attribute, then one type element per typeTag in list order, then
        /// documentation if set. An empty type list gives a variable with no type child.
        /// </summary>
        public XmlElement ToXml(XmlDocument document)
        {
            XmlElement vari = document.CreateElement("variable");
            vari.SetAttribute("name", name);
            foreach (typeTag type in this.type)
            {
                vari.AppendChild(type.ToXml(document));
            }
            if (this.documentation != null)
            {
                vari.AppendChild(this.documentation.ToXml(document));
            }
            return vari;
        }
    }
}
