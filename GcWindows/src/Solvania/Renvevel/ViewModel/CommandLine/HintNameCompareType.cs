/*
 * Ways a hint name can match input; NoMatch is zero.
 */
namespace Solvania.Renvevel.ViewModel.CommandLine
{
    internal enum HintNameCompareType
    {
        NoMatch = 0,
        GeneralMatch = 1,
        FullWordMatch = 2,
        StartsMatch = 3,
        MidStrMatch = 4,
    }
}
