/*
 * Declares a login-status callback that receives a UserStatus, plus its three-value enum.
 */
namespace Autodesk.Connectivity.IDServicesWrapper
{
	public delegate void LoginStatusChanged(UserStatus userStatus);

	public enum UserStatus
	{
		kNoInit,
		kLoggedIn,
		kLoggedOut
	}
}
