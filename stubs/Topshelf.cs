// Stands in for Topshelf, which is not served here.
namespace Topshelf
{
    /// <summary>
    /// Empty in this stub, whereas Topshelf's HostControl declares members such as Stop and
    /// RequestAdditionalTime.
    /// </summary>
    public interface HostControl
    {
    }
}
