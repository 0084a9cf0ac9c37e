// Stand-in for the host's application services of the database layer: the database commands work on.
namespace Solvania.Renvevel.DatabaseServices
{
    public static class HostApplicationServices
    {
        /// <summary>The active drawing's database; null while no drawing is open.</summary>
        public static Database WorkingDatabase =>
            Solvania.Renvevel.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument?.Database;
    }
}
