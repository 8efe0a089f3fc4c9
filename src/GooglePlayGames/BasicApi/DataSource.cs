namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Where data is read from.
    /// </summary>
    public enum DataSource
    {
        /// <summary>
        /// Cached data may be stale. ReadNetworkOnly forces a fresh fetch.
        /// </summary>
        ReadCacheOrNetwork = 0,
        ReadNetworkOnly = 1
    }
}
