/*
 * Base for conversion plug-ins: init stores the source, destination and calling application name
 * and revision in protected fields for subclasses, passes the name and revision to CfileReader,
 * then installs a message list through the overridable setMsgList.
 */
namespace ConfigConvert.Common
{
	public class CConfigConvertDll
	{
		protected string m_SourcePath;	
		protected string m_DestPath;	
		protected string m_CallAplName;	
		protected string m_CallAplRevision;	

		public CConfigConvertDll() {
			m_DestPath = null;
			m_SourcePath = null;
			m_CallAplName = null;
			m_CallAplRevision = null;
		}

		protected virtual void setMsgList()
		{
			CConvertMsgInfoMng.SetMsgList(new CConvertMsgList()); 
		}

		public virtual bool init(string SourcePath, string DestPath, string CallAplName, string CallAplRevision)
		{
			this.m_SourcePath = SourcePath;
			this.m_DestPath = DestPath;
			this.m_CallAplName = CallAplName;
			this.m_CallAplRevision = CallAplRevision;
			
			CONFIGTOOL.CfileReader.setCallAplInfo(this.m_CallAplName, CallAplRevision);

			this.setMsgList();

			return true;
		}

		public virtual long run()
		{
			// Returns -1 unless a subclass overrides run.
			return -1;
		}

	}
}
