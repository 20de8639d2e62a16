/*
 * Runs the shared service through Initialize, LogIn, LogOut, Uninitialize and Dispose. It prints
 * the three login checks before LogIn, after LogIn and after LogOut. The notifier prints each
 * status it receives and passes true to SetEventStatus.
 */
using System;
using Autodesk.Connectivity.IDServicesWrapper;

class Program
{
	static void Print(IDServicesManaged services, string when)
	{
		Console.WriteLine("{0}: IsLoggedIn={1} IsLoginValid={2} IsOAuth2TokenExpired={3}", when,
			services.IsLoggedIn(), services.IsLoginValid(), services.IsOAuth2TokenExpired());
	}

	static void Main()
	{
		IDServicesManaged services = IDServicesManaged.GetInstance();
		services.Initialize(0, IntPtr.Zero, e =>
		{
			Console.WriteLine("notifier: " + e.GetStatus());
			e.SetEventStatus(true);
		});
		Print(services, "before LogIn");
		services.LogIn();
		Print(services, "after LogIn");
		services.LogOut();
		Print(services, "after LogOut");
		services.Uninitialize();
		services.Dispose();
	}
}
