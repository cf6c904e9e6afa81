using System;
using System.Runtime.InteropServices;

namespace RalvaRel
{
	/// <summary>
	/// The rest of the event provider: when it is disposed (or collected), every sink still advised
	/// is unadvised and the connection point is released.
	/// </summary>
	internal sealed partial class _IGraphCtlEvents_EventProvider
	{
		private void Finalize()
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					return;
				}
				foreach (_IGraphCtlEvents_SinkHelper sink in m_aEventSinkHelpers)
				{
					m_ConnectionPoint.Unadvise(sink.m_dwCookie);
				}
				m_aEventSinkHelpers.Clear();
				Marshal.ReleaseComObject(m_ConnectionPoint);
				m_ConnectionPoint = null;
			}
		}
	}
}
