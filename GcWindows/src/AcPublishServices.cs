/*
 * Gathers static entry points for publishing. A Get/Set pair exchanges one
 * InvokePublishBlockTemplateDialog delegate type for the publish-block-template dialog callback.
 * Two status reporters are keyed by a dsdName string: the job-started report takes only that name,
 * while the status report adds a message and a success flag marshalled as a one-byte boolean.
 */
using System;
using System.Runtime.InteropServices;
using Solvania.Renvevel.Colors;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.Internal;
using Solvania.Renvevel.Internal.DatabaseServices;

public class AcPublishServices
{
    public AcPublishServices()
    {
        throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
    }
    public static InvokePublishBlockTemplateDialog GetInvokePublishBlockTemplateDialogProc()
    {
        throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
    }

    public static void SetInvokePublishBlockTemplateDialogProc(InvokePublishBlockTemplateDialog pProc)
    {
        throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
    }

    public static void ReportBGCorePublishStatus(string dsdName, string msg, [MarshalAs(UnmanagedType.U1)] bool success)
    {
        throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
    }

    public static void ReportBGCorePublishJobStarted(string dsdName)
    {
        throw new Solvania.Renvevel.Runtime.Exception(ErrorStatus.NotImplementedYet);
    }
}
