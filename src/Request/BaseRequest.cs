/*
 * Builds the signed envelope that each request here extends: token, code, a fixed timestamp and a
 * sign, plus, in the generic form, the payload AES-encrypted into requestJson. Set Token and Key
 * before serializing, since Sign and RequestJson are computed from them on every read.
 */
using VelraTro.Security.Model;
using Newtonsoft.Json;
using System;
using System.Security.Cryptography;

namespace VelraTro.Security.Upstream.QianNan.Request
{
    public class BaseRequest : RequestBase
    {
        /// <summary>
        /// Taken once at construction, so Date and the Sign built from it stay the same across
        /// repeated serialization.
        /// </summary>
        private readonly DateTime _now;

        public BaseRequest()
        {
            _now = DateTime.Now;
            Code = "YOUR_PLATFORM_CODE";
        }

        [JsonIgnore]
        [NotParameter]
        public override Uri EndPointBaseUri { get; set; }

        [JsonProperty("token")]
        public virtual string Token { get; set; }

        [JsonIgnore]
        [NotParameter]
        public virtual string Key { get; set; }

        [JsonProperty("code")]
        public virtual string Code { get; set; }

        [JsonProperty("date")]
        public virtual string Date { get { return _now.ToString("yyyy-MM-dd HH:mm:ss"); } }

        /// <summary>
        /// Token, Key, Code and Date are joined without separators, hashed by MD5_32 and
        /// lowercased; Key is never sent but still enters the sign.
        /// </summary>
        [JsonProperty("sign")]
        public virtual string Sign { get { return EncryptHelper.MD5_32(Token + Key + Code + Date).ToLower(); } }
    }

    public class BaseRequest<TData> : BaseRequest
    {
        public BaseRequest(TData data)
        {
            // Data keeps its default unless HasVal accepts the argument.
            if (data.HasVal())
            { Data = data; }
        }

        public BaseRequest() : this(default(TData)) { }

        [JsonIgnore]
        [NotParameter]
        public TData Data { get; set; }

        [JsonProperty("requestJson")]
        public string RequestJson { get { return AesEncrypt.Encrypt(JsonConvert.SerializeObject(Data), Key + Token.Left(8), CipherMode.CBC, null); } }
    }
}
