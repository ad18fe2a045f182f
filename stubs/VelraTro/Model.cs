// Stands in for the larger platform's security model library (VelraTro.Security.Model): the request
// and response bases and attributes that the provider's requests build on. Not the platform's own
// code; written from its callers.
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using System;

namespace VelraTro
{
    /// <summary>
    /// The path, under the endpoint's base address, to which a request is posted.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public class PostRequestAttribute : Attribute
    {
        public PostRequestAttribute(string path)
        {
            Path = path;
        }

        public string Path { get; }

        public string ContentType { get; set; } = "application/json";
    }
}

namespace VelraTro.Security.Model
{
    /// <summary>
    /// Marks a request property that is not a parameter of the call.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class NotParameterAttribute : Attribute
    {
    }

    public abstract class RequestBase
    {
        [JsonIgnore]
        public virtual Uri EndPointBaseUri { get; set; }

        [JsonIgnore]
        public ILogger Logger { get; set; }

        [JsonIgnore]
        public IServiceProvider Service { get; set; }
    }

    public abstract class ResponseBase
    {
        public abstract bool IsSuccessful { get; }
    }

    public class UpstreamResult
    {
        public virtual string Code { get; set; }

        public virtual string Message { get; set; }

        public virtual bool IsSuccessful { get; set; }
    }
}
