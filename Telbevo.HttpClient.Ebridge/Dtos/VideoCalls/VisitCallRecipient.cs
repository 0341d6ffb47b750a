/*
 * Holds a visit call recipient's phone, email and name, with an optional consent date and consent
 * form name.
 */
using System;

namespace Telbevo.HttpClient.Ebridge.Dtos.VideoCalls
{
    public class VisitCallRecipient
    {
        public string PhoneNumber { get; set; }
        public string EmailAddress { get; set; }
        public string Name { get; set; }
        public DateTime? ConsentDate { get; set; }
        public string ConsentFormName { get; set; }
    }
}
