/*
 * Holds one compile-time constant: a relative path with no scheme or host.
 */
namespace RaldaFen
{
    public static class Configuration
    {
        public const string WebServicesUrl = "Services/Categories";
    }
}
