/*
 * Reduces a LoginErrorState to a NetworkStatus.
 */
namespace ALBEVAN.Common.Core.Enums
{
	public static class LoginErrorStateExtension
	{
		public static NetworkStatus ToNetworkStatus(this LoginErrorState state)
		{
			switch (state)
			{
				// LoginError and NotExistsSavedUser report Success just like Success itself; only
				// the password and availability states map to other statuses.
				case LoginErrorState.Success:
				case LoginErrorState.LoginError:
				case LoginErrorState.NotExistsSavedUser:
					return NetworkStatus.Success;
				case LoginErrorState.NetworkPasswordNeeded:
					return NetworkStatus.Redirect;
				case LoginErrorState.NetworkIsNotAvailable:
					return NetworkStatus.NotReachable;
				default:
					return NetworkStatus.Undefined;
			}
		}
	}
}
