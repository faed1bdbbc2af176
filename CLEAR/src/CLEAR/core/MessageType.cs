/*
 * Declares five values: Error, Startup, Restart, Hosts and Integrator, numbered 0 to 4.
 */
namespace CLEAR.core
{
    enum MessageType
    {
        Error,
        Startup,
        Restart,
        Hosts,
        Integrator
    }
}
