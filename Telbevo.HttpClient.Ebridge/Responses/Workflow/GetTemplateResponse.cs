/*
 * Wraps the single Template returned for a template request.
 */
using Telbevo.HttpClient.Ebridge.Dtos.Workflow;

namespace Telbevo.HttpClient.Ebridge.Responses.Workflow
{
    public class GetTemplateResponse
    {
        public Template Template { get; set; }
    }
}
