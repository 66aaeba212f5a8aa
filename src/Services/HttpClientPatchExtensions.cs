/*
 * Adds a PATCH call to HttpClient.
 */
using System.Net.Http;
using System.Threading.Tasks;

namespace Gestao.Services
{
    /// <summary>
    /// HttpClient.PatchAsync, which .NET Framework 4.8 lacks.
    /// </summary>
    internal static class HttpClientPatchExtensions
    {
        /// <summary>
        /// Builds a PATCH request that carries the content and returns the task from SendAsync.
        /// </summary>
        public static Task<HttpResponseMessage> PatchAsync(this HttpClient client, string requestUri, HttpContent content) =>
            client.SendAsync(new HttpRequestMessage(new HttpMethod("PATCH"), requestUri) { Content = content });
    }
}
