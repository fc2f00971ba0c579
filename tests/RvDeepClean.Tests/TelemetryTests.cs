using System;
using Telemetry;
using Xunit;

namespace RvDeepClean.Tests
{
    public class TelemetryTests
    {
        [Fact]
        public void SessionFillsMissingArgumentsAndKeepsGivenOnes()
        {
            // Read before construction so the filled timestamp, in UTC ticks, is bounded on both
            // sides.
            long before = DateTime.UtcNow.Ticks;
            var filled = new Session(null, Guid.NewGuid());
            Assert.NotEqual(Guid.Empty, filled.CorrelationId);
            Assert.InRange(filled.Timestamp, before, DateTime.UtcNow.Ticks);
            Assert.StartsWith(Environment.UserDomainName, filled.Origin);
            Assert.EndsWith(Environment.UserName, filled.Origin);
            RuleOptions settings = filled.Settings;
            Assert.True(settings.Enabled && settings.Visible && !settings.Strict);
            Assert.Empty(settings.Handlers);
            Assert.IsType<DefaultEvaluationContext>(settings.Policy);

            Guid correlation = Guid.NewGuid();
            var given = new RuleOptions();
            // A negative timestamp shows that given values are kept as passed, not replaced by the
            // current time.
            var kept = new Session(null, Guid.NewGuid(), given, correlationId: correlation, timestamp: -5, origin: "host");
            Assert.Equal(correlation, kept.CorrelationId);
            Assert.Equal(-5, kept.Timestamp);
            Assert.Equal("host", kept.Origin);
            Assert.Same(given, kept.Settings);
        }
    }
}
