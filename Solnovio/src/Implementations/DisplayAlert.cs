/*
 * Registers an IDisplayAlert with the Xamarin.Forms dependency service that shows an alert through
 * Acr.UserDialogs, passing the message before the title.
 */
using System.Threading.Tasks;
using Acr.UserDialogs;
using SolnoVio.Interfaces;

[assembly: Xamarin.Forms.Dependency(typeof(SolnoVio.Implementations.DisplayAlert))]

namespace SolnoVio.Implementations
{
	public class DisplayAlert : IDisplayAlert
	{
		public Task Show(string title, string message, string accept)
		{
			return UserDialogs.Instance.AlertAsync(message, title, accept);
		}
	}
}
