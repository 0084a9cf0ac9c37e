/*
 * Offers command-line state queries behind a static Instance method; the constructor is private,
 * so no code outside the class can create one. Every member, the constructor included, throws
 * Runtime.Exception with ErrorStatus.NotImplementedYet, so no call returns a value. Exception here
 * resolves to Solvania.Renvevel.Runtime.Exception, since System is not imported.
 */
using Solvania.Renvevel.ApplicationServices;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.Internal.PreviousInput
{
    public class CommandLineMonitorServices
    {
        private CommandLineMonitorServices( ) { throw new Exception(ErrorStatus.NotImplementedYet); }
        public static CommandLineMonitorServices Instance( ) { throw new Exception(ErrorStatus.NotImplementedYet); }
        public int CommandActiveBits( ) { throw new Exception(ErrorStatus.NotImplementedYet); }
        public bool IsCurrentCommandTransparent( ) { throw new Exception(ErrorStatus.NotImplementedYet); }
        public CommandFlags ActiveCommandFlags( ) { throw new Exception(ErrorStatus.NotImplementedYet); }
        public string GetLocalCommandName( string globalCmdName ) { throw new Exception(ErrorStatus.NotImplementedYet); }
        public int CommandNestedDepth( ) { throw new Exception(ErrorStatus.NotImplementedYet); }
        public CommandLineMonitor GetCommandLineMonitor( Document doc ) { throw new Exception(ErrorStatus.NotImplementedYet); }
    }
}
