/*
 * Holds one display mode entry for the graphics tuner dialog: two numeric values, a sort position,
 * an enabled flag and three texts. Every property is a plain field wrapper with no validation or
 * change notification. The three strings start out empty and not null, but the constructor
 * overwrites all of them.
 */
namespace Solvania.Renvevel.ViewModel.HWTuner
{
	public class DialogDisplayModeStatus
	{
		private int _nValue;
		private int _nModeValue;
		private int _nDisplayOrder;
		private bool _bEnabled;
		private string _sDisplayName = "";
		private string _sDescription = "";
		private string _sModeType = "";

		public int Value
		{
			get { return _nValue; }
			set { _nValue = value; }
		}

		public int ModeValue
		{
			get { return _nModeValue; }
			set { _nModeValue = value; }
		}

		public int DisplayOrder
		{
			get { return _nDisplayOrder; }
			set { _nDisplayOrder = value; }
		}

		public bool Enabled
		{
			get { return _bEnabled; }
			set { _bEnabled = value; }
		}

		public string DisplayName
		{
			get { return _sDisplayName; }
			set { _sDisplayName = value; }
		}

		public string Description
		{
			get { return _sDescription; }
			set { _sDescription = value; }
		}

		public string ModeType
		{
			get { return _sModeType; }
			set { _sModeType = value; }
		}

		/// <summary>
		/// The argument order differs from the property order, with the three strings placed
		/// between ModeValue and DisplayOrder. Passing null for a string stores null, replacing the
		/// empty default.
		/// </summary>
		public DialogDisplayModeStatus(int nValue, int nModeValue, string nDisplayName, string nDescription, string nModeType, int nDisplayOrder, bool bEnabled)
		{
			Value = nValue;
			ModeValue = nModeValue;
			DisplayOrder = nDisplayOrder;
			ModeType = nModeType;
			Enabled = bEnabled;
			DisplayName = nDisplayName;
			Description = nDescription;
		}
	}
}
