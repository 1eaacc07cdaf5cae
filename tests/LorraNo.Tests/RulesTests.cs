/*
 * Tests email validation, and logging before any context exists, without the device. The assembly
 * attribute turns off parallel runs, which the other classes need because they share the device,
 * environment variables and TestApp's state.
 */
using LorraNo;
using ShareCode;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LorraNo.Tests
{
    public class RulesTests
    {
        [Theory]
        [InlineData("mario.rossi@example.com", true)]
        [InlineData("", false)]
        [InlineData("mario+rossi@example.com", false)]
        // The domain maps to punycode (xn--bcher-kva); the "--" rule reads the address as typed.
        [InlineData("mario@bücher.example", true)]
        public void IsValidEmail(string email, bool valid)
        {
            Assert.Equal(valid, new RegexUtilities().IsValidEmail(email));
        }

        [Fact]
        public void WriteToDeviceLogNeverThrowsBeforeTheApplicationExists()
        {
            // Reflection clears the private context to recreate the time before the application
            // exists. The test passes as long as the log call does not throw.
            typeof(ApplicationContextProvider).GetField("sContext", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
            Assert.Null(ApplicationContextProvider.getContext());
            Utils.writeToDeviceLog(new System.InvalidOperationException("before the application"));
        }
    }
}
