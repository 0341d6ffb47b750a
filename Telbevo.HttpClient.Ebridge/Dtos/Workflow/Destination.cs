namespace Telbevo.HttpClient.Ebridge.Dtos.Workflow
{
    /// <summary>
    /// Ordered recipient of an event; ItemOrder sets its position.
    /// </summary>
    public class Destination
    {
        public int Id { get; set; }
        public int DeviceId { get; set; }
        public string DisplayName { get; set; }
        public int ItemOrder { get; set; }
    }
}
