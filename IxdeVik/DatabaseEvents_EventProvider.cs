/*
 * Connects a COM object's connection-point events for database transactions, saves and deletes to
 * .NET event handlers. Adding a handler to any of the provider's events first finds the connection
 * point on the source object, if not already held. It then creates one sink for that handler,
 * advises the sink and keeps it with its cookie in a list shared by all events. Each sink forwards
 * incoming COM calls to the one delegate it carries. Removing a handler finds its sink by delegate
 * equality and unadvises it, and the last removal releases the connection point; Dispose or the
 * finalizer unadvises whatever sinks remain.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace IxdeVik
{
	// Event SinkHelper

	[ClassInterfaceAttribute(ClassInterfaceType.None)]
	[TypeLibTypeAttribute(TypeLibTypeFlags.FHidden)]
	public sealed class IDatabaseEvents_SinkHelper : IDatabaseEvents
	{
		/// <summary>
		/// Each sink made by the provider gets exactly one of these eight delegates set; the others
		/// stay null, so the sink ignores every other event the source sends it.
		/// </summary>
		public IDatabaseEvents_TransactionStartedEventHandler m_TransactionStartedDelegate;
		public IDatabaseEvents_TransactionEndedEventHandler m_TransactionEndedDelegate;
		public IDatabaseEvents_PreSaveEventHandler m_PreSaveDelegate;
		public IDatabaseEvents_PostSaveEventHandler m_PostSaveDelegate;
		public IDatabaseEvents_SavedEventHandler m_SavedDelegate;
		public IDatabaseEvents_PreDeleteEventHandler m_PreDeleteDelegate;
		public IDatabaseEvents_PostDeleteEventHandler m_PostDeleteDelegate;
		public IDatabaseEvents_DeletedEventHandler m_DeletedDelegate;
		/// <summary>
		/// Cookie returned by Advise for this sink; the provider passes it back to Unadvise to
		/// detach this sink alone.
		/// </summary>
		public int m_dwCookie;

		/// <summary>
		/// The source calls every advised sink for every event, so this null check lets sinks that
		/// carry another event's delegate skip the call.
		/// </summary>
		public void TransactionStarted()
		{
			if (m_TransactionStartedDelegate != null)
				m_TransactionStartedDelegate();
		}

		public void TransactionEnded(bool a)
		{
			if (m_TransactionEndedDelegate != null)
				m_TransactionEndedDelegate(a);
		}

		/// <summary>
		/// The out values are handed to the delegate, so the handler must assign both. With no
		/// handler the save goes on: c is true and d is null.
		/// </summary>
		public void PreSave(INCTool a, DatabaseSaveOperation b, out bool c, out string d)
		{
			// Defaults come first because C# requires out parameters to be assigned on every path,
			// including when no handler is attached.
			c = true; d = null;
			if (m_PreSaveDelegate != null)
				m_PreSaveDelegate(a, b, out c, out d);
		}

		/// <summary>
		/// PostSave forwards its out values in the same way as PreSave.
		/// </summary>
		public void PostSave(INCTool a, DatabaseSaveOperation b, out bool c, out string d)
		{
			c = true; d = null;
			if (m_PostSaveDelegate != null)
				m_PostSaveDelegate(a, b, out c, out d);
		}

		/// <summary>
		/// Saved has no out values, so the source gets nothing back from it, unlike PreSave and
		/// PostSave.
		/// </summary>
		public void Saved(INCTool a, DatabaseSaveOperation b)
		{
			if (m_SavedDelegate != null)
				m_SavedDelegate(a, b);
		}

		public void PreDelete(INCTool a, out bool b, out string c)
		{
			// Same defaults as the save hooks, unless a handler overwrites both values.
			b = true; c = null;
			if (m_PreDeleteDelegate != null)
				m_PreDeleteDelegate(a, out b, out c);
		}

		public void PostDelete(INCTool a, out bool b, out string c)
		{
			b = true; c = null;
			if (m_PostDeleteDelegate != null)
				m_PostDeleteDelegate(a, out b, out c);
		}

		public void Deleted(INCTool a)
		{
			if (m_DeletedDelegate != null)
				m_DeletedDelegate(a);
		}

		/// <summary>
		/// Only code in this assembly can create sinks. Fields start cleared, so a new sink
		/// forwards nothing until the provider sets one delegate and its cookie.
		/// </summary>
		internal IDatabaseEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_TransactionStartedDelegate = null;
			m_TransactionEndedDelegate = null;
			m_PreSaveDelegate = null;
			m_PostSaveDelegate = null;
			m_SavedDelegate = null;
			m_PreDeleteDelegate = null;
			m_PostDeleteDelegate = null;
			m_DeletedDelegate = null;
		}
	}

	// Event Provider

	internal sealed class IDatabaseEvents_EventProvider : IDatabaseEvents_Event, IDisposable
	{
		/// <summary>
		/// Held weakly, so the provider does not keep the source alive. Init reads Target, so the
		/// source must still be reachable when a handler is added after a full teardown or for the
		/// first time.
		/// </summary>
		System.WeakReference m_wkConnectionPointContainer;
		/// <summary>
		/// Sinks for all eight events share this one list, so its count covers every subscription
		/// on the provider, not one event's.
		/// </summary>
		ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Null before the first subscription and again after the last one is removed. The add
		/// accessors test it to decide whether Init must run.
		/// </summary>
		IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Called only from add accessors, under the lock, when no connection point is held. It
		/// looks up the connection point for the fixed event IID and starts an empty sink list.
		/// </summary>
		private void Init()
		{
			IConnectionPoint tmpConnectionPoint = null;
			Guid tmpIID = new Guid(new byte[] { 0xBE, 0xE4, 0x27, 0x92, 0x01, 0xA8, 0xE8, 0x46, 0x86, 0x15, 0xB0, 0x76, 0xD6, 0x70, 0xE9, 0x62 });
			((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
			m_ConnectionPoint = (IConnectionPoint)tmpConnectionPoint;

			// A fresh list on each Init means that after a full teardown the next subscription
			// starts with no stale sinks.
			m_aEventSinkHelpers = new ArrayList();
		}

		/// <summary>
		/// Every event below repeats this add and remove pattern. The only difference is which
		/// delegate field of the sink is set or compared.
		/// </summary>
		public event IDatabaseEvents_TransactionStartedEventHandler TransactionStarted
		{
		add
		{
			// Locking the provider serialises subscription changes across all events, since they
			// share the connection point and the list.
			lock (this)
			{
				if (m_ConnectionPoint == null)
					Init();

				// One sink per handler, so adding the same handler twice advises two sinks and the
				// source then calls it twice.
				IDatabaseEvents_SinkHelper tmpSinkHelper = new IDatabaseEvents_SinkHelper();
				int tmpCookie = 0;
				// Advise runs before the sink joins the list. If Advise throws, nothing is
				// recorded and the list is left unchanged.
				m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
				tmpSinkHelper.m_dwCookie = tmpCookie;
				// The delegate is set after Advise, so a call that arrives in between finds it
				// null and is skipped.
				tmpSinkHelper.m_TransactionStartedDelegate = value;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
		}

		remove
		{
			lock (this)
			{
				// A null list means nothing is subscribed, so removal is then a no-op, including
				// for a handler that was never added.
				if (m_aEventSinkHelpers != null)
				{
					// Count is read before removal. The loop breaks right after RemoveAt, so it
					// never reads the shifted indices.
					int tmpCount = m_aEventSinkHelpers.Count;
					for (int i = 0; i < tmpCount; i++)
					{
						IDatabaseEvents_SinkHelper tmpSinkHelper = ((IDatabaseEvents_SinkHelper)m_aEventSinkHelpers[i]);
						// Delegate equality compares target and method, so a new delegate for the
						// same instance and method matches. Only the first matching sink is
						// removed on each call.
						if (tmpSinkHelper.m_TransactionStartedDelegate != null && tmpSinkHelper.m_TransactionStartedDelegate.Equals(value))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);

							// tmpCount is the size before removal, so 1 means the list is now
							// empty. For example, with sinks for Saved and PreDelete, removing
							// Saved sees tmpCount 2 and keeps the connection point.
							if (tmpCount <= 1)
							{
								// After the release and nulling, the next add runs Init again and
								// looks up the connection point anew.
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		}
		

		/// <summary>
		/// Same pattern as TransactionStarted, storing the handler in the sink's TransactionEnded
		/// field.
		/// </summary>
		public event IDatabaseEvents_TransactionEndedEventHandler TransactionEnded
		{
		add
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
					Init();

				IDatabaseEvents_SinkHelper tmpSinkHelper = new IDatabaseEvents_SinkHelper();
				int tmpCookie = 0;
				m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
				tmpSinkHelper.m_dwCookie = tmpCookie;
				tmpSinkHelper.m_TransactionEndedDelegate = value;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
		}

		remove
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int tmpCount = m_aEventSinkHelpers.Count;
					for (int i = 0; i < tmpCount; i++)
					{
						IDatabaseEvents_SinkHelper tmpSinkHelper = ((IDatabaseEvents_SinkHelper)m_aEventSinkHelpers[i]);
						if (tmpSinkHelper.m_TransactionEndedDelegate != null && tmpSinkHelper.m_TransactionEndedDelegate.Equals(value))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);

							if (tmpCount <= 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		}
		

		/// <summary>
		/// Each PreSave handler sits on its own sink, so the source receives one out answer per
		/// sink it calls, not a combined one.
		/// </summary>
		public event IDatabaseEvents_PreSaveEventHandler PreSave
		{
		add
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
					Init();

				IDatabaseEvents_SinkHelper tmpSinkHelper = new IDatabaseEvents_SinkHelper();
				int tmpCookie = 0;
				m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
				tmpSinkHelper.m_dwCookie = tmpCookie;
				tmpSinkHelper.m_PreSaveDelegate = value;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
		}

		remove
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int tmpCount = m_aEventSinkHelpers.Count;
					for (int i = 0; i < tmpCount; i++)
					{
						IDatabaseEvents_SinkHelper tmpSinkHelper = ((IDatabaseEvents_SinkHelper)m_aEventSinkHelpers[i]);
						if (tmpSinkHelper.m_PreSaveDelegate != null && tmpSinkHelper.m_PreSaveDelegate.Equals(value))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);

							if (tmpCount <= 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		}
		

		/// <summary>
		/// PostSave handlers, like PreSave handlers, answer through out values on their own sink.
		/// </summary>
		public event IDatabaseEvents_PostSaveEventHandler PostSave
		{
		add
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
					Init();

				IDatabaseEvents_SinkHelper tmpSinkHelper = new IDatabaseEvents_SinkHelper();
				int tmpCookie = 0;
				m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
				tmpSinkHelper.m_dwCookie = tmpCookie;
				tmpSinkHelper.m_PostSaveDelegate = value;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
		}

		remove
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int tmpCount = m_aEventSinkHelpers.Count;
					for (int i = 0; i < tmpCount; i++)
					{
						IDatabaseEvents_SinkHelper tmpSinkHelper = ((IDatabaseEvents_SinkHelper)m_aEventSinkHelpers[i]);
						if (tmpSinkHelper.m_PostSaveDelegate != null && tmpSinkHelper.m_PostSaveDelegate.Equals(value))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);

							if (tmpCount <= 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		}
		

		/// <summary>
		/// Saved handlers return nothing to the source.
		/// </summary>
		public event IDatabaseEvents_SavedEventHandler Saved
		{
		add
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
					Init();

				IDatabaseEvents_SinkHelper tmpSinkHelper = new IDatabaseEvents_SinkHelper();
				int tmpCookie = 0;
				m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
				tmpSinkHelper.m_dwCookie = tmpCookie;
				tmpSinkHelper.m_SavedDelegate = value;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
		}

		remove
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int tmpCount = m_aEventSinkHelpers.Count;
					for (int i = 0; i < tmpCount; i++)
					{
						IDatabaseEvents_SinkHelper tmpSinkHelper = ((IDatabaseEvents_SinkHelper)m_aEventSinkHelpers[i]);
						if (tmpSinkHelper.m_SavedDelegate != null && tmpSinkHelper.m_SavedDelegate.Equals(value))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);

							if (tmpCount <= 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		}
		

		/// <summary>
		/// PreDelete handlers answer through out values, one sink per handler.
		/// </summary>
		public event IDatabaseEvents_PreDeleteEventHandler PreDelete
		{
		add
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
					Init();

				IDatabaseEvents_SinkHelper tmpSinkHelper = new IDatabaseEvents_SinkHelper();
				int tmpCookie = 0;
				m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
				tmpSinkHelper.m_dwCookie = tmpCookie;
				tmpSinkHelper.m_PreDeleteDelegate = value;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
		}

		remove
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int tmpCount = m_aEventSinkHelpers.Count;
					for (int i = 0; i < tmpCount; i++)
					{
						IDatabaseEvents_SinkHelper tmpSinkHelper = ((IDatabaseEvents_SinkHelper)m_aEventSinkHelpers[i]);
						if (tmpSinkHelper.m_PreDeleteDelegate != null && tmpSinkHelper.m_PreDeleteDelegate.Equals(value))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);

							if (tmpCount <= 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		}
		

		/// <summary>
		/// Same as PreDelete, but for the PostDelete call.
		/// </summary>
		public event IDatabaseEvents_PostDeleteEventHandler PostDelete
		{
		add
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
					Init();

				IDatabaseEvents_SinkHelper tmpSinkHelper = new IDatabaseEvents_SinkHelper();
				int tmpCookie = 0;
				m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
				tmpSinkHelper.m_dwCookie = tmpCookie;
				tmpSinkHelper.m_PostDeleteDelegate = value;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
		}

		remove
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int tmpCount = m_aEventSinkHelpers.Count;
					for (int i = 0; i < tmpCount; i++)
					{
						IDatabaseEvents_SinkHelper tmpSinkHelper = ((IDatabaseEvents_SinkHelper)m_aEventSinkHelpers[i]);
						if (tmpSinkHelper.m_PostDeleteDelegate != null && tmpSinkHelper.m_PostDeleteDelegate.Equals(value))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);

							if (tmpCount <= 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		}
		

		/// <summary>
		/// Deleted is the last of the eight events, and its handlers return nothing.
		/// </summary>
		public event IDatabaseEvents_DeletedEventHandler Deleted
		{
		add
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
					Init();

				IDatabaseEvents_SinkHelper tmpSinkHelper = new IDatabaseEvents_SinkHelper();
				int tmpCookie = 0;
				m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
				tmpSinkHelper.m_dwCookie = tmpCookie;
				tmpSinkHelper.m_DeletedDelegate = value;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
		}

		remove
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int tmpCount = m_aEventSinkHelpers.Count;
					for (int i = 0; i < tmpCount; i++)
					{
						IDatabaseEvents_SinkHelper tmpSinkHelper = ((IDatabaseEvents_SinkHelper)m_aEventSinkHelpers[i]);
						if (tmpSinkHelper.m_DeletedDelegate != null && tmpSinkHelper.m_DeletedDelegate.Equals(value))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);

							if (tmpCount <= 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		}
		

		/// <summary>
		/// The argument must implement IConnectionPointContainer or the cast throws here. Nothing
		/// is advised until the first handler is added.
		/// </summary>
		public IDatabaseEvents_EventProvider(object a)
		{
			m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)a, false);
		}

		/// <summary>
		/// Detaches every sink still advised and releases the connection point; runs from Dispose,
		/// or from the finalizer when Dispose was not called.
		/// </summary>
		private void UnadviseAll()
		{
			lock (this)
			{
				// If the last handler was already removed, the connection point is null and there
				// is nothing left to release.
				if (m_ConnectionPoint != null)
				{
					// Each remaining sink is unadvised with its own cookie before the shared
					// connection point is released.
					foreach (IDatabaseEvents_SinkHelper tmpSinkHelper in m_aEventSinkHelpers)
						m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
					Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
		}

		~IDatabaseEvents_EventProvider()
		{
			UnadviseAll();
		}

		public void Dispose()
		{
			UnadviseAll();
			// Dispose has already unadvised, so SuppressFinalize keeps the finalizer from running
			// UnadviseAll a second time.
			GC.SuppressFinalize(this);
		}
	}
}
