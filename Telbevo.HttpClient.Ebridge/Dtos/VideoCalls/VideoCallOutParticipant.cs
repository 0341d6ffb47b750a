/*
 * Names a call participant reached through a SIP address.
 */
namespace Telbevo.HttpClient.Ebridge.Dtos.VideoCalls
{
    public class VideoCallOutParticipant
    {
        public string SipAddress { get; set; }
        public string Name { get; set; }
    }
}
