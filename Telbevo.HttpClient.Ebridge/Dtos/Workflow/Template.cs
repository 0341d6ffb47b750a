namespace Telbevo.HttpClient.Ebridge.Dtos.Workflow
{
    /// <summary>
    /// One revision of a template, named by Guid and Revision as in GetTemplateRequest.
    /// </summary>
    public class Template
    {
        public string Guid { get; set; }
        public int Revision { get; set; }
        /// <summary>
        /// Null when the template was requested without its JSON.
        /// </summary>
        public string Json { get; set; }
    }
}
