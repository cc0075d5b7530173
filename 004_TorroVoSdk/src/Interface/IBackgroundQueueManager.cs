/*
 * Queues background work; each queued action is invoked with a CancellationToken it can check to
 * stop early.
 */
using System;
using System.Threading;

namespace TorroVo.Sdk.Interface
{
    public interface IBackgroundQueueManager
    {
        void QueueItem(Action<CancellationToken> action);
    }
}
