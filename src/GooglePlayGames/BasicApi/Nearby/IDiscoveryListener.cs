using GooglePlayGames.Native.PInvoke;
namespace GooglePlayGames.BasicApi.Nearby
{
    /// <summary>
    /// Callback types for listening to ConnectionRequests when Nearby Connections starts discovery
    /// </summary>
    public interface IDiscoveryListener
    {

        /// <summary>
        /// Called when the app discovers a connection ready endpoint while in discovery mode.
        /// </summary>
        /// <param name="discoveredEndpoint">An endpoint found during discovery that the local
        /// application can initiate a connection request to</param>.
        void OnEndpointFound(EndpointDetails discoveredEndpoint);

        /// <summary>
        /// Called when the local user loses sight of the specified endpoint.
        /// </summary>
        /// <param name="lostEndpointId">the id of endpoint that is lost</param>.
        void OnEndpointLost(string lostEndpointId);
    }
}
