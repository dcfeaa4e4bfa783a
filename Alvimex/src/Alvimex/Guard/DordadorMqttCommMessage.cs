/*
 * Holds one MQTT message's type, text and numeric timestamp, plus the id and name of its user.
 */
namespace Alvimex.Guard
{
    public class DordadorMqttCommMessage
    {
        public DordadorMqttCommMessage() { }

        public string type { get; set; }
        public string message { get; set; }
        public long timestamp { get; set; }
        public string userId { get; set; }    
        public string userName { get; set; }
    }
}
