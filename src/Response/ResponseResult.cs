/*
 * Wraps a response in a code, a message, a timestamp, a success flag and a typed Result.
 */
using VelraTro.Security.Model;
using Newtonsoft.Json;
using System;

namespace VelraTro.Security.Upstream.QianNan.Response
{
    public class ResponseResult<TResultData> : ResponseBase
    {
        [JsonProperty("code")]
        public int Code { get; set; }

        [JsonProperty("message")]
        public string Message { get; set; }

        [JsonProperty("result")]
        public TResultData Result { get; set; }

        [JsonProperty("timestamp")]
        public DateTime Timestamp { get; set; }

        [JsonProperty("success")]
        public bool Success { get; set; }

        /// <summary>
        /// Both checks must pass. Success true with code 500 still counts as failed, and so does
        /// code 200 with success false.
        /// </summary>
        [JsonIgnore]
        public override bool IsSuccessful
        {
            get
            {
                return Success && Code == 200;
            }
        }
    }
}
