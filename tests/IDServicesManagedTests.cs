/*
 * Tests the shared IDServicesManaged instance. GetInstance returns the same object each time.
 * LogIn and LogOut return true, and each new status reaches an Initialize notifier in order.
 * Without a notifier, the state still changes. After Dispose, _idService is null.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace Autodesk.Connectivity.IDServicesWrapper.Tests
{
	public class IDServicesManagedTests
	{
		readonly IDServicesManaged _services = IDServicesManaged.GetInstance();

		/// <summary>
		/// A logged-in state must also report a valid login and an unexpired token. A logged-out
		/// state must report the opposite of each.
		/// </summary>
		void AssertState(bool loggedIn)
		{
			Assert.Equal(loggedIn, _services.IsLoggedIn());
			Assert.Equal(loggedIn, _services.IsLoginValid());
			Assert.Equal(!loggedIn, _services.IsOAuth2TokenExpired());
		}

		[Fact]
		public void GetInstanceReturnsTheSharedInstance()
		{
			Assert.Same(_services, IDServicesManaged.GetInstance());
		}

		[Fact]
		public void NotifierIsToldEachStatusChange()
		{
			var told = new List<UserStatus>();
			_services.Initialize(1, IntPtr.Zero, e => told.Add(e.GetStatus()));

			Assert.True(_services.LogIn());
			Assert.Equal(new List<UserStatus> { UserStatus.kLoggedIn }, told);
			AssertState(true);

			Assert.True(_services.LogOut());
			Assert.Equal(new List<UserStatus> { UserStatus.kLoggedIn, UserStatus.kLoggedOut }, told);
			AssertState(false);
			// Every test holds the same object, so each test disposes it at its end.
			_services.Dispose();
		}

		[Fact]
		public void WithoutNotifierStatusChangesAreDropped()
		{
			_services.Initialize(1, IntPtr.Zero);

			Assert.True(_services.LogIn());
			AssertState(true);
			Assert.True(_services.LogOut());
			AssertState(false);
			_services.Dispose();
		}

		[Fact]
		public unsafe void DisposeReleasesWhatInitializeMade()
		{
			_services.Initialize(1, IntPtr.Zero);
			Assert.True(_services.Uninitialize());
			_services.Dispose();
			Assert.True(_services._idService == null);
		}
	}
}
