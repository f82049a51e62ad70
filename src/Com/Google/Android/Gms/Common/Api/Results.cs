/*
 * Result gives any API result a getStatus accessor, and ResultCallback<R> takes one result of a
 * Result subtype in onResult.
 */
namespace Com.Google.Android.Gms.Common.Api
{
	#region Result

	public interface Result
	{
		#region callbacks
		
		#region getStatus
		
		Status getStatus();
		
		#endregion

		#endregion
	}

	#endregion


	public interface ResultCallback<R> where R : Result
	{
		#region callbacks

		#region onResult

		void onResult(R arg_Result_1);

		#endregion

		#endregion
	}
}
