/*
 * Holds the text, title, button captions, kind and reply callback for one alert to show.
 */
using System;

namespace MobileGate.Models
{
    public class AlertMessage
    {
        public string Message { get; set; }
        public string Title { get; set; }
        public string Accept { get; set; } = string.Empty;
        public string Cancel { get; set; } = string.Empty;
        public EnumTypes.MessageType MessageTyp { get; set; }
        public Action<bool> Callback { get; set; }
    }
}
