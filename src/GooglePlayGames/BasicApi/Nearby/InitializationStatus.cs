namespace GooglePlayGames.BasicApi.Nearby
{

    /// <summary>
    /// Status returned when initializing the nearby connections api.
    /// </summary>
    public enum InitializationStatus
    {
        /// <summary>
        /// Success - the api is ready to use.
        /// </summary>
        Success = 0,

        /// <summary>
        /// The current version of Google Play Services must be updated in order to use this API.
        /// At this time, there is no build of Google Play services that supports this API.
        /// </summary>
        VersionUpdateRequired = 1,

        /// <summary>
        /// An internal error has occurred when initializing this api.
        /// </summary>
        InternalError = 2
    }
}
