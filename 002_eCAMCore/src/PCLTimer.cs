using System;
using System.Threading;

namespace eCAM.Core
{
    /// <summary>
    /// One-shot timer: calls the callback once, the given number of seconds after it is made,
    /// unless it is disposed first.
    /// </summary>
    public sealed class PCLTimer : IDisposable
    {
        private readonly Timer timer;

        public PCLTimer(Action callback, int seconds)
        {
            timer = new Timer(_ => callback(), null, TimeSpan.FromSeconds(seconds), Timeout.InfiniteTimeSpan);
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
