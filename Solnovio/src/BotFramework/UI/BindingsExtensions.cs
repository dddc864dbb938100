/*
 * Fluent SetBinding wrapper that returns the same view so calls chain.
 */
namespace BotFramework.UI;

using Xamarin.Forms;

public static class BindingsExtensions {
	public static T SetBindings<T>(this T view, BindableProperty target, string path) where T : BindableObject {
		view.SetBinding(target, path);
		return view;
	}
}
