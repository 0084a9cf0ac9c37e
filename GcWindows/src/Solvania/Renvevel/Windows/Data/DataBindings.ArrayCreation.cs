namespace Solvania.Renvevel.Windows.Data
{
	public sealed partial class DataBindings
	{
		/// <summary>
		/// The data item of the array being created (its type and counts, as the array ribbon
		/// reads them), got from the host once; null while the host offers none.
		/// </summary>
		public unsafe object ArrayCreation
		{
			get
			{
				if (_ArrayCreationContext == null)
				{
					GcDiDynamicObject* pContext = Module1.GetArrayCreationContext();
					if (pContext != null)
						_ArrayCreationContext = new DataItemContext(pContext);
				}
				return _ArrayCreationContext;
			}
		}
	}
}
