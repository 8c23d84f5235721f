/*
 * Checks that a PCLTimer runs its action exactly once after its due time, and that a timer
 * disposed before then never runs it.
 */
using System.Threading;
using eCAM.Core;
using Xunit;

namespace eCAM.Tests.Core
{
    public class PCLTimerTests
    {
        [Fact]
        public void FiresOnceAfterItsTimeAndNotAfterDispose()
        {
            int fired = 0, disposedFired = 0;
            var timer = new PCLTimer(() => Interlocked.Increment(ref fired), 1);
            var disposed = new PCLTimer(() => Interlocked.Increment(ref disposedFired), 1);
            disposed.Dispose();
            // Read before the sleep, so the action must not run as soon as the timer is created.
            Assert.Equal(0, fired);
            Thread.Sleep(2500);
            Assert.Equal(1, fired);
            Assert.Equal(0, disposedFired);
            timer.Dispose();
        }
    }
}
