/*
 * Delegate type returning CalcResult. bIsApplyable marshals as one byte when invoked from native
 * code.
 */
using Solvania.Renvevel.Internal.Calculator;
using System.Runtime.InteropServices;

public delegate CalcResult ShowModalFunc(string sStatusRegion, string sCurrentValue, [MarshalAs(UnmanagedType.U1)] bool bIsApplyable);
