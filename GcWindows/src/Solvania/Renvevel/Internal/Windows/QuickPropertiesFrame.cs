/*
 * A floating frame that relays its base class's frame button commands, expansion and contraction
 * to subscribers as the ButtonClicked, Expanded and Collapsed events.
 */
using System;
using System.Windows;
using Solvania.Windows;
using Solvania.Internal.Windows;

namespace Solvania.Renvevel.Internal.Windows
{
	public class QuickPropertiesFrame : FloatingFrame
	{
		public QuickPropertiesFrame(FrameworkElement element)
		{
			throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
		}

		/// <summary>
		/// Any parameter that is not a RibbonCommandItem throws rather than being ignored, so the
		/// frame's buttons must pass that type.
		/// </summary>
		protected override void OnFrameButtonCommand(object parameter)
		{
			if (parameter is RibbonCommandItem commandItem)
			{
				ButtonClicked?.Invoke(this, new QuickPropertiesFrameEventArgs(commandItem.Id));
			}
			else
			{
				throw new InvalidOperationException("The command parameter must be RibbonCommandItem type");
			}
		}

		protected override void Expand()
		{
			// Expanded is raised only after the base step returns, so it is not raised if that
			// step throws.
			base.Expand();

			if (Expanded != null)
				Expanded(this, new EventArgs());
		}

		protected override void Contract()
		{
			base.Contract();
			// Contracting raises the event named Collapsed, after the base step returns.
			if (Collapsed != null)
				Collapsed(this, new EventArgs());
		}

		public event EventHandler<QuickPropertiesFrameEventArgs> ButtonClicked;

		public event EventHandler<EventArgs> Collapsed;

		public event EventHandler<EventArgs> Expanded;
	}

	public class QuickPropertiesFrameEventArgs : EventArgs
	{
		/// <summary>
		/// Internal, so only this assembly creates these arguments.
		/// </summary>
		internal QuickPropertiesFrameEventArgs(string id)
		{
			this._id = id;
		}

		public string Id
		{
			get
			{
				return _id;
			}
		}

		private string _id;
	}
}
