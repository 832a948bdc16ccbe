// Stand-in for the Facebook SDK (Facebook.Unity): a plain sign-in with no network; the user, friends and requests come from a JSON file.
//
// The setting (environment variable) FB_FRIENDS_FILE names a UTF-8 JSON file of this form; every key
// may be left out; ids are digits, as the game reads a user's id as a number:
//   {
//     "token": "token-of-sam",                     access token that login hands out (default "stand-in-token")
//     "id": "1001", "name": "Sam Player",          the signed-in user (default id "1", name "Player")
//     "friends": [                                 the user's friends:
//       { "id": "1002", "name": "Lee Friend", "installed": true },   installed (default true): in /me/friends
//       { "id": "1003", "name": "Kim Other", "installed": false }   not installed: in /me/invitable_friends
//     ],
//     "invitable_friends": [ { "id": "2001", "name": "Ann Else" } ],   also in /me/invitable_friends
//     "apprequests": [ { "id": "555_1001", "message": "..." } ]         requests waiting for the user
//   }
// Any person (the user, a friend) may also have "first_name" (default: the first word of "name") and
// "picture" (the URL that /{id}/picture answers and the friends lists carry; none: /{id}/picture answers
// with an error). Without the setting: the default token and user, no friends, no requests.
//
// Answers come on a later frame. Login grants every permission asked for (publish ones too). Graph:
// GET /me/friends and /me/invitable_friends (limit, after: pages with paging.cursors.after),
// GET /{id}/picture, GET /me/apprequests, DELETE /{request id}, POST /me/feed (needs publish_actions);
// anything else answers with an error. AppRequest answers with a new request id and the recipients it
// was given. FB.Canvas.Pay answers with an error (unpaid). Each call is logged with "[Facebook]".
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Facebook.MiniJSON;
using SdkStandIns;
using UnityEngine;

namespace Facebook.Unity
{
    public delegate void InitDelegate();

    public delegate void HideUnityDelegate(bool isUnityShown);

    public delegate void FacebookDelegate<T>(T result) where T : IResult;

    public enum HttpMethod
    {
        GET,
        POST,
        DELETE
    }

    public interface IResult
    {
        string Error { get; }

        bool Cancelled { get; }

        string RawResult { get; }

        IDictionary<string, object> ResultDictionary { get; }
    }

    public interface ILoginResult : IResult
    {
    }

    public interface IGraphResult : IResult
    {
    }

    public interface IPayResult : IResult
    {
    }

    public interface IAppRequestResult : IResult
    {
        string RequestID { get; }

        IEnumerable<string> To { get; }
    }

    public class AccessToken
    {
        internal AccessToken(string tokenString, IEnumerable<string> permissions)
        {
            TokenString = tokenString;
            Permissions = permissions;
        }

        /// <summary>Null while nobody is logged in.</summary>
        public static AccessToken CurrentAccessToken { get; internal set; }

        public string TokenString { get; private set; }

        public IEnumerable<string> Permissions { get; private set; }
    }

    class Result : ILoginResult, IGraphResult, IPayResult, IAppRequestResult
    {
        public string Error { get; private set; }

        public bool Cancelled { get; private set; }

        public string RawResult { get; private set; }

        public IDictionary<string, object> ResultDictionary { get; private set; }

        public string RequestID { get; set; }

        public IEnumerable<string> To { get; set; }

        public static Result Of(Dictionary<string, object> answer)
        {
            return new Result { RawResult = Json.Serialize(answer), ResultDictionary = answer };
        }

        /// <summary>The raw result is still a JSON object, {"error": {...}}, as the Graph API sends.</summary>
        public static Result Failed(string message)
        {
            Debug.Log("[Facebook] error: " + message);
            Result result = Of(new Dictionary<string, object> { { "error", new Dictionary<string, object> { { "message", message } } } });
            result.Error = message;
            return result;
        }
    }

    public static class FB
    {
        const string SETTING = "FB_FRIENDS_FILE";

        static Dictionary<string, object> account;
        static List<object> appRequests;
        static long lastId = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();

        public static bool IsInitialized { get; private set; }

        public static bool IsLoggedIn { get { return AccessToken.CurrentAccessToken != null; } }

        public static void Init(InitDelegate onInitComplete, HideUnityDelegate onHideUnity)
        {
            Debug.Log("[Facebook] Init");
            Later.Run(() =>
            {
                IsInitialized = true;
                if (onInitComplete != null)
                {
                    onInitComplete();
                }
            });
        }

        public static void ActivateApp()
        {
            Debug.Log("[Facebook] ActivateApp");
        }

        public static void LogInWithReadPermissions(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
        {
            LogIn("LogInWithReadPermissions", permissions, callback);
        }

        public static void LogInWithPublishPermissions(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
        {
            LogIn("LogInWithPublishPermissions", permissions, callback);
        }

        /// <summary>Grants what is asked, on top of what the current login already holds.</summary>
        static void LogIn(string call, IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
        {
            // Nothing here checks that Init has finished, so login works before or without
            // FB.Init. The Facebook SDK throws a NullReferenceException when its calls come before
            // Init has loaded it.
            List<string> asked = permissions.ToList();
            Debug.Log("[Facebook] " + call + " " + string.Join(",", asked));
            Later.Run(() =>
            {
                List<string> granted = IsLoggedIn ? AccessToken.CurrentAccessToken.Permissions.ToList() : new List<string> { "public_profile" };
                granted = granted.Union(asked).ToList();
                string token = Text(Account, "token") ?? "stand-in-token";
                AccessToken.CurrentAccessToken = new AccessToken(token, granted);
                Debug.Log("[Facebook] logged in as " + MyId + " with " + string.Join(",", granted));
                Result result = Result.Of(new Dictionary<string, object> { { "access_token", token }, { "user_id", MyId }, { "granted_permissions", string.Join(",", granted) } });
                if (callback != null)
                {
                    callback(result);
                }
            });
        }

        public static void LogOut()
        {
            Debug.Log("[Facebook] LogOut");
            AccessToken.CurrentAccessToken = null;
        }

        public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback = null, IDictionary<string, string> formData = null)
        {
            // formData is only written to the log and Graph never receives it. A POST to /me/feed
            // therefore stores nothing and answers with a new id whatever the form holds. The
            // Facebook SDK sends the form data with the request.
            string form = formData == null ? string.Empty : " " + string.Join("&", formData.Select(pair => pair.Key + "=" + pair.Value));
            Debug.Log("[Facebook] API " + method + " " + query + form);
            Later.Run(() =>
            {
                Result result = Graph(query, method);
                if (callback != null)
                {
                    callback(result);
                }
            });
        }

        public static void AppRequest(string message, IEnumerable<string> to, IEnumerable<object> filters, IEnumerable<string> excludeIds, int? maxRecipients, string data, string title, FacebookDelegate<IAppRequestResult> callback)
        {
            // Only message and to are used, and no dialog is shown. filters, excludeIds,
            // maxRecipients, data and title are ignored. The result names exactly the recipients
            // given, or an empty list when to is null. In the Facebook SDK, the user picks and
            // confirms recipients in a request dialog.
            List<string> recipients = to == null ? new List<string>() : to.ToList();
            Debug.Log("[Facebook] AppRequest to " + string.Join(",", recipients) + ": " + message);
            Later.Run(() =>
            {
                string requestId = NextId();
                Result result = Result.Of(new Dictionary<string, object> { { "request", requestId }, { "to", recipients } });
                result.RequestID = requestId;
                result.To = recipients;
                if (callback != null)
                {
                    callback(result);
                }
            });
        }

        public static class Canvas
        {
            public static void Pay(string product, string action, int quantity, int? quantityMin, int? quantityMax, string requestId, string pricepointId, string testCurrency, FacebookDelegate<IPayResult> callback)
            {
                // quantityMin, quantityMax, requestId, pricepointId and testCurrency are ignored,
                // and no payment dialog is shown.
                Debug.Log("[Facebook] Canvas.Pay " + action + " " + product + " x" + quantity);
                Later.Run(() =>
                {
                    Result result = Result.Failed("Payment not made: purchases are unpaid");
                    if (callback != null)
                    {
                        callback(result);
                    }
                });
            }
        }

        static Result Graph(string query, HttpMethod method)
        {
            if (!IsLoggedIn)
            {
                return Result.Failed("No user is logged in");
            }
            string path = query;
            Dictionary<string, string> arguments = new Dictionary<string, string>();
            int mark = query.IndexOf('?');
            if (mark >= 0)
            {
                path = query.Substring(0, mark);
                foreach (string pair in query.Substring(mark + 1).Split('&'))
                {
                    string[] parts = pair.Split(new[] { '=' }, 2);
                    arguments[parts[0]] = parts.Length > 1 ? Uri.UnescapeDataString(parts[1]) : string.Empty;
                }
            }
            string[] steps = path.Trim('/').Split('/');
            string who = steps[0] == "me" ? MyId : steps[0];
            string edge = steps.Length == 2 ? steps[1] : string.Empty;

            if (method == HttpMethod.GET && edge == "picture")
            {
                Dictionary<string, object> person = Everyone().FirstOrDefault(one => Text(one, "id") == who);
                string url = person == null ? null : Text(person, "picture");
                if (url == null)
                {
                    return Result.Failed("No picture for " + who);
                }
                return Result.Of(new Dictionary<string, object> { { "data", new Dictionary<string, object> { { "url", url }, { "is_silhouette", false } } } });
            }
            if (method == HttpMethod.DELETE && steps.Length == 1)
            {
                object request = AppRequests.FirstOrDefault(one => Text(one as Dictionary<string, object>, "id") == who);
                if (request == null)
                {
                    return Result.Failed("Unknown object " + who);
                }
                AppRequests.Remove(request);
                return Result.Of(new Dictionary<string, object> { { "success", true } });
            }
            if (steps[0] == "me" && method == HttpMethod.GET && edge == "friends")
            {
                return Page(People("friends").Where(one => !NotInstalled(one)), arguments);
            }
            if (steps[0] == "me" && method == HttpMethod.GET && edge == "invitable_friends")
            {
                return Page(People("friends").Where(NotInstalled).Concat(People("invitable_friends")), arguments);
            }
            if (steps[0] == "me" && method == HttpMethod.GET && edge == "apprequests")
            {
                return Result.Of(new Dictionary<string, object> { { "data", new List<object>(AppRequests) } });
            }
            if (steps[0] == "me" && method == HttpMethod.POST && edge == "feed")
            {
                if (!AccessToken.CurrentAccessToken.Permissions.Contains("publish_actions"))
                {
                    return Result.Failed("Posting needs the publish_actions permission");
                }
                return Result.Of(new Dictionary<string, object> { { "id", MyId + "_" + NextId() } });
            }
            return Result.Failed("Unsupported request " + method + " " + path);
        }

        /// <summary>
        /// "limit" people from the one after the cursor "after"; a page with people carries
        /// paging.cursors, an empty page none.
        /// </summary>
        static Result Page(IEnumerable<Dictionary<string, object>> people, Dictionary<string, string> arguments)
        {
            int limit;
            int start;
            string text;
            if (!arguments.TryGetValue("limit", out text) || !int.TryParse(text, out limit))
            {
                limit = 25;
            }
            if (!arguments.TryGetValue("after", out text) || !int.TryParse(text, out start))
            {
                start = 0;
            }
            List<object> data = people.Skip(start).Take(limit).Select(Describe).ToList<object>();
            Dictionary<string, object> answer = new Dictionary<string, object> { { "data", data } };
            if (data.Count > 0)
            {
                Dictionary<string, object> cursors = new Dictionary<string, object> { { "before", start.ToString(CultureInfo.InvariantCulture) }, { "after", (start + data.Count).ToString(CultureInfo.InvariantCulture) } };
                answer["paging"] = new Dictionary<string, object> { { "cursors", cursors } };
            }
            return Result.Of(answer);
        }

        static Dictionary<string, object> Describe(Dictionary<string, object> person)
        {
            string name = Text(person, "name") ?? string.Empty;
            Dictionary<string, object> description = new Dictionary<string, object>
            {
                { "id", Text(person, "id") },
                { "name", name },
                { "first_name", Text(person, "first_name") ?? name.Split(' ')[0] }
            };
            string picture = Text(person, "picture");
            if (picture != null)
            {
                description["picture"] = new Dictionary<string, object> { { "data", new Dictionary<string, object> { { "url", picture }, { "is_silhouette", false } } } };
            }
            return description;
        }

        static bool NotInstalled(Dictionary<string, object> person)
        {
            object installed;
            return person.TryGetValue("installed", out installed) && installed is bool && !(bool)installed;
        }

        static string MyId { get { return Text(Account, "id") ?? "1"; } }

        static string NextId()
        {
            lastId++;
            return lastId.ToString(CultureInfo.InvariantCulture);
        }

        static IEnumerable<Dictionary<string, object>> People(string key)
        {
            object list;
            return Account.TryGetValue(key, out list) && list is List<object> ? ((List<object>)list).OfType<Dictionary<string, object>>() : Enumerable.Empty<Dictionary<string, object>>();
        }

        static IEnumerable<Dictionary<string, object>> Everyone()
        {
            Dictionary<string, object> me = new Dictionary<string, object>(Account);
            me["id"] = MyId;
            return new[] { me }.Concat(People("friends")).Concat(People("invitable_friends"));
        }

        static string Text(Dictionary<string, object> table, string key)
        {
            object value;
            return table != null && table.TryGetValue(key, out value) && value != null ? Convert.ToString(value, CultureInfo.InvariantCulture) : null;
        }

        static List<object> AppRequests
        {
            get
            {
                if (appRequests == null)
                {
                    object list;
                    appRequests = Account.TryGetValue("apprequests", out list) && list is List<object> ? new List<object>((List<object>)list) : new List<object>();
                }
                return appRequests;
            }
        }

        /// <summary>The file named by FB_FRIENDS_FILE, read once; no setting or no readable file: empty.</summary>
        static Dictionary<string, object> Account
        {
            get
            {
                if (account == null)
                {
                    string path = Environment.GetEnvironmentVariable(SETTING);
                    if (!string.IsNullOrEmpty(path))
                    {
                        try
                        {
                            account = Json.Deserialize(File.ReadAllText(path)) as Dictionary<string, object>;
                            if (account == null)
                            {
                                Debug.LogError("[Facebook] " + SETTING + " " + path + " holds no JSON object");
                            }
                        }
                        catch (IOException e)
                        {
                            Debug.LogError("[Facebook] " + SETTING + " " + path + ": " + e.Message);
                        }
                    }
                    if (account == null)
                    {
                        account = new Dictionary<string, object>();
                    }
                }
                return account;
            }
        }
    }
}

namespace Facebook.Unity.Example
{
    /// <summary>
    /// Base of the SDK's example menus. The stand-in draws no GUI: GetGui is never called, no text
    /// field is edited and no button is pressed; HandleResult logs the result.
    /// </summary>
    public abstract class MenuBase : MonoBehaviour
    {
        protected abstract void GetGui();

        protected void LabelAndTextField(string label, ref string text)
        {
        }

        protected bool Button(string label)
        {
            return false;
        }

        protected void HandleResult(IResult result)
        {
            Debug.Log("[Facebook] result: " + (string.IsNullOrEmpty(result.Error) ? result.RawResult : "error " + result.Error));
        }
    }
}
