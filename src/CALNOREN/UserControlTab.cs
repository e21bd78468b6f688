/*
 * Base class for tab pages. Active is an empty hook for subclasses. Work forwards a WorkState to
 * any WorkAction subscribers.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace CALNOREN
{
	public class UserControlTab : UserControl
	{
		internal delegate void WorkActionDelegate(WorkState eWorkState);

		internal enum WorkState
		{
			Running,
			Finished
		}

		private WorkActionDelegate m_WorkAction;

		internal event WorkActionDelegate WorkAction
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_WorkAction += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_WorkAction -= value;
			}
		}

		internal virtual void Active()
		{
		}

		/// <summary>
		/// Does nothing when no handler is subscribed; overrides that still want to notify should
		/// call the base method.
		/// </summary>
		internal virtual void Work(WorkState eWorkState)
		{
			if (m_WorkAction != null)
			{
				m_WorkAction(eWorkState);
			}
		}
	}
}
