/*
 * Holds one text value of a field with its ItemOrder.
 */
namespace Telbevo.HttpClient.Ebridge.Dtos.Workflow
{
    public class Value
    {
        public int Id { get; set; }
        public string Text { get; set; }
        public int ItemOrder { get; set; }
    }
}
