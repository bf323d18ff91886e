/*
 * Immutable inputs for a network token request, set with object initializers because every
 * property is init-only.
 */
namespace Calviren.Platform
{
    public readonly struct RequestNetworkTokenParams
    {
        public bool AllowUI { get; init; }

        public string AuthTicketIdentifier { get; init; }

        public string URL { get; init; }
        
        public string AppServerClientID { get; init; }
        public string Scope { get; init; }
    }
}
