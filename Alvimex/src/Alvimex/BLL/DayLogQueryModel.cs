/*
 * Holds the filter values for a day log query: a start and end time, app, station, editor and
 * keyword.
 */
using System;

namespace Alvimex.BLL
{
    public class DayLogQueryModel
    {
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public string App { get; set; }
        public string Station { get; set; }
        public string Editor { get; set; }

        public string Keyword { get; set; }


    }
}
