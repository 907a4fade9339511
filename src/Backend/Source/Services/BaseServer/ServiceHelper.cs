/*
 * Runs a service as a console program: start it, wait for Enter, stop it, and map the result to an
 * exit code.
 */
using System;

namespace Pegasus.Backend.Services.BaseServer
{
    public class ServiceHelper
    {
        public int RunService<T>() where T : BaseService, new()
        {
            var service = new T();
            // Passes no host control, so overrides of Start and Stop must accept null.
            service.Start(null);
            Console.WriteLine($"{service.ServiceName} is running, press Enter to stop.");
            Console.ReadLine();
            return service.Stop(null) ? 0 : 1;
        }
    }
}
