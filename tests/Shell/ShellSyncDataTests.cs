using System.Reflection;
using Solvania.Renvevel.Ribbon;
using Xunit;

namespace Solvania.Tests
{
    // Only the message type is read here: both types (0 rename, 1 delete) hand the payload to
    // QuickAccessToolbarService, whose HwndSource field needs PresentationCore, missing under Mono.
    public class ShellSyncDataTests
    {
        static int MessageType(string message)
        {
            MethodInfo getType = typeof(SyncData).GetMethod("GetType", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(string) }, null);
            return (int)getType.Invoke(SyncData.Instance, new object[] { message });
        }

        [Fact]
        public void TheTypeIsTheNumberBeforeTheFirstComma()
        {
            Assert.Equal(1, MessageType("1,Drafting,Annotation"));
        }

        [Fact]
        public void AMessageOfOneCharacterOrWithoutANumberHasNoType()
        {
            Assert.Equal(-1, MessageType("0"));
            Assert.Equal(-1, MessageType("x,Drafting"));
        }
    }
}
