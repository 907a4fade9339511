/*
 * Dealer socket subclass with one shared instance, created when the type first initializes.
 */
using NetMQ.Sockets;

namespace NanoDropQC.Backend.Engines.InstrumentEngine.NetMQ
{
    public class TetheredMessenger : DealerSocket
    {
        public static TetheredMessenger Singleton { get; } = new TetheredMessenger();
    }
}
