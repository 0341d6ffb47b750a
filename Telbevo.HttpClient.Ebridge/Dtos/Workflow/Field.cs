/*
 * Holds one named form field of an event with its ordered values; Values starts empty.
 */
using System.Collections.Generic;

namespace Telbevo.HttpClient.Ebridge.Dtos.Workflow
{
    public class Field
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int ItemOrder { get; set; }
        public List<Value> Values { get; set; } = new List<Value>();
    }
}
