/*
 * Receives calls from a COM event source and forwards each one to a .NET delegate held in a public
 * field, calling it only when the delegate is set. Methods with out parameters first assign
 * defaults, so the source gets a value even when no handler is attached.
 */
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace IxdeVik
{
	// Event SinkHelper

	[ClassInterfaceAttribute(ClassInterfaceType.None)]
	[TypeLibTypeAttribute(TypeLibTypeFlags.FHidden)]
	public sealed class INCToolListCtrlEvents_SinkHelper : INCToolListCtrlEvents
	{
		public INCToolListCtrlEvents_ContextMenuCreatingEventHandler m_ContextMenuCreatingDelegate;
		public INCToolListCtrlEvents_ContextMenuCmdEventHandler m_ContextMenuCmdDelegate;
		public INCToolListCtrlEvents_SelectionChangedEventHandler m_SelectionChangedDelegate;
		public INCToolListCtrlEvents_EditStartingEventHandler m_EditStartingDelegate;
		public INCToolListCtrlEvents_StartExternalDbBrowserEventHandler m_StartExternalDbBrowserDelegate;
		/// <summary>
		/// Not read by this class; it keeps the Advise cookie so the code that advised the sink can
		/// later unadvise it.
		/// </summary>
		public int m_dwCookie;

		/// <summary>
		/// With no handler attached, the menu passed in is simply not touched by this sink.
		/// </summary>
		public void ContextMenuCreating(IMenu a, bool b)
		{
			if (m_ContextMenuCreatingDelegate != null)
				m_ContextMenuCreatingDelegate(a, b);
		}

		public void ContextMenuCmd(uint a)
		{
			if (m_ContextMenuCmdDelegate != null)
				m_ContextMenuCmdDelegate(a);
		}

		public void SelectionChanged(INCTool a)
		{
			if (m_SelectionChangedDelegate != null)
				m_SelectionChangedDelegate(a);
		}

		/// <summary>
		/// The arrays and the string are forwarded as out, so the handler must assign all three and
		/// cannot read the control's values. With no handler they return null.
		/// </summary>
		public void EditStarting(INCTool a, out string[] b, out string[] c, out string d)
		{
			// The defaults are needed because C# requires every out parameter to be set, even when
			// no delegate runs.
			b = null; c = null; d = null;
			if (m_EditStartingDelegate != null)
				m_EditStartingDelegate(a, out b, out c, out d);
		}

		public void StartExternalDbBrowser(out bool a)
		{
			// With no handler, the answer returned to the source is false.
			a = false;
			if (m_StartExternalDbBrowserDelegate != null)
				m_StartExternalDbBrowserDelegate(out a);
		}

		internal INCToolListCtrlEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_ContextMenuCreatingDelegate = null;
			m_ContextMenuCmdDelegate = null;
			m_SelectionChangedDelegate = null;
			m_EditStartingDelegate = null;
			m_StartExternalDbBrowserDelegate = null;
		}
	}
}
