/*
 * Checks the registration service inside the "server" collection, whose shared fixture starts
 * first: the licence check reports unregistered, registering with a code is refused, and the
 * machine code is stable.
 */
using NorriRen.Region.Services.register;
using Xunit;

namespace NorriRen.Tests
{
    [Collection("server")]
    public class RegisterTests
    {
        readonly RegisterInfoServives s = new RegisterInfoServives();

        [Fact]
        public void LicenceCheckAnswersNotRegistered() => Assert.False(s.IsRegister());

        [Fact]
        public void RegisteringWithACodeIsRefused() => Assert.False(s.Registered(s.GetmachineCode(), "0000-1111-2222-3333"));

        [Fact]
        public void MachineCodeIsTheSameOnEveryCall()
        {
            string code = s.GetmachineCode();
            Assert.NotEmpty(code);
            // A second call must return the identical string, not just a non-empty one.
            Assert.Equal(code, s.GetmachineCode());
        }
    }
}
