/*
 * Base class for hosted services. Start runs the engine registration hook, and Stop shuts down the
 * bus within StopSeconds. Subclasses set up _bus through ConfigureBusControlWithRetry, then start
 * it, before Stop is reached.
 */
using MassTransit;
using MassTransit.RetryPolicies;
using Pegasus.Common.MessagingInterfaces;
using System;
using System.Collections.Generic;
using Topshelf;
using Unity;

namespace Pegasus.Backend.Services.BaseServer
{
    public abstract class BaseService
    {
        protected IUnityContainer _container;
        protected IBusControl _bus;

        public abstract string ServiceName { get; }

        public int StopSeconds { get; set; }

        public bool Start(HostControl hostControl)
        {
            RegisterAndRunEngines();
            return true;
        }

        public virtual bool Stop(HostControl hostControl)
        {
            // StopSeconds defaults to 0, so the timeout is zero unless it is set.
            _bus.Stop(TimeSpan.FromSeconds(StopSeconds));
            return true;
        }

        /// <summary>
        /// The base version only creates an empty container. Overrides add the engine and bus
        /// setup.
        /// </summary>
        protected virtual void RegisterAndRunEngines() => _container = new UnityContainer();

        /// <summary>
        /// Builds an in-memory bus whose consumers retry a failed message up to three times, one
        /// second apart.
        /// </summary>
        protected void ConfigureBusControlWithRetry(List<IEngineModule> engineModules) =>
            _bus = Bus.Factory.CreateUsingInMemory(cfg => cfg.UseMessageRetry(r => r.Interval(3, 1000)));

        /// <summary>
        /// Retries the bus start up to three times at one-second intervals and blocks until it
        /// finishes.
        /// </summary>
        protected void StartBusControlWithRetry() => Retry.Interval(3, 1000).Retry(() => _bus.StartAsync()).Wait();
    }
}
