/*
 * Declares type codes for block parameters and user parameters, along with a static API built on
 * them. The API has two classifiers that map a BlockParameter to one of those codes, and a factory
 * that takes a name, an expression and a UserParameterType and returns an ObjectId. It also has a
 * variable-name generator that takes a prefix, and Get/Set pairs for five dialog callback
 * delegates. Each Set method takes the same delegate type that its Get counterpart returns, so
 * both sides of a pair work with one delegate type.
 */
using System;
using System.Runtime.InteropServices;
using Solvania.Renvevel.Colors;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.Internal;
using Solvania.Renvevel.Internal.DatabaseServices;

public class AcAeNetServices
{
    /// <summary>
    /// The codes are explicit and sparse, so the order written here is not numeric order. For
    /// example, UserParameter is 2 but is listed after AngularConstraint at 36. Casting an integer
    /// that matches no member still gives a BlockParameterType value, just an unnamed one. A
    /// default or zero value reads as Unknown.
    /// </summary>
    public enum BlockParameterType
    {
        Unknown = 0,
        LegacyParameter = 1,
        AlignedConstraint = 28,
        AngularConstraint = 36,
        UserParameter = 2,
        Alignment = 49,
        BasePoint = 81,
        ConstraintParameter = 4,
        DiametricConstraint = 52,
        Flip = 57,
        HorizontalConstraint = 12,
        Linear = 17,
        Lookup = 73,
        Point = 9,
        Polar = 25,
        RadialConstraint = 44,
        Rotation = 41,
        VerticalConstraint = 20,
        Visibility = 65,
        XY = 33
    }

    /// <summary>
    /// The values run from 0 to 6 in declaration order. None is the last code rather than 0, so a
    /// default-initialized UserParameterType is Distance, not None.
    /// </summary>
    public enum UserParameterType
    {
        Distance = 0,
        Area = 1,
        Volume = 2,
        Scalar = 3,
        Angle = 4,
        String = 5,
        None = 6
    }
    public AcAeNetServices()
    {
        throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
    }
    /// <summary>
    /// The result is one of the BlockParameterType codes above, so callers should compare against
    /// the named members rather than assume contiguous numbers.
    /// </summary>
    public static AcAeNetServices.BlockParameterType GetBlockParameterType(Solvania.Renvevel.Internal.DatabaseServices.BlockParameter parameter)
    {
        throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
    }
    public static AcAeNetServices.UserParameterType GetUserParameterType(Solvania.Renvevel.Internal.DatabaseServices.BlockParameter parameter)
    {
        throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
    }
    /// <summary>
    /// showProperties is marshalled as a one-byte boolean (UnmanagedType.U1) when crossing into
    /// native code.
    /// </summary>
    public static ObjectId CreateParameter(string name, string expression, UserParameterType userParameterType, [MarshalAs(UnmanagedType.U1)] bool showProperties)
    {
        throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
    }
    public static InvokeBESettings GetInvokeBESettingsProc()
    {
        throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
    }

    public static InvokeBTableDialog GetInvokeBTableDialogProc()
    {
        throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
    }

    public static InvokeBTableDialog2 GetInvokeBTableDialog2Proc()
    {
        throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
    }

    public static InvokeBTableDialog3 GetInvokeBTableDialog3Proc()
    {
        throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
    }

    public static InvokeLookupDialog GetInvokeLookupDialogProc()
    {
        throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
    }

    public static string GenerateUniqueVariableName(string prefix)
    {
        throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
    }
    public static void SetInvokeBESettingsProc(InvokeBESettings pProc)
    {
        throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
    }

    public static void SetInvokeBTableDialog2Proc(InvokeBTableDialog2 pProc)
    {
        throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
    }

    public static void SetInvokeBTableDialog3Proc(InvokeBTableDialog3 pProc)
    {
        throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
    }

    public static void SetInvokeBTableDialogProc(InvokeBTableDialog pProc)
    {
        throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
    }

    public static void SetInvokeLookupDialogProc(InvokeLookupDialog pProc)
    {
        throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
    }
}
