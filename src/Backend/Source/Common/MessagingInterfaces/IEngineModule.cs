/*
 * Empty marker interface for modules that bus configuration receives as a list.
 */
namespace Pegasus.Common.MessagingInterfaces
{
    public interface IEngineModule
    {
    }
}
