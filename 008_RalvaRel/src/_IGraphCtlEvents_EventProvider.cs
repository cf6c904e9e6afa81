/*
 * Bridges click events from a COM connection point to .NET delegates. Each added handler gets its
 * own sink helper, advised on the connection point, which keeps the cookie needed to unadvise it
 * later. The connection point is found lazily on the first add, using the container given to the
 * constructor, and is released when the last helper is removed. Add and remove both lock on the
 * instance.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;

namespace RalvaRel
{
	[System.Runtime.InteropServices.TypeLibTypeAttribute((System.Int16)2)]
	[ClassInterface(ClassInterfaceType.None)]
	internal sealed partial class _IGraphCtlEvents_EventProvider : _IGraphCtlEvents_Event, IDisposable
	{
		private UCOMIConnectionPointContainer m_ConnectionPointContainer;
		private ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Needs the container set by the constructor, and starts an empty helper list.
		/// </summary>
		private void Init()
		{
			UCOMIConnectionPoint pCP = null;
			Guid g = new Guid(new Byte[] {108,133,82,28,16,168,188,76,151,66,17,24,221,230,159,32});
			m_ConnectionPointContainer.FindConnectionPoint(ref g, out pCP);
			this.m_ConnectionPoint = (UCOMIConnectionPoint)pCP;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		UCOMIConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Each call advises a new sink, so adding one handler twice gives two subscriptions.
		/// </summary>
		public void add_OnClick(_IGraphCtlEvents_OnClickEventHandler eventHandler)
		{
			lock(this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}

				_IGraphCtlEvents_SinkHelper iS = new _IGraphCtlEvents_SinkHelper();
				int dwCookie = 0;

				m_ConnectionPoint.Advise(iS, out dwCookie);

				iS.m_dwCookie = dwCookie;

				iS.m_OnClickDelegate = eventHandler;

				m_aEventSinkHelpers.Add(iS);
			}
		}

		public void remove_OnClick(_IGraphCtlEvents_OnClickEventHandler eventHandler)
		{
			lock(this)
			{
				// Null before any add and after the last removal.
				if (m_aEventSinkHelpers == null)
				{
					return;
				}

				int nCount = m_aEventSinkHelpers.Count;
				int i = 0;

				if(0 < nCount)
				{					
					do 
					{
						_IGraphCtlEvents_SinkHelper iS = (_IGraphCtlEvents_SinkHelper)m_aEventSinkHelpers[i];
						
						// Only the first matching helper is removed per call.
						if ((iS.m_OnClickDelegate != null) && (iS.m_OnClickDelegate.Equals(eventHandler)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(iS.m_dwCookie);
					
							// nCount was read before RemoveAt, so 1 means the list is now empty;
							// nulling both fields makes the next add run Init again.
							if (nCount <= 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}

							break;
						}

						i++;
						
					}while(i < nCount);				
				}
			}
		}
		public _IGraphCtlEvents_EventProvider(object pContainer)
		{
			m_ConnectionPointContainer =(UCOMIConnectionPointContainer)pContainer;
		}
		public void Dispose()
		{
			Finalize();
			GC.SuppressFinalize(this);
		}
	}
}
