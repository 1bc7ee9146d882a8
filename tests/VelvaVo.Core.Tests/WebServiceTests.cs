/*
 * Runs the generated SOAP training-log client and the two OAuth sign-in helpers against a local
 * HTTP server on a free loopback port. The server knows one user, one client secret and one
 * athlete name. xUnit builds a new instance for each test, so each test gets its own server, which
 * Dispose stops. The tests cover synchronous calls, the event-based async pattern with its user
 * state and faults, and the code-exchange and refresh flows, including rejected tokens and
 * secrets. Every wait is capped by Bound, so a silent server fails a test instead of hanging it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Threading;
using System.Threading.Tasks;
using VelvaVo.Core.WebServices;
using VelvaVo.Properties;
using VelvaVo.TrainingPeaksWebServices;
using Xunit;

public class WebServiceTests : IDisposable
{
    private static readonly TimeSpan Bound = TimeSpan.FromSeconds(30);

    private readonly StandInServer server;

    public WebServiceTests()
    {
        // Binding to port 0 makes the OS choose a free port, and stopping the listener frees that
        // port for the server.
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        server = new StandInServer(port, new Dictionary<string, string> { { "ann", "secret" } }, "client-secret", "Ann Rider");
    }

    public void Dispose()
    {
        server.Dispose();
    }

    private ServiceSoapClient Client()
    {
        return new ServiceSoapClient(new BasicHttpBinding(), new EndpointAddress(server.BaseUrl + "/TPWebServices/service.asmx"));
    }

    [Fact]
    public void TrainingLogStoresAndReturnsWorkouts()
    {
        var client = Client();
        Assert.Equal("1.0", client.Version());
        Assert.NotEqual(Guid.Empty, client.AuthenticateAccount("ann", "secret"));

        Workout[] added = client.AddWorkoutsForAthlete("ann", "secret", new[]
        {
            new Workout { WorkoutDay = DateTime.Today, WorkoutTypeDescription = "Bike", PowerAverage = 210, TimeTotalInSeconds = 3600 },
            new Workout { WorkoutDay = DateTime.Today, WorkoutTypeDescription = "Bike", PowerAverage = 180, HeartRateAverage = 130 },
        });
        Workout[] stored = client.GetWorkoutsForAthlete("ann", "secret", DateTime.Today.AddDays(-1), DateTime.Today);

        // The ids returned by the add call match those read back, in the same order.
        Assert.Equal(added.Select(w => w.WorkoutId), stored.Select(w => w.WorkoutId));
        Assert.Equal(new short?[] { 210, 180 }, stored.Select(w => w.PowerAverage));
        Assert.Equal((long?)3600, stored[0].TimeTotalInSeconds);
        Assert.Equal((ushort?)130, stored[1].HeartRateAverage);

        client.DeleteWorkoutsForAthlete("ann", "secret", new[] { stored[0].WorkoutId });
        // Deleting the first workout leaves one for today.
        Assert.Single(client.GetWorkoutsForAthlete("ann", "secret", DateTime.Today, DateTime.Today));
    }

    [Fact]
    public void EventBasedCallAndFaultReachTheCaller()
    {
        var client = Client();
        var done = new TaskCompletionSource<GetWorkoutsForAthleteCompletedEventArgs>();
        // The completed handler runs on another thread, so the result is handed over through a
        // TaskCompletionSource.
        client.GetWorkoutsForAthleteCompleted += (s, e) => done.SetResult(e);
        // The wrong password makes the call fault, and the fault arrives as args.Error rather than
        // as a thrown exception.
        Task.Run(() => client.GetWorkoutsForAthleteAsync("ann", "wrong", DateTime.Today, DateTime.Today, "state"));
        Assert.True(done.Task.Wait(Bound));
        GetWorkoutsForAthleteCompletedEventArgs args = done.Task.Result;
        Assert.Equal("state", args.UserState);
        Assert.IsAssignableFrom<FaultException>(args.Error);

        var version = new TaskCompletionSource<string>();
        client.VersionCompleted += (s, e) => version.SetResult(e.Result);
        Task.Run(() => client.VersionAsync());
        Assert.True(version.Task.Wait(Bound));
        Assert.Equal("1.0", version.Task.Result);

        var fault = Assert.ThrowsAny<FaultException>(() => client.AuthenticateAccount("ann", "wrong"));
        Assert.Contains("Invalid username or password", fault.Message);
    }

    [Fact]
    public async Task SignInServicesExchangeACodeAndNameTheAthlete()
    {
        // Both services' base URLs and secrets are set before any call, because the helpers read
        // them from Settings.
        Settings.Default.StravaBaseUrl = server.BaseUrl;
        Settings.Default.StravaClientSecret = "client-secret";
        Settings.Default.SportTracksBaseUrl = server.BaseUrl;
        Settings.Default.SportTracksClientSecret = "client-secret";

        string stravaToken = await Strava.GetAccessToken("code-1").WaitAsync(Bound);
        Assert.Equal("Ann Rider", await Strava.GetAthleteName(stravaToken).WaitAsync(Bound));
        // The authorization URL is built from the same base URL.
        Assert.StartsWith(server.BaseUrl + "/oauth/authorize?", Strava.GetAuthorizationUrl());

        string refresh = await SportTracks.GetRefreshToken("code-2").WaitAsync(Bound);
        SportTracks.Token token = await SportTracks.RefreshAccessToken(refresh).WaitAsync(Bound);
        Assert.Equal("Ann Rider", await SportTracks.GetAthleteName(token.AccessToken).WaitAsync(Bound));

        // An unknown token and, below, a wrong client secret both surface as HttpRequestException.
        await Assert.ThrowsAsync<System.Net.Http.HttpRequestException>(() => Strava.GetAthleteName("not-a-token").WaitAsync(Bound));
        Settings.Default.StravaClientSecret = "wrong";
        await Assert.ThrowsAsync<System.Net.Http.HttpRequestException>(() => Strava.GetAccessToken("code-3").WaitAsync(Bound));
    }
}
