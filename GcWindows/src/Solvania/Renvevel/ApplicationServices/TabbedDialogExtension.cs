/*
 * Pairs a tabbed-dialog page with up to four callbacks: OK, Cancel, Help and Apply. Two
 * constructor chains, one taking a WinForms Control and one taking any object, fill the callbacks
 * not supplied with null. Each chain ends in a five-argument constructor that stores all five
 * values in private fields, and the object is not changed after construction.
 */
namespace Solvania.Renvevel.ApplicationServices
{
	public sealed class TabbedDialogExtension
	{
		#region Constructors and Destructor

		/// <summary>
		/// Example: new TabbedDialogExtension(page, ok) forwards to (page, ok, null, null, null),
		/// so only the OK callback is stored.
		/// </summary>
		public TabbedDialogExtension(System.Windows.Forms.Control control, TabbedDialogAction onOK)
			: this(control, onOK, null, null, null) { }

		public TabbedDialogExtension(System.Windows.Forms.Control control, TabbedDialogAction onOK, TabbedDialogAction onCancel)
			: this(control, onOK, onCancel, null, null) { }

		public TabbedDialogExtension(System.Windows.Forms.Control control, TabbedDialogAction onOK, TabbedDialogAction onCancel, TabbedDialogAction onHelp)
			: this(control, onOK, onCancel, onHelp, null) { }

		public TabbedDialogExtension(System.Windows.Forms.Control control, TabbedDialogAction onOK, TabbedDialogAction onCancel, TabbedDialogAction onHelp, TabbedDialogAction onApply)
		{
			this.m_control = control;
			this.m_onOk = onOK;
			this.m_onCancel = onCancel;
			this.m_onHelp = onHelp;
			this.m_onApply = onApply;
		}

		/// <summary>
		/// An argument whose static type is Control binds to the Control overloads, because that
		/// type is more specific than object; any other object lands here. Both chains store the
		/// control in the same object-typed field.
		/// </summary>
		public TabbedDialogExtension(object control, TabbedDialogAction onOK)
			: this(control, onOK, null, null, null) { }

		public TabbedDialogExtension(object control, TabbedDialogAction onOK, TabbedDialogAction onCancel)
			: this(control, onOK, onCancel, null, null) { }

		public TabbedDialogExtension(object control, TabbedDialogAction onOK, TabbedDialogAction onCancel, TabbedDialogAction onHelp)
			: this(control, onOK, onCancel, onHelp, null) { }

		public TabbedDialogExtension(object control, TabbedDialogAction onOK, TabbedDialogAction onCancel, TabbedDialogAction onHelp, TabbedDialogAction onApply)
		{
			this.m_control = control;
			this.m_onOk = onOK;
			this.m_onCancel = onCancel;
			this.m_onHelp = onHelp;
			this.m_onApply = onApply;
		}
		#endregion Constructors and Destructor

		/// <summary>
		/// The field is typed object so it can hold a value from either constructor chain; code
		/// that reads it must cast it back.
		/// </summary>
		private object m_control;
		/// <summary>
		/// Every overload requires onOK, but a null passed for it is stored as is. A null in any of
		/// these fields means no callback was given.
		/// </summary>
		private TabbedDialogAction m_onOk;
		private TabbedDialogAction m_onCancel;
		private TabbedDialogAction m_onHelp;
		private TabbedDialogAction m_onApply;
	}
}
