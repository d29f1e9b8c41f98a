/*
 * Lets an async caller wait for a one-shot signal from another thread. Create arms a
 * CountdownEvent with count 1 and a fresh cancellation source. Wait blocks a thread-pool thread on
 * that event, Rise signals it once, and Cancel aborts the wait.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;

namespace DrareTix
{
    public class ASyncWait
    {
        public CountdownEvent m_event;
        private CancellationTokenSource m_cancelSource;

        public ASyncWait() { }

        public void Create()
        {
            m_event = new CountdownEvent(1);
            m_cancelSource = new CancellationTokenSource();
        }   

        async public Task Wait(int ms = -1)
        {
            await Task.Run(() =>
            {
                // With the default -1 the wait is unbounded. A false return means ms elapsed
                // without Rise, and Cancel makes this wait throw OperationCanceledException
                // instead.
                if (!m_event.Wait(ms, m_cancelSource.Token))
                {
                    throw new TimeoutException();
                }
            });
        }

        async public Task WaitTime(int ms)
        {
            // Rearms both objects itself, so Create is not needed first. A timeout is not an error
            // here, so this works as a delay that Rise or Cancel can end early.
            m_event = new CountdownEvent(1);
            m_cancelSource = new CancellationTokenSource();
            await Task.Run(() =>
            {
                m_event.Wait(ms, m_cancelSource.Token);
            });
        }

        /// <summary>
        /// Post
        /// </summary>
        /// <returns></returns>
        public bool Rise()
        {
            try
            {
                // The count starts at 1, so the first Signal returns true. A second Signal on the
                // set event throws InvalidOperationException, and a call before Create throws
                // NullReferenceException; both become false.
                return m_event.Signal();
            }
            catch (NullReferenceException){}
            catch (InvalidOperationException) { }
            return false;
        }

        public void Cancel()
        {
            try
            {
                m_cancelSource.Cancel();
            }
            catch (NullReferenceException) { }
        }
    }
}
