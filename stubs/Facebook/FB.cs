// Stand-in for the Facebook SDK for Unity (Facebook.Unity): FB init, login, logout and Graph API calls.
// There is no Facebook here: a login is cancelled unless the host gave FacebookStandIn an account,
// and the Graph API answers "me" with that account's fields.
using System;
using System.Collections.Generic;
using System.Text.Json;
using Host;

namespace Facebook.Unity
{
    public delegate void InitDelegate();

    public delegate void HideUnityDelegate(bool isUnityShown);

    public delegate void FacebookDelegate<T>(T result) where T : IResult;

    /// <summary>
    /// The SDK's HttpMethod also has POST and DELETE; this stub has GET only.
    /// </summary>
    public enum HttpMethod
    {
        GET
    }

    /// <summary>
    /// The SDK's IResult also carries Cancelled and ResultDictionary, among others; here a
    /// cancelled login shows only as "cancelled" inside RawResult.
    /// </summary>
    public interface IResult
    {
        string Error { get; }

        string RawResult { get; }
    }

    /// <summary>
    /// Unlike the SDK's ILoginResult, this one has no AccessToken, so callers cannot read the
    /// login's token from the result.
    /// </summary>
    public interface ILoginResult : IResult
    {
    }

    public interface IGraphResult : IResult
    {
    }

    /// <summary>
    /// The Facebook user the stand-in signs in as. Only the Graph fields the game asks for.
    /// </summary>
    public class FacebookAccount
    {
        public string Id;
        public string TokenForBusiness;
        public string Name;

        /// <summary>Null when the user does not share an e-mail: the Graph answer then has no "email".</summary>
        public string Email;
    }

    /// <summary>
    /// Host-facing setting (not Facebook API): the account a login signs in with. Null means the user
    /// cancels every login.
    /// </summary>
    public static class FacebookStandIn
    {
        public static FacebookAccount Account;

        static FacebookStandIn()
        {
            EngineHost.ResetHook += () => Account = null;
        }
    }

    internal sealed class FacebookResult : ILoginResult, IGraphResult
    {
        public string Error { get; set; }

        public string RawResult { get; set; }

        internal static FacebookResult FromDictionary(Dictionary<string, object> values)
        {
            var result = new FacebookResult();
            result.RawResult = JsonSerializer.Serialize(values);
            return result;
        }
    }

    public static class FB
    {
        private static bool initialized;
        private static FacebookAccount loggedInAccount;

        static FB()
        {
            EngineHost.ResetHook += () =>
            {
                initialized = false;
                loggedInAccount = null;
            };
        }

        public static bool IsInitialized
        {
            get { return initialized; }
        }

        public static bool IsLoggedIn
        {
            get { return loggedInAccount != null; }
        }

        public static void Init(InitDelegate onInitComplete = null, HideUnityDelegate onHideUnity = null, string authResponse = null)
        {
            // The stub ignores onHideUnity and authResponse, while the SDK calls onHideUnity when
            // its own UI covers or uncovers the game.
            initialized = true;
            if (onInitComplete != null)
            {
                onInitComplete();
            }
        }

        /// <summary>
        /// Apart from the init check, the stub does nothing here, while the SDK logs an app
        /// activation event.
        /// </summary>
        public static void ActivateApp()
        {
            if (!initialized)
            {
                throw new InvalidOperationException("FB.ActivateApp called before FB.Init.");
            }
        }

        public static void LogInWithReadPermissions(IEnumerable<string> permissions = null, FacebookDelegate<ILoginResult> callback = null)
        {
            if (!initialized)
            {
                throw new InvalidOperationException("FB.LogInWithReadPermissions called before FB.Init.");
            }

            FacebookAccount account = FacebookStandIn.Account;
            FacebookResult result;
            if (account == null)
            {
                result = FacebookResult.FromDictionary(new Dictionary<string, object> { { "cancelled", true } });
            }
            else
            {
                loggedInAccount = account;
                var values = new Dictionary<string, object>();
                values["user_id"] = account.Id;
                values["granted_permissions"] = permissions == null ? new List<string>() : new List<string>(permissions);
                result = FacebookResult.FromDictionary(values);
            }

            if (callback != null)
            {
                callback(result);
            }
        }

        public static void LogOut()
        {
            loggedInAccount = null;
        }

        /// <summary>
        /// Answers "me?fields=a,b" from the signed-in account: "id" always, then each asked field
        /// the account has. Anything else, or no signed-in user, answers with an error.
        /// </summary>
        public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback = null, IDictionary<string, string> formData = null)
        {
            // The stub ignores formData, while the SDK sends it with the request.
            FacebookResult result;
            string path = query ?? string.Empty;
            string fields = null;
            int questionMark = path.IndexOf('?');
            if (questionMark >= 0)
            {
                foreach (string pair in path.Substring(questionMark + 1).Split('&'))
                {
                    if (pair.StartsWith("fields=", StringComparison.Ordinal))
                    {
                        fields = Uri.UnescapeDataString(pair.Substring("fields=".Length));
                    }
                }
                path = path.Substring(0, questionMark);
            }
            path = path.Trim('/');

            if (loggedInAccount == null)
            {
                result = Error("An active access token must be used to query information about the current user.");
            }
            else if (path != "me" || method != HttpMethod.GET)
            {
                result = Error("Unsupported request: " + method + " " + path);
            }
            else
            {
                var values = new Dictionary<string, object>();
                values["id"] = loggedInAccount.Id;
                if (fields != null)
                {
                    foreach (string field in fields.Split(','))
                    {
                        string value = FieldOf(loggedInAccount, field.Trim());
                        if (value != null)
                        {
                            values[field.Trim()] = value;
                        }
                    }
                }
                result = FacebookResult.FromDictionary(values);
            }

            if (callback != null)
            {
                callback(result);
            }
        }

        private static string FieldOf(FacebookAccount account, string field)
        {
            switch (field)
            {
                case "id":
                    return account.Id;
                case "token_for_business":
                    return account.TokenForBusiness;
                case "name":
                    return account.Name;
                case "email":
                    return account.Email;
                default:
                    return null;
            }
        }

        private static FacebookResult Error(string message)
        {
            var error = new Dictionary<string, object> { { "message", message } };
            FacebookResult result = FacebookResult.FromDictionary(new Dictionary<string, object> { { "error", error } });
            result.Error = message;
            return result;
        }
    }
}
