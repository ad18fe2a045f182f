// Stands in for the larger platform's provider abstractions, message bus and mapping libraries
// (VelraTro.Security.Upstream.Abstractions, VelraTro.CAP, VelraTro.AutoMapper). Not the platform's own
// code; written from the provider's calls.
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using VelraTro.CAP;
using VelraTro.Security.Model;
using VelraTro.Security.Model.Labor;

namespace VelraTro.CAP
{
    /// <summary>
    /// Publishes messages to the larger platform.
    /// </summary>
    public interface ICapPublisher
    {
        Task PublishAsync<T>(string name, T contentObj, CancellationToken cancellationToken = default);
    }
}

namespace VelraTro.AutoMapper
{
    public abstract class AutoMapperConfiguration
    {
        public abstract void Configure();
    }
}

namespace VelraTro.Security.Upstream.Abstractions.Model
{
    /// <summary>
    /// Names the upstream platform a provider pushes to.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ProviderAttribute : Attribute
    {
        public ProviderAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    /// <summary>
    /// A push that cannot go on.
    /// </summary>
    public class FailException : Exception
    {
        public FailException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// Where and as whom a provider pushes.
    /// </summary>
    public class AuthInfo
    {
        public string EndPoint { get; set; }

        public string AppKey { get; set; }

        public string AppSecret { get; set; }

        /// <summary>
        /// The organisation's id on the upstream platform.
        /// </summary>
        public string OrgOutId { get; set; }
    }

    /// <summary>
    /// An upstream provider: pushes a project's data to one platform and writes the platform's
    /// ids back.
    /// </summary>
    public abstract class BaseRealNameService
    {
        /// <summary>
        /// Name of the message that writes an upstream result back to the larger platform.
        /// </summary>
        public const string WriteResultMessage = "VelraTro.Security.Upstream.WriteResult";

        private readonly ICapPublisher _capPublisher;

        protected BaseRealNameService(ICapPublisher capPublisher, IWebHostEnvironment env, ILoggerFactory loggerFactory)
        {
            _capPublisher = capPublisher;
        }

        public abstract Task<bool> PushProjectAsync(IEnumerable<PushProjectRequest> request, AuthInfo auth, CancellationToken cancellationToken = default);

        public abstract Task<bool> PushPersonnelAsync(IEnumerable<PushPersonnelRequest> request, AuthInfo auth, CancellationToken cancellationToken = default);

        public abstract Task<bool> PushSalaryAsync(IEnumerable<PushSalaryRequest> request, AuthInfo auth, CancellationToken cancellationToken = default);

        /// <summary>
        /// Publishes the result of one upstream call with the entity it was made for (and the
        /// platform id in its OutId).
        /// </summary>
        protected Task SyncWriteResult<TEntity>(UpstreamResult result, TEntity entity)
        {
            return _capPublisher.PublishAsync(WriteResultMessage, new
            {
                result.Code,
                result.Message,
                result.IsSuccessful,
                Entity = entity
            });
        }
    }
}
