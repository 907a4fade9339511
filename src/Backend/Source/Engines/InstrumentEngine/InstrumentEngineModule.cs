/*
 * When initialized, connects the process-wide tethered messenger to a fixed local TCP endpoint.
 */
using NanoDropQC.Backend.Engines.InstrumentEngine.NetMQ;
using Pegasus.Common.MessagingInterfaces;

namespace NanoDropQC.Backend.Engines.InstrumentEngine
{
    public class InstrumentEngineModule : IEngineModule
    {
        public void Initialize() => TetheredMessenger.Singleton.Connect("tcp://localhost:5555");
    }
}
