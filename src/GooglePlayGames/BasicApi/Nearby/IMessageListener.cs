using GooglePlayGames.BasicApi.Multiplayer;
namespace GooglePlayGames.BasicApi.Nearby
{
    /// <summary>
    /// Callback types for listening to messages or disconnections when connected to a remote
    /// endpoint using Nearby Connections.
    /// </summary>
    public interface IMessageListener
    {
        /// <summary>
        /// Called when a message is received from a given endpoint.
        /// </summary>
        /// <param name="remoteEndpointId">The sender of this message.</param>
        /// <param name="data">The message payload.</param>
        /// <param name="isReliableMessage">If the message is reliable or not.</param>
        void OnMessageReceived(string remoteEndpointId, byte[] data,
                                           bool isReliableMessage);

        /// <summary>
        /// Called when a remote endpoint is disconnected or has become unreachable.
        /// </summary>
        /// <param name="remoteEndpointId">The id of the endpoint that is disconnected.</param>
        void OnRemoteEndpointDisconnected(string remoteEndpointId);
    }
}
