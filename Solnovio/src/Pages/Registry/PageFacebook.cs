/*
 * Signs the user in with Facebook's implicit OAuth flow, run in a web view. Each navigation is
 * checked for an access token in the redirect URL. A found token is used to fetch the Graph
 * profile and then to sign in to the backend by email and Facebook id. If sign-in succeeds, the
 * cached user is filled, the membership type and family are loaded, the user and config are
 * cached, and RootPage replaces the main page. If sign-in fails, the profile fields are cached and
 * the registration page is pushed.
 */
using SolnoVio.Components;
using SolnoVio.Helpers;
using SolnoVio.MasterDetail;
using SolnoVio.Models;
using Newtonsoft.Json;
using System.Net.Http;
using System.Threading.Tasks;
using Xamarin.Forms;
using SolnoVio.Interfaces;
using SolnoVio.Implementations;
using System.Collections.Generic;

using Acr.UserDialogs;

namespace SolnoVio.Pages.Registry
{
	public class PageFacebook : ContentPage
	{
		/// <summary>
		/// ExtractAccessTokenFromUrl strips this value plus "?#access_token=", so the dialog's
		/// redirect must arrive in that exact shape.
		/// </summary>
		private string redirectUrl = "https://app.health-portal.example/index.html";
		private readonly IOperations operServices = new Operations();

		public PageFacebook()
		{
			NavigationPage.SetHasNavigationBar(this, false);

			// response_type=token returns the token in the redirect URL itself, so no code
			// exchange is needed. The email scope supplies the email that sign-in relies on.
			var url = "https://www.facebook.com/v3.0/dialog/oauth?client_id=YOUR_FACEBOOK_APP_ID&response_type=token&redirect_uri=" + redirectUrl + "&scope=email";

			var webView = new CustomWebview
			{
				Source = url,
				HeightRequest = 1
			};
			// Navigated fires for every page the dialog loads, including Facebook's own pages. The
			// handler therefore acts only on a denial or a token.
			webView.Navigated += WebViewOnNavigated;
			Content = webView;
		}

		private async void WebViewOnNavigated(object sender, WebNavigatedEventArgs e)
		{
			var tokenCadena = ExtractAccessTokenFromUrl(e.Url);

			// When the user refuses, the redirect carries error=access_denied and the page is
			// popped. Such a URL has no token, so extraction has already returned empty.
			if (e.Url.Contains(redirectUrl + "?error=access_denied"))
			{
				await Navigation.PopAsync();
			}
			else if (tokenCadena != "")
			{
				await GetFacebookProfileAsync(tokenCadena);
			}
		}

		/// <summary>
		/// Works only when both access_token and &amp;expires_in= appear. It removes the redirect
		/// prefix and keeps the text before &amp;expires_in=. For example, the prefix followed by
		/// "ABC&amp;expires_in=5000" yields "ABC".
		/// </summary>
		private string ExtractAccessTokenFromUrl(string url)
		{
			string[] definitivotoken;
			string matchValue = "";

			if (url.Contains("access_token") && url.Contains("&expires_in="))
			{
				// Removes this redirect marker first, then applies the same prefix stripping as
				// the other branch.
				if (url.Contains("_rdc=1&_rdr"))
				{
					url = url.Replace("?_rdc=1&_rdr", "");
					var token = url.Replace(redirectUrl + "?#access_token=", "");
					definitivotoken = token.Split(new string[] { "&expires_in=" }, System.StringSplitOptions.None);
					matchValue = definitivotoken[0];
				}
				else
				{
					var token = url.Replace(redirectUrl + "?#access_token=", "");
					definitivotoken = token.Split(new string[] { "&expires_in=" }, System.StringSplitOptions.None);
					matchValue = definitivotoken[0];
				}
				

				return matchValue;
			}

			return string.Empty;
		}

		/// <summary>
		/// Every later step depends on this profile, because its email and id form the sign-in
		/// credentials.
		/// </summary>
		public async Task GetFacebookProfileAsync(string accessToken)
		{
			var requestUrl =
				"https://graph.facebook.com/v2.12/me/?fields=name,email,picture,cover,age_range,devices,gender,is_verified&access_token=" +
				accessToken +
				"&scope=email";

			var httpClient = new HttpClient();
			var userJson = await httpClient.GetStringAsync(requestUrl);

			var facebookProfile = JsonConvert.DeserializeObject<FacebookProfile>(userJson);

			facebookProfile.tokenFacebook = accessToken;

			// Both branches below modify this cached instance and then write it back under the
			// same key.
			var cachedUser = Mclub.Cache.GetCachedObject<User>(CacheKeys.User);

			// SignIn
			var credentials = new 
			{
				email = facebookProfile.email,
				socialId = facebookProfile.id
			};
			// Success means the backend already has an account for this email and Facebook id.
			// Otherwise the user goes on to registration.
			var responseOSignIn = await operServices.SignIn(credentials);

			if (responseOSignIn.success)
			{
				cachedUser.usuarioId = (string)responseOSignIn.data["usuarioId"];
				cachedUser.username = (string)responseOSignIn.data["email"];
				cachedUser.email = (string)responseOSignIn.data["email"];
				cachedUser.membresiaId = (string)responseOSignIn.data["membresiaId"];
				cachedUser.membresiaPadre = (string)responseOSignIn.data["padreId"];
				cachedUser.nombre = (string)responseOSignIn.data["nombre"];
				cachedUser.crmId = (string)responseOSignIn.data["crmId"];
				cachedUser.apPaterno = (string)responseOSignIn.data["apPaterno"];
				cachedUser.apMaterno = (string)responseOSignIn.data["apMaterno"];
				// The birth date comes back as a DateTime and is stored as day/month/year text.
				cachedUser.fechaNac = ((System.DateTime)responseOSignIn.data["fechaNac"]).ToString("dd/MM/yyyy");
				cachedUser.telefono = (string)responseOSignIn.data["telefono"];
				cachedUser.genero = (string)responseOSignIn.data["genero"];
				cachedUser.password = (string)responseOSignIn.data["password"];
				cachedUser.codigo = (string)responseOSignIn.data["codigo"];
				cachedUser.facebookToken = facebookProfile.tokenFacebook;
				cachedUser.facebookId = facebookProfile.id;
				cachedUser.onSession = true;
				cachedUser.fotoURL = facebookProfile.picture.ToString();
				cachedUser.ehtId = (string)responseOSignIn.data["ehtId"];
				cachedUser.ehtToken = (string)responseOSignIn.data["ethToken"];
				cachedUser.token = (string)responseOSignIn.data["token"];

				// The backend token is only decoded here, to read ValidTo as the session expiry.
				var jwt = new System.IdentityModel.Tokens.Jwt.JwtSecurityToken((string)responseOSignIn.data["token"]);
				cachedUser.tokenExpiration = jwt.ValidTo;

				// The membership lookup is skipped when the id is empty or is the literal text
				// "NULL".
				if (!string.IsNullOrEmpty(cachedUser.membresiaId) && !cachedUser.membresiaId.Equals("NULL"))
				{
					// Disposing the loading dialog at the end of the using block hides it once the
					// lookup finishes.
					using (var progress = UserDialogs.Instance.Loading(""))
					{
						var membresiaFacebook = await operServices.getMembershipDetail((string)responseOSignIn.data["membresiaId"]);
						if (membresiaFacebook.data != null)
						{
							cachedUser.tipoMembresia = membresiaFacebook.data.tipoMembresia;
						}
					}
				}

				var tConfig = Mclub.Cache.GetCachedObject<AppConfig>(CacheKeys.AppConfig).deviceToken;

				if (string.IsNullOrEmpty(tConfig))
				{
					// UpdateUserAccount
					var parameters = new { deviceToken = Mclub.Cache.GetCachedObject<AppConfig>(CacheKeys.AppConfig).deviceToken };
					responseOSignIn = await operServices.UpdateUserAccount(parameters);
				}

				// MISFAMILIARES
				UserDialogs.Instance.ShowLoading("");

				var responseFamily = await operServices.GetFamily();

				UserDialogs.Instance.HideLoading();

				// When the family response fails, an empty list is stored instead, so readers of
				// Family never see null.
				if (responseFamily.data != null && responseFamily.success)
				{
					cachedUser.family = Mclub.Session.Family = responseFamily.data;
				}
				else 
				{
					cachedUser.family = Mclub.Session.Family = new List<User>();
				}

				// The user is cached before the main page switches, so pages opened after RootPage
				// can read it.
				Mclub.Cache.SetCachedObject(CacheKeys.User, cachedUser, 90000);
				Mclub.Session.CurrentUser = cachedUser;

				// The cached config is replaced by a fresh default instance.
				Mclub.Cache.SetCachedObject(CacheKeys.AppConfig, new AppConfig(), 90000);

				var p = new { imgUrl = facebookProfile.picture.Uri };
				// The Facebook picture address is sent as the account image.
				await operServices.UpdateUserAccount(p);

				// Assigning MainPage replaces the whole navigation stack, so the login pages
				// cannot be reached by going back.
				Application.Current.MainPage = new RootPage();
			}

			else
			{
				// Asignar valores a nueva instancia de usuario
				cachedUser.username = facebookProfile.email;
				// These profile values prefill the cached user, so registration can reuse the
				// name, email, photo and Facebook id.
				cachedUser.nombre = facebookProfile.name;
				cachedUser.email = facebookProfile.email;
				cachedUser.fotoURL = facebookProfile.picture.Uri.ToString();
				cachedUser.facebookId = facebookProfile.id;
				cachedUser.facebookToken = facebookProfile.tokenFacebook;

				Mclub.Cache.SetCachedObject(CacheKeys.User, cachedUser, 90000);

				await Navigation.PushAsync(new PageRegistation());
			}
		}
	}
}
