/*
 * Tracks an asynchronous process by its Guid: Create starts an entry with a name and int status,
 * the Update overloads change it, Get reads it back, and Clear takes how many notifications to
 * keep.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.SystemEntities;
using System;

namespace TorroVo.Sdk.Interface
{
    public interface IAsyncProcessNotificationManager
    {
        void Create(Guid processId, string processName, int status);
        /// <summary>
        /// Every argument after message is nullable and defaults to null, so a caller can name just
        /// the ones it needs, e.g. Update(id, "Done", finished: true).
        /// </summary>
        void Update(Guid processId, string message, int? status = null, int? totalRecords = null, int? processedRecords = null, bool? finished = null, Guid? fileId = null, string logText = null);
        void Update(Guid processId, int totalRecords, int processedRecords);
        void Update(Guid processId, int status, bool finished);
        void UpdateLog(Guid processId, string log);
        void UpdateName(Guid processId, string processName);
        AsyncProcessNotification Get(Guid processId);
        void Clear(int numberOfNotificationsToKeep);
    }
}
