using System.Runtime.Remoting.Channels;

namespace Autodesk.Connectivity.IDServicesWrapper
{
	public delegate void LoginStatusChanged(UserStatus A_0);

	public enum UserStatus
	{
		kNoInit,
		kLoggedIn,
		kLoggedOut
	}
}
