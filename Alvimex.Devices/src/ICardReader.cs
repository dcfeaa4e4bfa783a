/*
 * A data-port device that reads cards and reports reads through the CardReceived event.
 */
using System;

namespace Alvimex.Devices
{
    public interface ICardReader : IDataPort
    {
        event EventHandler<CardEventArgs> CardReceived;

        bool IsReverse { get; set; }
        void ReadCard();
    }
}
