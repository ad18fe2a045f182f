/*
 * Dependency-injection registration for the QianNan real-name service: a named HttpClient, keyed
 * by RealNameService.ProviderName and wrapped in a Polly retry policy, plus a transient binding
 * from BaseRealNameService to RealNameService.
 */
using Polly;
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using VelraTro.Security.Upstream.Abstractions.Model;
using VelraTro.Security.Upstream.QianNan;

namespace Microsoft.Extensions.DependencyInjection
{
    public static class ServiceCollectionExtensions
    {
        /// <summary>
        /// Status codes that trigger a retry. 404 is listed along with timeouts and server errors,
        /// so a missing resource is also retried before its response is returned.
        /// </summary>
        private static readonly HttpStatusCode[] httpStatusCodesWorthRetrying =
        {
            HttpStatusCode.NotFound,
            HttpStatusCode.RequestTimeout,
            HttpStatusCode.InternalServerError,
            HttpStatusCode.BadGateway,
            HttpStatusCode.ServiceUnavailable,
            HttpStatusCode.GatewayTimeout
        };

        /// <summary>
        /// Registers the provider as BaseRealNameService, with its named HttpClient retrying the
        /// status codes worth retrying.
        /// </summary>
        public static IServiceCollection AddQianNanRealNameService(this IServiceCollection services)
        {
            // Up to three retries after 100, 200 and 400 ms, so at most four attempts. Thrown
            // exceptions are not handled by this policy, and after the last retry the final
            // response is returned unchanged.
            services.AddHttpClient(RealNameService.ProviderName)
                .AddPolicyHandler(Policy
                    .HandleResult<HttpResponseMessage>(response => httpStatusCodesWorthRetrying.Contains(response.StatusCode))
                    .WaitAndRetryAsync(new[] { TimeSpan.FromMilliseconds(100), TimeSpan.FromMilliseconds(200), TimeSpan.FromMilliseconds(400) }));
            // Transient, so each resolution creates a new service instance.
            services.AddTransient<BaseRealNameService, RealNameService>();
            return services;
        }
    }
}
