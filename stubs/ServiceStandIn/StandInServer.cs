// Stand-in for the online services, which can't be had here: the SOAP training log that
// ServiceSoapClient calls and the Strava and SportTracks sign-in and athlete calls. One small HTTP server on
// 127.0.0.1 answers them from what it was sent and what it stores:
//   SOAP (POST, any path): Version, AuthenticateAccount, AddWorkoutsForAthlete,
//   GetWorkoutsForAthlete (the workouts whose WorkoutDay lies from startDate to endDate) and
//   DeleteWorkoutsForAthlete; a wrong password gets a SOAP fault, a request it can't read a 400.
//   Strava: POST /oauth/token, GET /api/v3/athlete.  SportTracks: POST /oauth2/token,
//   GET /api/v2/user.  A token is issued for any code when the client secret is right.
// Start: dotnet run --project stubs/ServiceStandIn -- PORT USER PASSWORD CLIENTSECRET ATHLETE
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using System.Web;
using System.Xml.Linq;

public sealed class StandInServer : IDisposable
{
    private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
    private static readonly XNamespace Log = "http://www.trainingpeaks.com/TPWebServices/";

    private readonly HttpListener listener = new HttpListener();
    private readonly Dictionary<string, string> passwords;
    private readonly string clientSecret;
    private readonly string athleteName;
    private readonly Dictionary<string, List<XElement>> workouts = new Dictionary<string, List<XElement>>();
    private readonly HashSet<string> accessTokens = new HashSet<string>();
    private readonly HashSet<string> refreshTokens = new HashSet<string>();
    private int lastWorkoutId;

    public StandInServer(int port, Dictionary<string, string> passwords, string clientSecret, string athleteName)
    {
        this.passwords = passwords;
        this.clientSecret = clientSecret;
        this.athleteName = athleteName;
        BaseUrl = "http://127.0.0.1:" + port;
        listener.Prefixes.Add(BaseUrl + "/");
        listener.Start();
        Task.Run(Serve);
    }

    public string BaseUrl { get; private set; }

    public static void Main(string[] args)
    {
        using (new StandInServer(int.Parse(args[0]), new Dictionary<string, string> { { args[1], args[2] } }, args[3], args[4]))
        {
            Console.WriteLine("Listening on 127.0.0.1:" + args[0] + "; press Enter to stop.");
            Console.ReadLine();
        }
    }

    public void Dispose()
    {
        listener.Close();
    }

    private async Task Serve()
    {
        while (listener.IsListening)
        {
            HttpListenerContext context;
            try
            {
                context = await listener.GetContextAsync();
            }
            catch (HttpListenerException)
            {
                return;
            }
            catch (ObjectDisposedException)
            {
                return;
            }
            string body = new StreamReader(context.Request.InputStream).ReadToEnd();
            int status = 200;
            string answer, type = "application/json";
            lock (workouts)
            {
                string path = context.Request.Url.AbsolutePath;
                if (path == "/oauth/token" || path == "/oauth2/token")
                {
                    answer = Token(HttpUtility.ParseQueryString(body), out status);
                }
                else if (path == "/api/v3/athlete" || path == "/api/v2/user")
                {
                    string token = (context.Request.Headers["Authorization"] ?? string.Empty).Replace("Bearer ", string.Empty);
                    string[] names = athleteName.Split(' ');
                    answer = !accessTokens.Contains(token) ? Refused(out status)
                        : path == "/api/v2/user" ? JsonSerializer.Serialize(new { name = athleteName })
                        : JsonSerializer.Serialize(new { firstname = names[0], lastname = string.Join(" ", names.Skip(1)) });
                }
                else
                {
                    type = "text/xml; charset=utf-8";
                    try
                    {
                        answer = SoapAnswer(XDocument.Parse(body), out status);
                    }
                    catch (Exception e)
                    {
                        // Not a SOAP call (a browser's GET of the sign-in page, say): an error answer.
                        status = 400;
                        type = "text/plain";
                        answer = "The stand-in cannot read this request: " + e.Message;
                    }
                }
            }
            byte[] bytes = Encoding.UTF8.GetBytes(answer);
            context.Response.StatusCode = status;
            context.Response.ContentType = type;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
    }

    private static string Refused(out int status)
    {
        status = 401;
        return "{\"message\":\"Authorization Error\"}";
    }

    private string Token(System.Collections.Specialized.NameValueCollection form, out int status)
    {
        status = 200;
        if (form["client_secret"] != clientSecret
            || (form["grant_type"] == "refresh_token" && !refreshTokens.Contains(form["refresh_token"]))
            || (form["grant_type"] == "authorization_code" && string.IsNullOrEmpty(form["code"])))
        {
            return Refused(out status);
        }
        string access = Guid.NewGuid().ToString("N");
        string refresh = form["refresh_token"] ?? Guid.NewGuid().ToString("N");
        accessTokens.Add(access);
        refreshTokens.Add(refresh);
        // Strava's token answer also gives expires_at and expires_in, and its access tokens
        // expire. This stub sends neither, and every token it issued stays valid until it stops.
        return JsonSerializer.Serialize(new { access_token = access, refresh_token = refresh, token_type = "Bearer" });
    }

    private string SoapAnswer(XDocument request, out int status)
    {
        status = 200;
        XElement call = request.Root.Element(Soap + "Body").Elements().First();
        string operation = call.Name.LocalName;
        string user = (string)call.Element(Log + "username");
        object result;
        if (operation != "Version" && (user == null || !passwords.TryGetValue(user, out string password) || password != (string)call.Element(Log + "password")))
        {
            status = 500;
            return Envelope(new XElement(Soap + "Fault",
                new XElement("faultcode", "soap:Client"),
                new XElement("faultstring", "Invalid username or password.")));
        }
        if (!workouts.ContainsKey(user ?? string.Empty))
        {
            workouts[user ?? string.Empty] = new List<XElement>();
        }
        List<XElement> stored = workouts[user ?? string.Empty];
        switch (operation)
        {
            case "Version":
                result = "1.0";
                break;
            case "AuthenticateAccount":
                result = Guid.NewGuid().ToString();
                break;
            case "AddWorkoutsForAthlete":
                List<XElement> added = call.Element(Log + "workouts").Elements().Select(w => new XElement(w)).ToList();
                foreach (XElement workout in added)
                {
                    workout.SetElementValue(Log + "WorkoutId", ++lastWorkoutId);
                }
                stored.AddRange(added);
                result = added;
                break;
            case "GetWorkoutsForAthlete":
                DateTime from = ((DateTime)call.Element(Log + "startDate")).Date, to = ((DateTime)call.Element(Log + "endDate")).Date;
                result = stored.Where(w => w.Element(Log + "WorkoutDay") != null
                    && ((DateTime)w.Element(Log + "WorkoutDay")).Date >= from && ((DateTime)w.Element(Log + "WorkoutDay")).Date <= to).ToList();
                break;
            case "DeleteWorkoutsForAthlete":
                HashSet<string> ids = new HashSet<string>(call.Element(Log + "workoutIds").Elements().Select(i => i.Value));
                stored.RemoveAll(w => ids.Contains((string)w.Element(Log + "WorkoutId")));
                result = null;
                break;
            default:
                status = 500;
                return Envelope(new XElement(Soap + "Fault",
                    new XElement("faultcode", "soap:Client"),
                    new XElement("faultstring", "The stand-in does not answer " + operation + ".")));
        }
        XElement response = new XElement(Log + (operation + "Response"));
        if (result != null)
        {
            response.Add(new XElement(Log + (operation + "Result"), result));
        }
        return Envelope(response);
    }

    private static string Envelope(XElement content)
    {
        return new XDocument(new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(Soap + "Body", content))).ToString();
    }
}
