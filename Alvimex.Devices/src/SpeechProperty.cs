/*
 * Holds call-number text with a default volume of 10 and speed of 4.
 */
namespace Alvimex.Devices
{
    public class SpeechProperty
    {
        public string CallNumber { get; set; }

        public int Volum { get; set; } = 10;

        public int Speed { get; set; } = 4;
    }
}
