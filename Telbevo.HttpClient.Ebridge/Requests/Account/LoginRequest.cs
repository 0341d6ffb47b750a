/*
 * Carries username, password and linked device for a login; the parameterless constructor leaves
 * all three null for setting through the properties.
 */
namespace Telbevo.HttpClient.Ebridge.Requests.Account
{
    public class LoginRequest
    {
        public LoginRequest(string username, string password, string linkedDevice)
        {
            Username = username;
            Password = password;
            LinkedDevice = linkedDevice;
        }

        public LoginRequest()
        {

        }

        public string Username { get; set; }
        public string Password { get; set; }
        public string LinkedDevice { get; set; }
    }
}
