/*
 * Carries the card number string that a card reader raises with its event.
 */
using System;

namespace Alvimex.Devices
{
    public class CardEventArgs : EventArgs
    {
        public string CardId { get; set; }

        public CardEventArgs(string cardId) => CardId = cardId;
    }
}
