/*
 * A ToolStripSystemRenderer subclass that plugs into WinForms tool strips. It overrides the
 * per-strip and per-item setup hooks, which WinForms calls when a strip or item starts using the
 * renderer. It also overrides the painting callbacks for the background, border, arrow, item
 * check, item text, separator and button and menu-item backgrounds, which run during painting.
 * Each instance carries a themed flag of its own. Static state is shared by every instance: a
 * MethodInfo, a point array, a weak table keyed by ToolStrip, and two fields of the renderer's own
 * type that sit beside the static Palette and Dialog properties.
 */
using Solvania.Renvevel.Internal;
using Solvania.Renvevel.Colors;
using GcColor = Solvania.Renvevel.Colors.Color;
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using Solvania.Renvevel.Internal.Forms;
using System.Runtime.InteropServices;

namespace Solvania.Renvevel.Internal.Forms
{
	public class ToolStripDefaultRenderer : ToolStripSystemRenderer
	{
		/// <summary>
		/// Per-instance, unlike the static fields below, so two renderers of this type can differ
		/// in this flag.
		/// </summary>
		private bool _themed;

		/// <summary>
		/// Static, so a single MethodInfo value is shared by every renderer instance; calling
		/// through it is late-bound via Invoke rather than a direct call.
		/// </summary>
		private static MethodInfo _resetScaling;

		/// <summary>
		/// Static fields of the renderer's own type; whatever instance is stored here is shared by
		/// every ToolStrip that uses it.
		/// </summary>
		private static ToolStripDefaultRenderer _dialog;

		private static ToolStripDefaultRenderer _palette;

		/// <summary>
		/// ConditionalWeakTable does not keep its ToolStrip keys alive, and an entry is dropped
		/// once its strip is collected, so per-strip data stored here needs no explicit removal
		/// when a strip goes away.
		/// </summary>
		private static ConditionalWeakTable<ToolStrip, object> _initialize;

		/// <summary>
		/// Shared by all instances; the array is mutable, so a change to its elements is seen by
		/// every renderer.
		/// </summary>
		private static PointF[] _checkGeometry;

		/// <summary>
		/// Matches the EventHandler signature, so it can be attached to an event such as a
		/// component's Disposed event.
		/// </summary>
		private void OnDisposed(object sender, EventArgs e)
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		/// <summary>
		/// Matches the LayoutEventHandler signature, so it can be attached to a control's Layout
		/// event.
		/// </summary>
		private void OnLayout(object sender, LayoutEventArgs e)
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		/// <summary>
		/// MarshalAs(U1) makes the bool cross interop as one byte; managed callers pass an ordinary
		/// bool.
		/// </summary>
		protected ToolStripDefaultRenderer([MarshalAs(UnmanagedType.U1)] bool themed)
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		protected override void Initialize(ToolStrip toolStrip)
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		protected override void InitializeItem(ToolStripItem item)
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		protected override void OnRenderArrow(ToolStripArrowRenderEventArgs e)
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		protected override void OnRenderItemCheck(ToolStripItemImageRenderEventArgs e)
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		protected override void OnRenderSeparator(ToolStripSeparatorRenderEventArgs e)
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		/// <summary>
		/// Runs once per AppDomain, before the first instance is created or any static member such
		/// as Palette or Dialog is read.
		/// </summary>
		static ToolStripDefaultRenderer()
		{
			throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
		}

		/// <exclude />
		public bool Themed
		{
			get
			{
				throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
			}
		}

		public static ToolStripDefaultRenderer Palette
		{
			get
			{
				throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
			}
		}

		public static ToolStripDefaultRenderer Dialog
		{
			get
			{
				throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
			}
		}
	}
}
