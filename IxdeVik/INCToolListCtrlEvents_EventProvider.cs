/*
 * Connects .NET handlers to the COM events raised by a source object through its connection point,
 * reached from a container held by weak reference. Each handler added gets its own sink helper,
 * which is advised on the connection point; the helper keeps the returned cookie and the handler
 * delegate. Removing a handler finds the first helper holding that delegate, unadvises it by
 * cookie and drops it from the list. When the last helper goes, the connection point is released
 * and both fields are nulled, so the next add runs Init again. All changes to the connection point
 * and helper list happen while holding the monitor on this instance.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace IxdeVik
{
	internal sealed class INCToolListCtrlEvents_EventProvider : INCToolListCtrlEvents_Event, IDisposable
	{
		#region Private Member Variables
		/// <summary>
		/// Weak reference to the source's connection point container, so this provider does not by
		/// itself keep the source alive; it is dereferenced only in Init.
		/// </summary>
		private WeakReference m_wkConnectionPointContainer;
		/// <summary>
		/// One sink helper per handler added, in the order added; null until the first add and
		/// again after the last remove or UnadviseAll.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Null means not yet connected or already released; each add accessor tests it to decide
		/// whether Init must run first.
		/// </summary>
		private IConnectionPoint m_ConnectionPoint;
		#endregion
		
		#region Private Methods
		/// <summary>
		/// Looks up the connection point and creates an empty helper list; called only under the
		/// lock when m_ConnectionPoint is null.
		/// </summary>
		private void Init()
		{
			IConnectionPoint pLocalConnectionPoint = null;
			// Identifies the outgoing event interface whose connection point FindConnectionPoint
			// is asked for.
			Guid guidDelegate = new Guid ( 0x214E0872, 0xFC76, 0x451B, 0x9B, 0xAF, 0xD9, 0x74, 0x2C, 0x6A, 0x8D, 0x76 );
			
			// Find the connection point
			((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint ( ref guidDelegate, out pLocalConnectionPoint );
			m_ConnectionPoint = pLocalConnectionPoint;
			m_aEventSinkHelpers = new System.Collections.ArrayList ( );
		}
		#endregion
		
		#region Methods
		/// <summary>
		/// The five events below differ only in which delegate field of the sink helper they set
		/// and match on.
		/// </summary>
		public event INCToolListCtrlEvents_ContextMenuCreatingEventHandler ContextMenuCreating
		{
		add
		{
			// lockTaken is set only once the monitor is really entered, so the finally block exits
			// only a lock that is held.
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter ( this, ref lockTaken );
				if ( m_ConnectionPoint == null )
					Init ( );
				
				// A fresh helper per handler, so adding the same delegate twice advises two
				// separate sinks, each with its own cookie.
				INCToolListCtrlEvents_SinkHelper eventSinkHelper = new INCToolListCtrlEvents_SinkHelper ( );
				
				int cookie = 0;
				// Advise registers the helper with the COM source and returns the cookie that
				// Unadvise needs later to detach exactly this sink.
				m_ConnectionPoint.Advise ( eventSinkHelper, out cookie );
				eventSinkHelper.m_dwCookie = cookie;
				
				// Only this event's delegate field is set; the helper's other delegate fields stay
				// null, which the remove accessors rely on.
				eventSinkHelper.m_ContextMenuCreatingDelegate = value;
				m_aEventSinkHelpers.Add ( eventSinkHelper );
			}
			finally
			{
				if ( lockTaken )
					System.Threading.Monitor.Exit ( this );
			}
		}
		
		remove
		{
			try
			{
				System.Threading.Monitor.Enter ( this );
				// A null list means nothing is advised, so removing before any add, or after
				// everything was released, does nothing.
				if ( m_aEventSinkHelpers != null )
				{
					int length = m_aEventSinkHelpers.Count;
					for ( int i = 0; i < length; i++ )
					{
						INCToolListCtrlEvents_SinkHelper eventSinkHelper = ( INCToolListCtrlEvents_SinkHelper ) m_aEventSinkHelpers [ i ];
						// The null check skips helpers created for other events; the break below
						// means a delegate added twice is removed one copy per call.
						if ( eventSinkHelper.m_ContextMenuCreatingDelegate != null && eventSinkHelper.m_ContextMenuCreatingDelegate.Equals ( value ) )
						{
							m_aEventSinkHelpers.RemoveAt ( i );
							
							// Unadvise uses the cookie stored at add time; the helper is already
							// out of the list at this point.
							m_ConnectionPoint.Unadvise ( eventSinkHelper.m_dwCookie );
							
							// length is the count taken before RemoveAt. With one helper, length
							// is 1, the list is now empty and the connection point is released;
							// with two, length is 2 and it stays connected.
							if ( length <= 1 )
							{
								Marshal.ReleaseComObject ( m_ConnectionPoint );
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit ( this );
			}
		}
		}
		
		/// <summary>
		/// Same add and remove pattern as ContextMenuCreating, matched on the ContextMenuCmd
		/// delegate field.
		/// </summary>
		public event INCToolListCtrlEvents_ContextMenuCmdEventHandler ContextMenuCmd
		{
		add
		{
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter ( this, ref lockTaken );
				if ( m_ConnectionPoint == null )
					Init ( );
				
				INCToolListCtrlEvents_SinkHelper eventSinkHelper = new INCToolListCtrlEvents_SinkHelper ( );
				
				int cookie = 0;
				m_ConnectionPoint.Advise ( eventSinkHelper, out cookie );
				eventSinkHelper.m_dwCookie = cookie;
				
				eventSinkHelper.m_ContextMenuCmdDelegate = value;
				m_aEventSinkHelpers.Add ( eventSinkHelper );
			}
			finally
			{
				if ( lockTaken )
					System.Threading.Monitor.Exit ( this );
			}
		}
		
		remove
		{
			try
			{
				System.Threading.Monitor.Enter ( this );
				if ( m_aEventSinkHelpers != null )
				{
					int length = m_aEventSinkHelpers.Count;
					for ( int i = 0; i < length; i++ )
					{
						INCToolListCtrlEvents_SinkHelper eventSinkHelper = ( INCToolListCtrlEvents_SinkHelper ) m_aEventSinkHelpers [ i ];
						if ( eventSinkHelper.m_ContextMenuCmdDelegate != null && eventSinkHelper.m_ContextMenuCmdDelegate.Equals ( value ) )
						{
							m_aEventSinkHelpers.RemoveAt ( i );
							
							m_ConnectionPoint.Unadvise ( eventSinkHelper.m_dwCookie );
							
							if ( length <= 1 )
							{
								Marshal.ReleaseComObject ( m_ConnectionPoint );
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit ( this );
			}
		}
		}
		
		/// <summary>
		/// Same pattern, using the SelectionChanged delegate field of the helper.
		/// </summary>
		public event INCToolListCtrlEvents_SelectionChangedEventHandler SelectionChanged
		{
		add
		{
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter ( this, ref lockTaken );
				if ( m_ConnectionPoint == null )
					Init ( );
				
				INCToolListCtrlEvents_SinkHelper eventSinkHelper = new INCToolListCtrlEvents_SinkHelper ( );
				
				int cookie = 0;
				m_ConnectionPoint.Advise ( eventSinkHelper, out cookie );
				eventSinkHelper.m_dwCookie = cookie;
				
				eventSinkHelper.m_SelectionChangedDelegate = value;
				m_aEventSinkHelpers.Add ( eventSinkHelper );
			}
			finally
			{
				if ( lockTaken )
					System.Threading.Monitor.Exit ( this );
			}
		}
		
		remove
		{
			try
			{
				System.Threading.Monitor.Enter ( this );
				if ( m_aEventSinkHelpers != null )
				{
					int length = m_aEventSinkHelpers.Count;
					for ( int i = 0; i < length; i++ )
					{
						INCToolListCtrlEvents_SinkHelper eventSinkHelper = ( INCToolListCtrlEvents_SinkHelper ) m_aEventSinkHelpers [ i ];
						if ( eventSinkHelper.m_SelectionChangedDelegate != null && eventSinkHelper.m_SelectionChangedDelegate.Equals ( value ) )
						{
							m_aEventSinkHelpers.RemoveAt ( i );
							
							m_ConnectionPoint.Unadvise ( eventSinkHelper.m_dwCookie );
							
							if ( length <= 1 )
							{
								Marshal.ReleaseComObject ( m_ConnectionPoint );
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit ( this );
			}
		}
		}
		
		/// <summary>
		/// Same pattern, using the EditStarting delegate field of the helper.
		/// </summary>
		public event INCToolListCtrlEvents_EditStartingEventHandler EditStarting
		{
		add
		{
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter ( this, ref lockTaken );
				if ( m_ConnectionPoint == null )
					Init ( );
				
				INCToolListCtrlEvents_SinkHelper eventSinkHelper = new INCToolListCtrlEvents_SinkHelper ( );
				
				int cookie = 0;
				m_ConnectionPoint.Advise ( eventSinkHelper, out cookie );
				eventSinkHelper.m_dwCookie = cookie;
				
				eventSinkHelper.m_EditStartingDelegate = value;
				m_aEventSinkHelpers.Add ( eventSinkHelper );
			}
			finally
			{
				if ( lockTaken )
					System.Threading.Monitor.Exit ( this );
			}
		}
		
		remove
		{
			try
			{
				System.Threading.Monitor.Enter ( this );
				if ( m_aEventSinkHelpers != null )
				{
					int length = m_aEventSinkHelpers.Count;
					for ( int i = 0; i < length; i++ )
					{
						INCToolListCtrlEvents_SinkHelper eventSinkHelper = ( INCToolListCtrlEvents_SinkHelper ) m_aEventSinkHelpers [ i ];
						if ( eventSinkHelper.m_EditStartingDelegate != null && eventSinkHelper.m_EditStartingDelegate.Equals ( value ) )
						{
							m_aEventSinkHelpers.RemoveAt ( i );
							
							m_ConnectionPoint.Unadvise ( eventSinkHelper.m_dwCookie );
							
							if ( length <= 1 )
							{
								Marshal.ReleaseComObject ( m_ConnectionPoint );
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit ( this );
			}
		}
		}
		
		/// <summary>
		/// Same pattern, using the StartExternalDbBrowser delegate field of the helper.
		/// </summary>
		public event INCToolListCtrlEvents_StartExternalDbBrowserEventHandler StartExternalDbBrowser
		{
		add
		{
			bool lockTaken = false;
			try
			{
				System.Threading.Monitor.Enter ( this, ref lockTaken );
				if ( m_ConnectionPoint == null )
					Init ( );
				
				INCToolListCtrlEvents_SinkHelper eventSinkHelper = new INCToolListCtrlEvents_SinkHelper ( );
				
				int cookie = 0;
				m_ConnectionPoint.Advise ( eventSinkHelper, out cookie );
				eventSinkHelper.m_dwCookie = cookie;
				
				eventSinkHelper.m_StartExternalDbBrowserDelegate = value;
				m_aEventSinkHelpers.Add ( eventSinkHelper );
			}
			finally
			{
				if ( lockTaken )
					System.Threading.Monitor.Exit ( this );
			}
		}
		
		remove
		{
			try
			{
				System.Threading.Monitor.Enter ( this );
				if ( m_aEventSinkHelpers != null )
				{
					int length = m_aEventSinkHelpers.Count;
					for ( int i = 0; i < length; i++ )
					{
						INCToolListCtrlEvents_SinkHelper eventSinkHelper = ( INCToolListCtrlEvents_SinkHelper ) m_aEventSinkHelpers [ i ];
						if ( eventSinkHelper.m_StartExternalDbBrowserDelegate != null && eventSinkHelper.m_StartExternalDbBrowserDelegate.Equals ( value ) )
						{
							m_aEventSinkHelpers.RemoveAt ( i );
							
							m_ConnectionPoint.Unadvise ( eventSinkHelper.m_dwCookie );
							
							if ( length <= 1 )
							{
								Marshal.ReleaseComObject ( m_ConnectionPoint );
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit ( this );
			}
		}
		}
		#endregion
		
		#region Constructors
		public INCToolListCtrlEvents_EventProvider ( object objectWithConnectionPoints_ )
		{
			// The cast throws InvalidCastException at once if the argument does not implement
			// IConnectionPointContainer.
			m_wkConnectionPointContainer = new WeakReference ( ( IConnectionPointContainer ) objectWithConnectionPoints_ );
		}
		#endregion
		
		#region IDisposable Members
		/// <summary>
		/// Detaches every sink still advised and releases the connection point; runs from Dispose,
		/// or from the finalizer when Dispose was not called.
		/// </summary>
		private void UnadviseAll()
		{
			lock (this)
			{
				if (m_ConnectionPoint != null)
				{
					// Every helper still in the list is detached by its cookie before the
					// connection point itself is released.
					foreach (INCToolListCtrlEvents_SinkHelper tmpSinkHelper in m_aEventSinkHelpers)
						m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
					Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
		}

		/// <summary>
		/// Runs UnadviseAll when Dispose was never called, so the COM sinks are still detached.
		/// </summary>
		~INCToolListCtrlEvents_EventProvider()
		{
			UnadviseAll();
		}

		public void Dispose ( )
		{
			UnadviseAll();
			// Dispose has already done the finalizer's work, so finalization is skipped for this
			// instance.
			GC.SuppressFinalize ( this );
		}
		#endregion
	
	}
}
