/*
 * Runs the instrument engine as a Topshelf service. On start, it registers the instrument engine
 * module in the Unity container, configures the bus for every resolved engine module, initializes
 * the module, attaches a publish observer and starts the bus. On stop, it runs the base shutdown,
 * closes the tethered messenger singleton and disposes the container.
 */
using NanoDropQC.Backend.Engines.InstrumentEngine;
using NanoDropQC.Backend.Engines.InstrumentEngine.NetMQ;
using Pegasus.Backend.Services.BaseServer;
using Pegasus.Common.MessagingExtensions.MassTransit.Filters;
using Pegasus.Common.MessagingInterfaces;
using System.Collections.Generic;
using System.Linq;
using Topshelf;
using Unity;

namespace Pegasus.Backend.Services.InstrumentServer
{
    public class MainService : BaseService
    {
        public override string ServiceName => "BraroTecNanodropOneInstrumentServer";

        public MainService() => this.StopSeconds = 120;

        public override bool Stop(HostControl hostControl)
        {
            base.Stop(hostControl);

            TetheredMessenger.Singleton.Close();

            _container.Dispose();

            return true;
        }

        protected override void RegisterAndRunEngines()
        {
            base.RegisterAndRunEngines();

            _container.RegisterType<IEngineModule, InstrumentEngineModule>("Instrument Engine");

            List<IEngineModule> engineModules = _container.ResolveAll<IEngineModule>().ToList();

            ConfigureBusControlWithRetry(engineModules);

            var instrumentEngineModule = _container.Resolve<InstrumentEngineModule>();
            instrumentEngineModule.Initialize();
            // Overrides the same-named type registration made above, so later named resolutions
            // get this already initialized instance.
            _container.RegisterInstance<IEngineModule>("Instrument Engine", instrumentEngineModule);

            _bus.ConnectPublishObserver(_container.Resolve<PublishObserver>());

            StartBusControlWithRetry();
        }
    }
}
