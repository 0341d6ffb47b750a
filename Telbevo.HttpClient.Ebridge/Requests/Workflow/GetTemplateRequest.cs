/*
 * Asks for a workflow template by guid and revision, optionally with its JSON; its only
 * constructor requires all three values.
 */
namespace Telbevo.HttpClient.Ebridge.Requests.Workflow
{
    public class GetTemplateRequest
    {
        public string Guid { get; set; }
        public int Revision { get; set; }
        public bool IncludeJson { get; set; }

        public GetTemplateRequest(string guid, int revision, bool includeJson)
        {
            Guid = guid;
            Revision = revision;
            IncludeJson = includeJson;
        }
    }
}
