/*
 * Static queries and setters for a block editor, an author palette, visibility states and
 * constraint colors, plus a four-value ConstraintType enum; every method and the constructor
 * throws Runtime.Exception with status NotImplementedYet. The members share no fields, so no call
 * order is required among them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Solvania.Renvevel.Colors;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.EditorInput;

namespace Solvania.Renvevel.Internal;

public sealed class AcAeUtilities
{
    /// <summary>
    /// Members take the implicit values 0 through 3 in declared order, e.g. FullyConstrained is 2,
    /// so inserting or reordering members changes the numbers of any stored or natively passed
    /// value.
    /// </summary>
    public enum ConstraintType
    {
        Unconstrained,
        PartiallyConstrained,
        FullyConstrained,
        OverConstrained
    }

    public AcAeUtilities()
    {
        throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
    }

    /// <summary>
    /// U1 marshals the returned bool as a single byte when the method is crossed to or from native
    /// code, instead of the default four-byte Win32 BOOL.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool IsInBlockEditor()
    {
        throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static bool IsAuthorPaletteVisible()
    {
        throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
    }

    public static void ShowAuthorPalette([MarshalAs(UnmanagedType.U1)] bool bShow)
    {
        throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
    }

    /// <summary>
    /// The list comes from the caller as an argument rather than being returned.
    /// </summary>
    public static void GetVisibilitySets(List<string> visibilities)
    {
        throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
    }

    public static string GetCurrentVisibilityStateName()
    {
        throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static bool IsVisibilityParameterPresent()
    {
        throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
    }

    public static string GetBlockName()
    {
        throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static bool PickFirstBeforeInvokeBvShow()
    {
        throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static bool PickFirstBeforeInvokeBvHide()
    {
        throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static bool IsInBVMode()
    {
        throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
    }

    /// <summary>
    /// Get and Set use the same ConstraintType key, so any member added to the enum reaches both
    /// methods.
    /// </summary>
    public static Color GetBeditConstraintColor(ConstraintType constraintType)
    {
        throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
    }

    public static void SetBeditConstraintColor(ConstraintType constraintType, Color color)
    {
        throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
    }
}
