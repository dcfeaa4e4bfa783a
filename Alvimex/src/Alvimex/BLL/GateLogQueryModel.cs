/*
 * Holds the filter values for a gate log query: a start and end time, lane name, creator and
 * content text.
 */
using System;

namespace Alvimex.BLL
{
    public class GateLogQueryModel
    {
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public string LaneName { get; set; }
        public string CreateBy { get; set; }

        public string Content { get; set; }
    }
}
