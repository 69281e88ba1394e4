using iTunesLib;

namespace App.Integration
{
    class ITunesMonitor
    {
        iTunesApp itunes;
        /// <summary>
        /// A public field rather than an event, so any holder can invoke or replace it; it stays
        /// null until assigned.
        /// </summary>
        public protector2.evento Notified;
    }
}
