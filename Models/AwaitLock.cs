/*
 * Gives async mutual exclusion for use with using: awaiting Lock takes a one-slot semaphore and
 * returns this instance, and Dispose releases it. CreateGlobal instances all share one static
 * semaphore, while CreateIndividual gives each its own.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Models
{
    public class AwaitLock : IDisposable
    {
        private static SemaphoreSlim _global = new SemaphoreSlim(1);

        SemaphoreSlim _semaphore;
        /// <summary>
        /// Set by Lock(Action). Dispose runs it once before releasing, then clears it.
        /// </summary>
        Action _onDispose;

        AwaitLock(bool isGlobal)
        {
            if (isGlobal)
            {
                _semaphore = _global;
            }
            else
            {
                _semaphore = new SemaphoreSlim(1);
            }
        }

        public void Dispose()
        {
            if (_onDispose != null)
            {
                _onDispose();
                _onDispose = null;
            }
            _semaphore.Release();
        }

        public async Task<AwaitLock> Lock()
        {
            await _semaphore.WaitAsync();
            return this;
        }

        public async Task<AwaitLock> Lock(CancellationToken cancellationToken)
        {
            // On cancellation, WaitAsync throws OperationCanceledException without taking the
            // slot.
            await _semaphore.WaitAsync(cancellationToken);
            return this;
        }

        public async Task<AwaitLock> Lock(Action onDispose)
        {
            await _semaphore.WaitAsync();
            _onDispose = onDispose;
            return this;
        }

        public static AwaitLock CreateIndividual()
        {
            return new AwaitLock(false);
        }

        public static AwaitLock CreateGlobal()
        {
            return new AwaitLock(true);
        }
    }
}
