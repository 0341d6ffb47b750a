/*
 * Gives the URL and token for downloading one video call recording file.
 */
namespace Telbevo.HttpClient.Ebridge.Dtos.VideoCalls
{
    public class Recording
    {
        public string DownloadUrl { get; set; }
        public string DownloadToken { get; set; }
    }
}
