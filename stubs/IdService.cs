// Stand-in for the native sign-in service: it signs nobody in, it only keeps the login state and reports each change.
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Connectivity.IDServicesWrapper
{
	public struct IdService
	{
		UserStatus _status;
		IntPtr _statusChanged;

		public void Initialize(int server, IntPtr hostWndHandle, IntPtr statusChanged)
		{
			_status = UserStatus.kNoInit;
			_statusChanged = statusChanged;
		}

		public bool Uninitialize()
		{
			_status = UserStatus.kNoInit;
			return true;
		}

		public bool IsLoggedIn()
		{
			return _status == UserStatus.kLoggedIn;
		}

		public bool LogIn()
		{
			return Report(UserStatus.kLoggedIn);
		}

		public bool LogOut()
		{
			return Report(UserStatus.kLoggedOut);
		}

		public bool IsLoginValid()
		{
			return IsLoggedIn();
		}

		public bool IsOAuth2TokenExpired()
		{
			return !IsLoggedIn();
		}

		bool Report(UserStatus status)
		{
			_status = status;
			Marshal.GetDelegateForFunctionPointer<LoginStatusChanged>(_statusChanged)(status);
			return true;
		}
	}
}
