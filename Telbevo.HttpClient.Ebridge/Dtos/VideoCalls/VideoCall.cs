/*
 * Describes a video call with its participant lists, recording files, times and encryption values,
 * and derives from FileSize and EndTime whether its recording is downloaded and still
 * downloadable.
 */
using System;
using System.Collections.Generic;
using Telbevo.HttpClient.Ebridge.Dtos.Sync;

namespace Telbevo.HttpClient.Ebridge.Dtos.VideoCalls
{
    public class VideoCall : ISyncable
    {
        public List<VideoCallParticipant> Participants { get; set; } = new List<VideoCallParticipant>();
        public List<VisitCallRecipient> VisitParticipants { get; set; } = new List<VisitCallRecipient>();
        public List<VideoCallOutParticipant> CallOutParticipants { get; set; } = new List<VideoCallOutParticipant>();
        public List<Recording> RecordingFiles { get; set; } = new List<Recording>();
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public string CreatedBy { get; set; }
        public bool IsRecorded { get; set; }
        public long EncryptionTypeId { get; set; }
        public string IV { get; set; }
        public string Salt { get; set; }
        public int Iterations { get; set; }
        public long FileSize { get; set; }
        public long Id { get; set; }
        /// <summary>
        /// No initialiser, so this stays null unless set.
        /// </summary>
        public List<long> ChangedItemIds { get; set; }

        public bool IsDownloaded
        {
            // True once FileSize is positive; zero or a negative size counts as not downloaded.
            get { return FileSize > 0; }
        }

        public bool IsAvailableForDownload(int maxDays)
        {
            // Fractional days are compared: with maxDays 7, a call that ended 6.9 days ago returns
            // true and one that ended 7.5 days ago false.
            TimeSpan elapsedTime = (DateTime.UtcNow - EndTime);
            return elapsedTime.TotalDays <= maxDays;
        }
    }
}
