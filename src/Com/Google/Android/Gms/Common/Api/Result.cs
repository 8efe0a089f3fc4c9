/*
 * Declares a result that reports a status, and a callback that receives such a result.
 */
namespace Com.Google.Android.Gms.Common.Api
{
	public interface Result
	{
		Status getStatus();
	}
	public interface ResultCallback<R> where R : Result
	{
		void onResult(R result);
	}
}
