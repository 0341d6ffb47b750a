/*
 * Identifies a device in a video call with its name, facility and organization ids.
 */
namespace Telbevo.HttpClient.Ebridge.Dtos.VideoCalls
{
    public class VideoCallParticipant
    {
        public long DeviceId { get; set; }
        public string DisplayName { get; set; }
        public long FacilityId { get; set; }
        public long OrganizationId { get; set; }
    }
}
