/*
 * Exposes the converter to COM clients: each COM-created object builds one CConfigConvert in its
 * constructor and forwards init and run to it, returning the wrapped long result unchanged.
 */
using System.Runtime.InteropServices;
using ConfigConvert.Common;

namespace ConfigConvert
{
	[ComVisible(true)]
	public interface IConfigConvert
	{
		long init(string ProductInfoPath, string DestPath, string SourcePath, string CallAplName, string CallAplRevision, string Country);

		long run(string DllPath, string TypeName);
	}

	/// <summary>
	/// AutoDual generates a dual class interface, so COM clients can reach these members both
	/// through the vtable and through late-bound IDispatch calls.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class CConfigConvertCOMInterface : IConfigConvert
	{
		private CConfigConvert m_pConfigConvert;

		public CConfigConvertCOMInterface()
		{
			m_pConfigConvert = new CConfigConvert();
		}

		/// <summary>
		/// Passes each argument to the parameter of its name (the wrapped init takes the source first).
		/// </summary>
		public long init(string ProductInfoPath, string DestPath, string SourcePath, string CallAplName, string CallAplRevision, string Country)
		{
			return m_pConfigConvert.init(ProductInfoPath, SourcePath, DestPath, CallAplName, CallAplRevision,Country);
		}

		public long run(string DllPath, string TypeName)
		{
			return m_pConfigConvert.run(DllPath, TypeName);	
		}
	}

}
