using System.ComponentModel;
using System.Threading;
using Communication;
using Xunit;

namespace BririLin.Tests
{
    public class BackWorkerTests
    {
        [Fact]
        public void PauseHoldsTheWorkAndCancelEndsIt()
        {
            // no UI message loop here: completion must not be posted to a WinForms context left by a control test
            SynchronizationContext ui = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(null);
            int steps = 0;
            var done = new ManualResetEvent(false);
            bool cancelled = false;
            var worker = new BackWorker("x", (s, e) =>
            {
                var args = (BackWorkerArguments)e.Argument;
                Assert.Equal("x", args.Args);
                while (!((BackgroundWorker)s).CancellationPending)
                {
                    // While paused, the work waits here.
                    args.ManualReset.WaitOne();
                    Interlocked.Increment(ref steps);
                    Thread.Sleep(5);
                }
                e.Cancel = true;
            }, null, (s, e) => { cancelled = e.Cancelled; done.Set(); });

            worker.Start();
            Thread.Sleep(100);
            // Pause toggles: this call holds the work, the next resumes it, the third holds it
            // again.
            worker.Pause();
            Thread.Sleep(50);
            int held = steps;
            Thread.Sleep(100);
            // One step may still finish after pausing if it had already passed the wait.
            Assert.InRange(steps, held, held + 1);
            worker.Pause();
            Thread.Sleep(100);
            Assert.True(steps > held + 1);
            // Cancelling while held must still end the work within the wait below.
            worker.Pause();
            worker.Cancel();
            Assert.True(worker.IsCanceled);
            Assert.True(done.WaitOne(5000));
            Assert.True(cancelled);
            SynchronizationContext.SetSynchronizationContext(ui);
        }
    }
}
