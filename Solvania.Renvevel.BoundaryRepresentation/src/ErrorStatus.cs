namespace Solvania.Renvevel.BoundaryRepresentation
{
    // The status a B-rep query fails with; the values are the native ones (GcBr.ErrorStatus).
    public enum ErrorStatus
    {
        Ok = 0,
        InvalidInput = 1,
        UninitializedObject = 2,
    }
}
