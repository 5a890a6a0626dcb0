// Stand-in for the game's web backend: the PHP pages under /norveronewdatabase/ that src/Database.cs posts
// WWWForms to. An ASP.NET Core minimal API on 127.0.0.1 that keeps users, chat and messages in memory and
// answers in the text literals and JSON shapes Database.cs and ExtensionMethods.cs parse.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

namespace GameServer
{
    public static class Program
    {
        /// <summary>
        /// Used when no --urls argument is given.
        /// </summary>
        public const string DefaultUrl = "http://127.0.0.1:5080";

        public static int Main(string[] args)
        {
            string urls = DefaultUrl;
            // A later --urls argument overrides an earlier one. A bare "--urls" as the last
            // argument has no value after it and is ignored. The value after a bare "--urls" is
            // not skipped, so it is examined again on the next pass.
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--urls" && i + 1 < args.Length)
                {
                    urls = args[i + 1];
                }
                else if (args[i].StartsWith("--urls="))
                {
                    urls = args[i].Substring("--urls=".Length);
                }
            }

            foreach (string url in urls.Split(';', StringSplitOptions.RemoveEmptyEntries))
            {
                string host = new Uri(url).Host;
                if (host != "127.0.0.1" && host != "localhost")
                {
                    Console.Error.WriteLine("The backend stand-in binds to 127.0.0.1 only, not " + url);
                    return 1;
                }
            }

            // Logs at Information level. app.Run blocks until the host shuts down, so the return 0
            // only follows shutdown.
            WebApplication app = Backend.Build(urls, LogLevel.Information);
            Console.WriteLine("Game backend stand-in listening on " + urls);
            app.Run();
            return 0;
        }
    }

    /// <summary>Builds and starts the backend; each app gets its own store.</summary>
    public static class Backend
    {
        /// <summary>
        /// Every route is this prefix, then a page name, then ".php", as in
        /// /norveronewdatabase/getuserinfomanager.php.
        /// </summary>
        public const string PathPrefix = "/norveronewdatabase/";

        /// <summary>
        /// Each of these 22 names has a matching case in Store.Handle. A name added here without a
        /// case there answers NOT_FOUND, and a path not listed here is not mapped at all.
        /// </summary>
        public static readonly string[] Pages =
        {
            "getuserinfomanager", "gettopplayersmanager", "getuserpowerupsmanager", "setuserpowerupsmanager",
            "setusercolorsmanager", "getuseritensmanager", "setcurrentuseritemmanager", "getrankingmanager",
            "setnewitemusermanager", "setuserstatistics", "newusermanager", "setcurrentuserbanned",
            "getmenumessages", "getavatarsingame", "sendmessagetous", "getinitialgameinformations",
            "getuserslookingforagame", "setcurrentuseroffline", "managelookingforagame", "managegiftpoints",
            "sendmessage", "readglobalmessages"
        };

        /// <summary>Builds the app on http://127.0.0.1:{port}, starts it and returns it (StopAsync/Dispose it after).</summary>
        public static WebApplication Start(int port, string dataPath = null)
        {
            // Only warnings and above are logged here. Waiting on StartAsync means the server is
            // already listening when this returns.
            WebApplication app = Build("http://127.0.0.1:" + port, LogLevel.Warning, dataPath);
            app.StartAsync().GetAwaiter().GetResult();
            return app;
        }

        /// <summary>Builds the app with a fresh store read from data.json (beside the assembly unless given).</summary>
        public static WebApplication Build(string urls, LogLevel logLevel, string dataPath = null)
        {
            // The content root is the assembly's folder, not the current working directory.
            WebApplicationBuilder builder = WebApplication.CreateBuilder(new WebApplicationOptions
            {
                ContentRootPath = AppContext.BaseDirectory
            });
            builder.Logging.SetMinimumLevel(logLevel);
            builder.WebHost.UseUrls(urls);

            // Each Build makes a new Store, so two apps never share users or chat. A missing or
            // malformed data.json makes Load, and so Build, throw.
            Store store = new Store(GameData.Load(dataPath ?? Path.Combine(AppContext.BaseDirectory, "data.json")));
            // The handlers use the captured store directly. Registering the same instance is what
            // lets StoreOf return the object the pages actually change.
            builder.Services.AddSingleton(store);
            WebApplication app = builder.Build();

            foreach (string page in Pages)
            {
                string name = page;
                app.MapMethods(PathPrefix + name + ".php", new[] { "GET", "POST" }, async (HttpContext context) =>
                {
                    // Only form-encoded or multipart bodies are read. A plain GET gives a null
                    // collection, and Form then answers "" for every key.
                    IFormCollection form = context.Request.HasFormContentType ? await context.Request.ReadFormAsync() : null;
                    // Handle takes the Store's lock, so requests to one app change the store one
                    // at a time.
                    string answer = store.Handle(name, new Form(form));
                    // Page answers are either JSON (an object or an array) or plain literals such
                    // as "UPDATED", "NOT_FOUND" or a bare number like "42", and those literals are
                    // sent as text/plain.
                    bool isJson = answer.StartsWith("{") || answer.StartsWith("[");
                    context.Response.ContentType = isJson ? "application/json; charset=utf-8" : "text/plain; charset=utf-8";
                    await context.Response.WriteAsync(answer);
                });
            }

            return app;
        }

        /// <summary>The store of a built app, for tests that check what reached the backend.</summary>
        public static Store StoreOf(WebApplication app)
        {
            // Throws if the app was not made by Build, because only Build registers a Store.
            return app.Services.GetRequiredService<Store>();
        }
    }

    /// <summary>The posted fields of one request.</summary>
    public sealed class Form
    {
        /// <summary>
        /// Null when the request carried no form body.
        /// </summary>
        private readonly IFormCollection fields;

        public Form(IFormCollection fields)
        {
            this.fields = fields;
        }

        public string Get(string key)
        {
            // A missing key gives "". A key posted twice gives its values joined with commas,
            // because that is what StringValues.ToString returns.
            return fields != null && fields.TryGetValue(key, out var value) ? value.ToString() : string.Empty;
        }

        public int Int(string key)
        {
            // Invariant parsing with NumberStyles.Integer allows a sign and surrounding
            // whitespace. "12" gives 12, while "", "1.5", "abc" or a number beyond int range all
            // give 0.
            return int.TryParse(Get(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out int value) ? value : 0;
        }

        public bool Bool(string key)
        {
            string value = Get(key);
            // "true", "True" and "1" read as true. Anything else, including "yes", "0" and a
            // missing key, reads as false.
            return value.Equals("true", StringComparison.OrdinalIgnoreCase) || value == "1";
        }
    }

    /// <summary>The settings shipped beside the server in data.json.</summary>
    public sealed class GameData
    {
        /// <summary>
        /// These initial values remain whenever data.json lacks the key. Load replaces each one
        /// that is present.
        /// </summary>
        public JsonObject Gameinformations = new JsonObject();
        public int Giftpointsfullgift = 100;
        public int Topplayerscount = 3;
        public int Rankingcount = 100;
        public int Chatmessagescount = 50;
        public string Defaultheaditem = string.Empty;
        public JsonObject Newuser = new JsonObject();
        public Dictionary<string, List<string>> Menumessages = new Dictionary<string, List<string>>();

        public static GameData Load(string path)
        {
            // Invalid JSON, or a root that is not an object, makes Load throw.
            JsonObject root = JsonNode.Parse(File.ReadAllText(path)).AsObject();
            GameData data = new GameData();
            data.Gameinformations = root["Gameinformations"]?.AsObject() ?? new JsonObject();
            // A present key whose value is not a JSON number makes GetValue throw rather than fall
            // back to the default.
            data.Giftpointsfullgift = root["Giftpointsfullgift"]?.GetValue<int>() ?? data.Giftpointsfullgift;
            data.Topplayerscount = root["Topplayerscount"]?.GetValue<int>() ?? data.Topplayerscount;
            data.Rankingcount = root["Rankingcount"]?.GetValue<int>() ?? data.Rankingcount;
            data.Chatmessagescount = root["Chatmessagescount"]?.GetValue<int>() ?? data.Chatmessagescount;
            data.Defaultheaditem = root["Defaultheaditem"]?.GetValue<string>() ?? data.Defaultheaditem;
            data.Newuser = root["Newuser"]?.AsObject() ?? new JsonObject();
            // Each language key maps to an array of strings, such as "ENGLISH": ["a", "b"].
            // GetMenuMessages later joins these strings with '@'.
            foreach (var language in root["Menumessages"]?.AsObject() ?? new JsonObject())
            {
                data.Menumessages[language.Key] = language.Value.AsArray().Select(x => x.GetValue<string>()).ToList();
            }
            return data;
        }

        public int Info(string key)
        {
            // A missing key gives 0. ManageGiftPoints reads its per-source amounts through this.
            return Gameinformations[key]?.GetValue<int>() ?? 0;
        }

        public string NewUserValue(string key)
        {
            // A missing key gives "". Register fills a new user's genre, avatar and colours from
            // these values.
            return Newuser[key]?.GetValue<string>() ?? string.Empty;
        }
    }

    public sealed class Item
    {
        public string Id = string.Empty;
        public string AdditionalType = string.Empty;
        public string Type = string.Empty;
        /// <summary>
        /// Newly added items start unlocked.
        /// </summary>
        public bool Unlocked = true;
        public bool Equipped;
        public bool Restored;
        public string RequestStoreCode = string.Empty;
    }

    public sealed class User
    {
        public int Id;
        public string UsernameIdShared = string.Empty;
        public string Password = string.Empty;
        public string MacAddress = string.Empty;
        public string Email = string.Empty;
        public string Name = string.Empty;
        public string Genre = string.Empty;
        public string Avatar = string.Empty;
        public string Clothescolor = string.Empty;
        public string Skincolor = string.Empty;
        public string Footandglovescolor = string.Empty;
        public string Logocolor = string.Empty;
        public bool IsBanned;
        public string BanReason = string.Empty;
        public DateTime UnbanDate;
        public DateTime Created;
        public DateTime LastTimePlayed;
        public bool IsOnline;
        public bool IsLookingForAGame;
        /// <summary>
        /// These counters only grow through SetStatistics, except Level, which SetStatistics
        /// replaces.
        /// </summary>
        public int Rounds, Wins, Level, Points, Powerupstake, Bombscreated, Disconnects;
        public int GiftPoints;
        /// <summary>
        /// Register fills every PowerupFields key with 0. PowerupsJson, SetPowerups and
        /// GetAvatarsInGame index these keys directly, so they require all of them to be present.
        /// </summary>
        public readonly Dictionary<string, int> Powerups = new Dictionary<string, int>();
        public readonly List<Item> Items = new List<Item>();
    }

    public sealed class ChatMessage
    {
        public DateTime Time;
        public string Name;
        public string Text;
    }

    public sealed class MessageToUs
    {
        public DateTime Time;
        public string Name;
        public string Title;
        public string Text;
    }

    /// <summary>The backend's in-memory database and what each page does on it.</summary>
    public sealed class Store
    {
        /// <summary>
        /// Whole-second, invariant text used for the account, last-played and unban dates sent to
        /// the game.
        /// </summary>
        public const string DateFormat = "yyyy-MM-dd HH:mm:ss";
        /// <summary>
        /// Seven fractional digits carry a DateTime's full tick precision. The base time handed out
        /// by GetInitialGameInformations therefore parses back exactly, and the &gt;= comparison in
        /// ReadGlobalMessages keeps a message stamped at that very tick.
        /// </summary>
        public const string ChatTimeFormat = "yyyy-MM-dd HH:mm:ss.fffffff";

        /// <summary>The power-up count fields, as UserPowerupsDatabase names them.</summary>
        public static readonly string[] PowerupFields =
        {
            "Speedcount", "Explosionrangecount", "Maxbombscount", "Cankickbombcount", "Canpushbombcount",
            "Ignoreconfusepowerupcount", "Ignoreflashbangcount"
        };

        private static readonly JsonSerializerOptions JsonOptions = new JsonSerializerOptions
        {
            Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping
        };

        /// <summary>
        /// Guards the lists and nextUserId whenever they are changed through Handle.
        /// </summary>
        private readonly object gate = new object();
        private readonly GameData data;
        /// <summary>
        /// Ids start at 1 and are only ever incremented, so they are never reused. This also means
        /// an id of 0 matches no user.
        /// </summary>
        private int nextUserId = 1;

        public readonly List<User> Users = new List<User>();
        public readonly List<ChatMessage> Chat = new List<ChatMessage>();
        public readonly List<MessageToUs> MessagesToUs = new List<MessageToUs>();

        public Store(GameData data)
        {
            this.data = data;
        }

        public string Handle(string page, Form f)
        {
            // Every page runs entirely inside the lock, reads and writes alike.
            lock (gate)
            {
                switch (page)
                {
                    case "newusermanager": return NewUser(f);
                    case "getuserinfomanager": return GetUserInfo(f);
                    case "gettopplayersmanager": return GetTopPlayers();
                    case "getrankingmanager": return GetRanking();
                    // WithUser pages answer NOT_FOUND unless the posted shared id and password
                    // match a stored user.
                    case "getuserpowerupsmanager": return WithUser(f, u => PowerupsJson(u).ToJsonString(JsonOptions));
                    case "setuserpowerupsmanager": return WithUser(f, u => SetPowerups(u, f));
                    case "setusercolorsmanager": return WithUser(f, u => SetColors(u, f));
                    case "getuseritensmanager": return WithUser(f, u => ItemsJson(u));
                    case "setcurrentuseritemmanager": return WithUser(f, u => SetSelectedItems(u, f));
                    case "setnewitemusermanager": return SetNewItem(f);
                    case "setuserstatistics": return WithUser(f, u => SetStatistics(u, f));
                    case "setcurrentuserbanned": return WithUser(f, u => Ban(u, f));
                    case "setcurrentuseroffline": return WithUser(f, u => { u.IsOnline = false; u.IsLookingForAGame = false; return "UPDATED"; });
                    case "managelookingforagame": return SetLookingForAGame(f);
                    // Needs no credentials and answers the count as bare digits.
                    case "getuserslookingforagame": return Users.Count(u => u.IsLookingForAGame).ToString(CultureInfo.InvariantCulture);
                    case "managegiftpoints": return ManageGiftPoints(f);
                    case "getavatarsingame": return GetAvatarsInGame(f);
                    case "getinitialgameinformations": return GetInitialGameInformations();
                    case "getmenumessages": return GetMenuMessages(f);
                    case "sendmessagetous": return SendMessageToUs(f);
                    case "sendmessage": return SendChatMessage(f);
                    case "readglobalmessages": return ReadGlobalMessages(f);
                    // Reached only by a page name that has no case here.
                    default: return "NOT_FOUND";
                }
            }
        }

        public User FindByCredentials(string usernameIdShared, string password)
        {
            // The password is compared exactly and case-sensitively. An empty shared id never
            // matches, whatever is stored.
            return Users.FirstOrDefault(u => u.UsernameIdShared == usernameIdShared && u.Password == password && usernameIdShared.Length > 0);
        }

        private string WithUser(Form f, Func<User, string> action)
        {
            User user = FindByCredentials(f.Get("UsernameIDShared_Unity"), f.Get("Password_Unity"));
            // The action runs only for a found user, so it never receives null.
            return user == null ? "NOT_FOUND" : action(user);
        }

        private bool NameTaken(string name, User except)
        {
            // The comparison ignores case, so "Bob" and "bob" collide. Passing the user itself as
            // except lets that user keep or re-save their own name.
            return Users.Any(u => u != except && string.Equals(u.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        // Without UpdateName: a known account answers USER_FOUND, an unknown one is registered and answers
        // USER_NOT_FOUND (the game then offers to change the name). With UpdateName: NAME_IN_USE when another
        // user has the name, else the name (and genre) is stored and the answer is NAME_DISPONIBLE.
        private string NewUser(Form f)
        {
            string usernameIdShared = f.Get("UsernameIDShared_Unity");
            // Surrounding spaces are dropped, so "  Bob " is checked and stored as "Bob".
            string name = f.Get("Name_Unity").Trim();
            string genre = f.Get("Genre_Unity");
            if (usernameIdShared.Length == 0)
            {
                return "INVALID_USER";
            }

            User user = Users.FirstOrDefault(u => u.UsernameIdShared == usernameIdShared);
            if (!f.Bool("UpdateName_Unity"))
            {
                if (user != null)
                {
                    return "USER_FOUND";
                }
                // The new account takes the posted name, unless that name is empty or already
                // taken, in which case it takes the shared id. For example, if "Bob" exists, a new
                // player posting "Bob" is stored under their shared id. The shared id itself is
                // not checked against names in use.
                Register(f, name.Length == 0 || NameTaken(name, null) ? usernameIdShared : name);
                return "USER_NOT_FOUND";
            }

            if (name.Length == 0 || NameTaken(name, user))
            {
                return "NAME_IN_USE";
            }
            if (user == null)
            {
                // Register has already applied Genre_Unity. The lines below overwrite the name and
                // genre with the same values.
                user = Register(f, name);
            }
            user.Name = name;
            if (genre.Length > 0)
            {
                user.Genre = genre;
            }
            return "NAME_DISPONIBLE";
        }

        private User Register(Form f, string name)
        {
            string genre = f.Get("Genre_Unity");
            // Credentials, MAC address and email come from the form. Genre comes from the form
            // when posted, else from data.json's Newuser, and the avatar and colours always come
            // from Newuser.
            User user = new User
            {
                Id = nextUserId++,
                UsernameIdShared = f.Get("UsernameIDShared_Unity"),
                Password = f.Get("Password_Unity"),
                MacAddress = f.Get("MacAddress_Unity"),
                Email = f.Get("Email_Unity"),
                Name = name,
                Genre = genre.Length > 0 ? genre : data.NewUserValue("Genre"),
                Avatar = data.NewUserValue("Avatar"),
                Clothescolor = data.NewUserValue("Clothescolor"),
                Skincolor = data.NewUserValue("Skincolor"),
                Footandglovescolor = data.NewUserValue("Footandglovescolor"),
                Logocolor = data.NewUserValue("Logocolor"),
                Created = DateTime.UtcNow,
                LastTimePlayed = DateTime.UtcNow
            };
            // Every power-up count starts at zero.
            foreach (string field in PowerupFields)
            {
                user.Powerups[field] = 0;
            }
            Users.Add(user);
            return user;
        }

        private string GetUserInfo(Form f)
        {
            User u = FindByCredentials(f.Get("UsernameIDShared_Unity"), f.Get("Password_Unity"));
            if (u == null)
            {
                return "NOT_FOUND";
            }
            // Bans are lifted lazily: an expired ban is cleared only when the user next fetches
            // their info.
            if (u.IsBanned && u.UnbanDate <= DateTime.UtcNow)
            {
                u.IsBanned = false;
            }
            // Fetching the info marks the user online unless they are still banned.
            u.IsOnline = !u.IsBanned;
            u.LastTimePlayed = DateTime.UtcNow;

            // IsBanned is sent as the text "true" or "false", while IsOnline is a JSON boolean.
            // UnbanDate is "" when the user is not banned.
            JsonObject json = new JsonObject
            {
                ["Id"] = u.Id,
                ["Name"] = u.Name,
                ["IsBanned"] = u.IsBanned ? "true" : "false",
                ["BanReason"] = u.BanReason,
                ["UnbanDate"] = u.IsBanned ? u.UnbanDate.ToString(DateFormat, CultureInfo.InvariantCulture) : string.Empty,
                ["AccountCreateData"] = u.Created.ToString(DateFormat, CultureInfo.InvariantCulture),
                ["LastTimePlayedData"] = u.LastTimePlayed.ToString(DateFormat, CultureInfo.InvariantCulture),
                ["Genre"] = u.Genre,
                ["IsOnline"] = u.IsOnline,
                ["Giftpoints"] = u.GiftPoints
            };
            AddStatistics(json, u);
            AddColors(json, u);
            return json.ToJsonString(JsonOptions);
        }

        private static void AddStatistics(JsonObject json, User u)
        {
            json["Avatar"] = u.Avatar;
            json["Rounds"] = u.Rounds;
            json["Wins"] = u.Wins;
            json["Level"] = u.Level;
            json["Points"] = u.Points;
            json["Powerupstake"] = u.Powerupstake;
            json["Bombscreated"] = u.Bombscreated;
            json["Disconnects"] = u.Disconnects;
        }

        private static void AddColors(JsonObject json, User u)
        {
            json["Clothescolor"] = u.Clothescolor;
            json["Skincolor"] = u.Skincolor;
            json["Footandglovescolor"] = u.Footandglovescolor;
            json["Logocolor"] = u.Logocolor;
        }

        private string GetTopPlayers()
        {
            return RowsByPoints(data.Topplayerscount, u =>
            {
                // Uses the first equipped HEAD item. With none equipped, the row carries
                // data.json's Defaultheaditem.
                Item head = u.Items.FirstOrDefault(x => x.Equipped && x.Type == "HEAD");
                JsonObject row = new JsonObject
                {
                    ["Genre"] = u.Genre,
                    ["Points"] = u.Points,
                    ["Name"] = u.Name,
                    ["Lastitemheadused"] = head != null ? head.Id : data.Defaultheaditem
                };
                AddColors(row, u);
                return row;
            });
        }

        private string GetRanking()
        {
            return RowsByPoints(data.Rankingcount, u =>
            {
                JsonObject row = new JsonObject
                {
                    ["Name"] = u.Name,
                    ["AccountCreateData"] = u.Created.ToString(DateFormat, CultureInfo.InvariantCulture),
                    ["Isonline"] = u.IsOnline
                };
                AddStatistics(row, u);
                return row;
            });
        }

        // The first count users by points (descending), one row each with its position from 1; NOT_FOUND when none.
        private string RowsByPoints(int count, Func<User, JsonObject> rowOf)
        {
            // Sorts by points from high to low, breaking ties by the lower id, meaning the earlier
            // registration. For example, with A(id 1) = 50, B(id 2) = 80 and C(id 3) = 50 and a
            // count of 2, the rows are B then A. A count of 0 or below gives NOT_FOUND.
            List<User> users = Users.OrderByDescending(u => u.Points).ThenBy(u => u.Id).Take(count).ToList();
            if (users.Count == 0)
            {
                return "NOT_FOUND";
            }
            JsonArray array = new JsonArray();
            for (int i = 0; i < users.Count; i++)
            {
                JsonObject row = rowOf(users[i]);
                // Pos is set after rowOf builds the row, so the row builders do not need to know
                // the position.
                row["Pos"] = i + 1;
                array.Add(row);
            }
            return array.ToJsonString(JsonOptions);
        }

        private static JsonObject PowerupsJson(User u)
        {
            JsonObject json = new JsonObject();
            foreach (string field in PowerupFields)
            {
                json[field] = u.Powerups[field];
            }
            return json;
        }

        // Purchasing adds the sent rounds; otherwise the sent counts are the rounds just used and come off.
        private static string SetPowerups(User u, Form f)
        {
            bool purchasing = f.Bool("IsPurchasing_Unity");
            foreach (string field in PowerupFields)
            {
                int amount = f.Int(field + "_Unity");
                // With 3 stored and 5 posted, a purchase gives 8, while use gives max(0, 3 − 5) =
                // 0. A field that is missing or unreadable counts as 0 and leaves the stored value
                // unchanged.
                u.Powerups[field] = purchasing ? u.Powerups[field] + amount : Math.Max(0, u.Powerups[field] - amount);
            }
            return "UPDATED";
        }

        private static string SetColors(User u, Form f)
        {
            // Each colour and the avatar are replaced by the posted value, so a field the request
            // leaves out becomes "". Only the genre is kept when it arrives empty.
            u.Clothescolor = f.Get("Clothescolor_Unity");
            u.Skincolor = f.Get("Skincolor_Unity");
            u.Footandglovescolor = f.Get("Footandglovescolor_Unity");
            u.Logocolor = f.Get("LogoColor_Unity");
            string genre = f.Get("Genre_Unity");
            if (genre.Length > 0)
            {
                u.Genre = genre;
            }
            u.Avatar = f.Get("AvatarBase64Code_Unity");
            return "UPDATED";
        }

        private static string ItemsJson(User u)
        {
            JsonArray array = new JsonArray();
            foreach (Item item in u.Items)
            {
                array.Add(new JsonObject
                {
                    ["Itemid"] = item.Id,
                    ["Itemadditionaltype"] = item.AdditionalType,
                    ["Itemtype"] = item.Type,
                    ["Isunlocked"] = item.Unlocked,
                    ["Isequipped"] = item.Equipped,
                    ["Isrestored"] = item.Restored,
                    ["Requeststorecode"] = item.RequestStoreCode
                });
            }
            return array.ToJsonString(JsonOptions);
        }

        // The game sends every equipped item except paints ([{"itemid":..,"itemtype":..}], or nothing when
        // none is equipped): those become the equipped ones, every other non-paint item is taken off.
        private static string SetSelectedItems(User u, Form f)
        {
            // Each selected item is keyed as "itemid|itemtype", so the same id under two types
            // stays distinct.
            HashSet<string> selected = new HashSet<string>();
            try
            {
                JsonNode node = JsonNode.Parse(f.Get("ItensSelectedJSON_Unity"));
                foreach (JsonNode entry in node as JsonArray ?? new JsonArray())
                {
                    // A missing itemid or itemtype adds nothing to its half of the key, since the
                    // null concatenates as empty.
                    selected.Add(entry?["itemid"]?.GetValue<string>() + "|" + entry?["itemtype"]?.GetValue<string>());
                }
            }
            catch (JsonException)
            {
                // empty or "null": nothing equipped
            }
            // PAINT items keep their Equipped state whatever is posted.
            foreach (Item item in u.Items.Where(x => x.Type != "PAINT"))
            {
                // For example, a posted [{"itemid":"h1","itemtype":"HEAD"}] equips HEAD h1 and
                // unequips every other non-paint item.
                item.Equipped = selected.Contains(item.Id + "|" + item.Type);
            }
            return "UPDATED";
        }

        // A bought GIFT fills the gift bar; any other item is added to the user's items (once).
        private string SetNewItem(Form f)
        {
            // The user is found by the numeric UserID_Unity alone, without credentials.
            User u = Users.FirstOrDefault(x => x.Id == f.Int("UserID_Unity"));
            if (u == null)
            {
                return "NOT_FOUND";
            }
            string type = f.Get("ItemToUnlockType_Unity");
            if (type == "GIFT")
            {
                // A GIFT stores no item. It sets the gift points straight to the full amount,
                // whatever they were before.
                u.GiftPoints = data.Giftpointsfullgift;
                return "REGISTRED";
            }
            string id = f.Get("ItemToUnlockID_Unity");
            // Re-unlocking an item that has the same id and type updates the existing entry
            // instead of adding a duplicate.
            Item item = u.Items.FirstOrDefault(x => x.Id == id && x.Type == type);
            if (item == null)
            {
                item = new Item { Id = id, Type = type };
                u.Items.Add(item);
            }
            // These fields are overwritten on every call, including for an item the user already
            // owned.
            item.AdditionalType = f.Get("ItemToUnlockAdditionalType_Unity");
            item.Unlocked = true;
            item.RequestStoreCode = f.Get("ItemToUnlockRequestCode_Unity");
            return "REGISTRED";
        }

        // Counters add up; the level is the one the game reached.
        private static string SetStatistics(User u, Form f)
        {
            // For example, Rounds of 10 plus a posted 2 becomes 12, while Level is replaced by the
            // posted value. Unreadable fields add 0.
            u.Rounds += f.Int("Rounds_Unity");
            u.Wins += f.Int("Wins_Unity");
            u.Level = f.Int("Level_Unity");
            u.Points += f.Int("Points_Unity");
            u.Powerupstake += f.Int("PowerupsTake_Unity");
            u.Bombscreated += f.Int("BombsCreated_Unity");
            u.Disconnects += f.Int("Disconnects_Unity");
            return "UPDATED";
        }

        private static string Ban(User u, Form f)
        {
            u.IsBanned = true;
            u.BanReason = f.Get("BanReason_Unity");
            // Missing or zero hours sets UnbanDate to now, so the next GetUserInfo lifts the ban
            // at once. Negative hours put it in the past.
            u.UnbanDate = DateTime.UtcNow.AddHours(f.Int("HoursOfBan_Unity"));
            u.IsOnline = false;
            u.IsLookingForAGame = false;
            return "BANNED";
        }

        private string SetLookingForAGame(Form f)
        {
            User u = Users.FirstOrDefault(x => x.Id == f.Int("UserID_Unity"));
            if (u == null)
            {
                return "NOT_FOUND";
            }
            // Any value above zero means the user is looking. "0", "" and negative numbers clear
            // the flag.
            u.IsLookingForAGame = f.Int("IsLookingForAGame_Unity") > 0;
            return "UPDATED";
        }

        // Answers the new total as an integer, or nothing (which the game reads as a failed answer).
        private string ManageGiftPoints(Form f)
        {
            User u = FindByCredentials(f.Get("UsernameIDShared_Unity"), f.Get("Password_Unity"));
            if (u == null)
            {
                return string.Empty;
            }
            int amount;
            // An unknown type answers "" without changing the points.
            switch (f.Get("GiftPointsType_Unity"))
            {
                case "SINGLEPLAYER_GAME": amount = data.Info("Giftpointssingleplayerround"); break;
                case "MULTIPLAYER_GAME": amount = data.Info("Giftpointsmultiplayerround"); break;
                case "ADVERTISEMENT": amount = data.Info("Giftpointsadvertisement"); break;
                case "PURCHASED_GIFT": amount = data.Giftpointsfullgift; break;
                case "GET_GIFT": amount = -data.Giftpointsfullgift; break;
                case "CHECK_GIFT_POINTS": amount = 0; break;
                default: return string.Empty;
            }
            // The total stays between 0 and the full amount. With a full amount of 100, 90 points
            // plus a round worth 20 gives 100, and GET_GIFT from 60 gives 0. CHECK_GIFT_POINTS
            // only reports the current total.
            u.GiftPoints = Math.Clamp(u.GiftPoints + amount, 0, data.Giftpointsfullgift);
            return u.GiftPoints.ToString(CultureInfo.InvariantCulture);
        }

        // PlayersIDs_Unity is [{"id":1},{"id":2}]; the answer holds one entry per known id.
        private string GetAvatarsInGame(Form f)
        {
            List<int> ids = new List<int>();
            try
            {
                foreach (JsonNode entry in JsonNode.Parse(f.Get("PlayersIDs_Unity")) as JsonArray ?? new JsonArray())
                {
                    // An entry with no id becomes 0, which matches no user because ids start at 1.
                    ids.Add(entry?["id"]?.GetValue<int>() ?? 0);
                }
            }
            catch (Exception e) when (e is JsonException || e is InvalidOperationException || e is FormatException)
            {
                return "NOT_FOUND";
            }

            JsonArray array = new JsonArray();
            foreach (int id in ids)
            {
                User u = Users.FirstOrDefault(x => x.Id == id);
                if (u != null)
                {
                    array.Add(new JsonObject
                    {
                        ["PlayerId"] = u.Id,
                        ["AvatarBase64"] = u.Avatar,
                        ["SpeedCount"] = u.Powerups["Speedcount"],
                        ["Explosionrangecount"] = u.Powerups["Explosionrangecount"],
                        ["Maxbombscount"] = u.Powerups["Maxbombscount"],
                        ["Cankickbombcount"] = u.Powerups["Cankickbombcount"],
                        ["Canpushbombcount"] = u.Powerups["Canpushbombcount"],
                        ["Ignoreconfusepowerupcount"] = u.Powerups["Ignoreconfusepowerupcount"],
                        ["Ignoreflashbangcount"] = u.Powerups["Ignoreflashbangcount"]
                    });
                }
            }
            // An empty answer, whether from no ids or only unknown ones, is NOT_FOUND rather than
            // "[]".
            return array.Count == 0 ? "NOT_FOUND" : array.ToJsonString(JsonOptions);
        }

        // data.json's game informations, with the players online now and the time from which chat is read.
        private string GetInitialGameInformations()
        {
            // Cloning keeps the per-request fields out of the shared data.json object, so they do
            // not pile up across calls.
            JsonObject json = data.Gameinformations.DeepClone().AsObject();
            json["Playersonline"] = Users.Count(u => u.IsOnline);
            // Now, in ChatTimeFormat. Posting it back to readglobalmessages returns only chat sent
            // from this moment on.
            json["Datetimebasetoreadnextchatmessages"] = DateTime.UtcNow.ToString(ChatTimeFormat, CultureInfo.InvariantCulture);
            return json.ToJsonString(JsonOptions);
        }

        // The messages of the posted language (else English), separated by '@'.
        private string GetMenuMessages(Form f)
        {
            // The language key must match data.json's key exactly, including case. When neither
            // that language nor ENGLISH exists, the answer is "".
            if (!data.Menumessages.TryGetValue(f.Get("Language_Unity"), out List<string> messages))
            {
                data.Menumessages.TryGetValue("ENGLISH", out messages);
            }
            return messages == null ? string.Empty : string.Join("@", messages);
        }

        private string SendMessageToUs(Form f)
        {
            // These messages are only stored. No page reads MessagesToUs back.
            MessagesToUs.Add(new MessageToUs
            {
                Time = DateTime.UtcNow,
                Name = f.Get("Name_Unity"),
                Title = f.Get("MessageTitle_Unity"),
                Text = f.Get("MessageText_Unity")
            });
            return "REGISTRED";
        }

        private string SendChatMessage(Form f)
        {
            string text = f.Get("Message_Unity");
            // Whitespace-only text is rejected, but accepted text is stored untrimmed.
            if (text.Trim().Length == 0)
            {
                return "EMPTY_MESSAGE";
            }
            Chat.Add(new ChatMessage { Time = DateTime.UtcNow, Name = f.Get("Name_Unity"), Text = text });
            return "REGISTRED";
        }

        // The last messages sent since the posted base time, one "name: text" line each (a name that already
        // ends with ':' is followed by the text directly).
        private string ReadGlobalMessages(Form f)
        {
            // The base time must match ChatTimeFormat exactly. Anything else falls back to
            // DateTime.MinValue, which returns the whole chat.
            DateTime since = DateTime.TryParseExact(f.Get("TimeBaseToReadNextChatMessages_Unity"), ChatTimeFormat,
                CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime parsed) ? parsed : DateTime.MinValue;
            // For example, the name "Ann" with the text "hi" gives "Ann: hi", and "Ann:" gives
            // "Ann:hi". An empty name gives ": hi".
            IEnumerable<string> lines = Chat.Where(m => m.Time >= since)
                .Select(m => m.Name.TrimEnd().EndsWith(":") ? m.Name + m.Text : m.Name + ": " + m.Text);
            List<string> list = lines.ToList();
            // Keeps only the newest Chatmessagescount lines. With 60 matching lines and a count of
            // 50, the first 10 are skipped, and a count of 0 leaves nothing.
            return string.Join("\n", list.Skip(Math.Max(0, list.Count - data.Chatmessagescount)));
        }
    }
}
