/*
 * Builds a RestEase client for the portal timetable interface, with an HTTP handler that rewrites
 * each outgoing request before it is sent. The base address and timeout come from the arguments.
 */
using System.Net.Http.Headers;
using RestEase;
using RestEase.Implementation;

namespace UntisProvider;

public static class PortalClient
{
    public static IPortalTimeTable Create(string basePath, string apiKey, Version version, TimeSpan httpTimeout)
    {
        var modifyingHandler = new ModifyingClientHttpHandler((request, _) => RequestModifier(request, apiKey, version))
        {
            InnerHandler = new HttpClientHandler()
        };
        return RestClient.For<IPortalTimeTable>(new HttpClient(modifyingHandler)
        {
            BaseAddress = new Uri(basePath),
            Timeout = httpTimeout
        });
    }

    private static void AddApiKey(string apiKey, HttpRequestMessage request)
    {
        // The header is rewritten only when the request already carries one; its scheme is kept
        // and its parameter becomes the api key.
        AuthenticationHeaderValue? authorization = request.Headers.Authorization;
        if (authorization is null)
        {
            return;
        }
        request.Headers.Authorization = new AuthenticationHeaderValue(authorization.Scheme, apiKey);
    }

    private static void AddUserAgentVersion(Version version, HttpRequestMessage request)
    {
        ProductInfoHeaderValue? existingAgent = request.Headers.UserAgent?.FirstOrDefault();
        if (existingAgent is null)
        {
            return;
        }
        // Clear drops every User-Agent entry, so only the first product name survives, now paired
        // with the given version.
        request.Headers.UserAgent.Clear();
        request.Headers.UserAgent.Add(
            new ProductInfoHeaderValue(existingAgent.Product!.Name, version.ToString()));
    }

    private static Task RequestModifier(HttpRequestMessage request, string apiKey, Version version)
    {
        AddApiKey(apiKey, request);
        AddUserAgentVersion(version, request);
        return Task.CompletedTask;
    }
}
