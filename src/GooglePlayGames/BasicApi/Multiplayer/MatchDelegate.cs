namespace GooglePlayGames.BasicApi.Multiplayer
{
    /// <summary>
    /// Delegate called when a matchHandleMatchReceived is received.
    /// </summary>
    public delegate void MatchDelegate(TurnBasedMatch match, bool shouldAutoLaunch);
}
