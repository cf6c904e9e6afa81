/*
 * Describes a node as string properties plus an optional nested node of the same type, so XML
 * serialization yields a chain of nested CNodeProperty elements.
 */
using System.Xml;
using System.Xml.Serialization;

namespace SelectedNodeInfo
{
	public class CNodeProperty
	{
		/// <summary>
		/// Every string property starts empty rather than null, so elements missing from
		/// deserialized XML read as empty.
		/// </summary>
		public CNodeProperty() {
			resourceName = string.Empty;
			fullName = string.Empty;
			nodeKind = string.Empty;
			SLNmbr = string.Empty;
			moduleKind = string.Empty;
			representType = string.Empty;
			unmount = string.Empty;
			localCPU = string.Empty;
			ESBusNo = string.Empty;
			RasNmbr = string.Empty;
		}

		public string resourceName { get; set; }

		public string fullName { get; set; }

		public string nodeKind { get; set; }

		public string SLNmbr { get; set; }

		public string moduleKind { get; set; }

		public string representType { get; set; }

		public string unmount { get; set; }

		public string localCPU { get; set; }

		public string ESBusNo { get; set; }

		public string RasNmbr { get; set; }
		
		/// <summary>
		/// Child stays null unless set; a null Child ends the nesting chain.
		/// </summary>
		[XmlElement("CNodeProperty")]
		public CNodeProperty Child { get; set; }

	}
}
