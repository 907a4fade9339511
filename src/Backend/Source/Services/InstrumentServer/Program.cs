/*
 * Entry point that lets ServiceHelper run MainService and returns its result as the exit code.
 */
using Pegasus.Backend.Services.BaseServer;

namespace Pegasus.Backend.Services.InstrumentServer
{
    internal class Program
    {
        private static int Main(string[] args)
        {
            var serviceHelper = new ServiceHelper();
            return serviceHelper.RunService<MainService>();
        }
    }
}
