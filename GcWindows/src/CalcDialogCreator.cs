/*
 * Exposes a process-wide ShowModalFunc hook for creating calculator dialogs: one static method
 * stores the callback and another returns it.
 */
using System;
using Solvania.Renvevel.Runtime;

public class CalcDialogCreator
{
	public CalcDialogCreator()
	{
		throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
	}

	public static ShowModalFunc GetCreatorFunc()
	{
		throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
	}

	public static void SetCreatorFunc(ShowModalFunc showModal)
	{
		throw new Solvania.Renvevel.Runtime.Exception(Solvania.Renvevel.Runtime.ErrorStatus.NotImplementedYet);
	}
}
