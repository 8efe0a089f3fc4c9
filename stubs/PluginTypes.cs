// Stand-in for the plugin types that src/GooglePlayGames, src/GoogleMobileAds and src/Com name and
// nothing calls: empty types in the namespaces that those files name.
namespace GooglePlayGames.Native.PInvoke
{
	public class PlatformConfiguration { }
	public class EndpointDetails { }
}

namespace GooglePlayGames.BasicApi
{
	public class TokenClient { }
	public class PlayerStats { }
	public enum CommonStatusCodes { }
	public enum ResponseStatus { }
}

namespace GooglePlayGames.BasicApi.Events
{
	public interface IEvent { }
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
	public class TurnBasedMatch { }
	public class Invitation { }
}

namespace GoogleMobileAds.Api
{
	public class AdRequest { }
	public class AdSize { }
	public enum AdPosition { }
	public class AdFailedToLoadEventArgs : System.EventArgs { }
	public class CustomNativeEventArgs : System.EventArgs { }
}

namespace Com.Google.Android.Gms.Common.Api
{
	public interface Status { }
	public interface PendingResult<R> { }
	public interface GoogleApiClient { }
}

namespace Com.Google.Android.Gms.Games.Stats
{
	public interface PlayerStats { }
	public interface Stats_LoadPlayerStatsResultObject { }
}
