using Xunit;

namespace Solletra.Tests
{
    public class SnTraceTests
    {
        // A connection string whose password comes last, with no Data Source key, is traced
        // without the password.
        [Fact]
        public void APasswordAtTheEndOfATracedConnectionStringIsHidden()
        {
            string traced = SnTrace.SuppressPassword("Server=localhost;User ID=zoom;Password=s3cret");

            Assert.DoesNotContain("s3cret", traced);
            Assert.StartsWith("Server=localhost;User ID=zoom;Password=", traced);
        }
    }
}
