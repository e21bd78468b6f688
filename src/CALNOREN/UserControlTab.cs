using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace CALNOREN
{
	/// <summary>
	/// Base for tab pages that report their progress through WorkAction.
	/// </summary>
	public class UserControlTab : UserControl
	{
		internal delegate void WorkActionDelegate(WorkState eWorkState);

		internal enum WorkState
		{
			Running,
			Finished
		}

		private WorkActionDelegate aj;

		internal event WorkActionDelegate WorkAction
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				aj = (WorkActionDelegate)Delegate.Combine(aj, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				aj = (WorkActionDelegate)Delegate.Remove(aj, value);
			}
		}

		internal virtual void Active()
		{
		}

		/// <summary>
		/// Overrides must call this base method, or WorkAction subscribers never hear the state
		/// change.
		/// </summary>
		internal virtual void Work(WorkState eWorkState)
		{
			if (aj != null)
			{
				aj(eWorkState);
			}
		}
	}
}
