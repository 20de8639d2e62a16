/*
 * Declares a callback type whose only parameter is a NotifierEventArgs.
 */
namespace Autodesk.Connectivity.IDServicesWrapper
{
	public delegate void LoginStatusNotifier(NotifierEventArgs eventArgs);
}
