/*
 * A named file sent upstream as JSON with name and data fields, where data carries a Base64 data
 * URI. The static helpers build each attachment around one built-in JPEG: Default names it
 * default.jpg, and GetDefault appends .jpg to the given name, so "worker" becomes worker.jpg and a
 * null name becomes .jpg. Each call returns a new object, so callers can change Name or Data
 * without affecting other users. Project teams use this type for entry attachments and payrolls
 * use it for attachment lists.
 */
using Newtonsoft.Json;

namespace VelraTro.Security.Upstream.QianNan
{
    /// <summary>
    /// 文件
    /// </summary>
    public class Attachment
    {
        /// <summary>
        /// 图片资源
        /// </summary>
        [JsonProperty("name")]
        public virtual string Name { get; set; }

        #region 默认图片

        /// <summary>
        /// A complete data URI in the format Data expects: a JPEG MIME prefix followed by the
        /// Base64 payload. Default and GetDefault both use this one constant, so every default
        /// attachment has identical content and differs only in Name. To replace the image, replace
        /// the whole string, prefix included, and keep the payload valid Base64.
        /// </summary>
        private const string _defaultData = "data:image/jpeg;base64,/9j/4AAQSkZJRgABAQAASABIAAD/4QBARXhpZgAATU0AKgAAAAgAAYdpAAQAAAABAAAAGgAAAAAAAqACAAQAAAABAAAAZKADAAQAAAABAAAAewAAAAD/7QA4UGhvdG9zaG9wIDMuMAA4QklNBAQAAAAAAAA4QklNBCUAAAAAABDUHYzZjwCyBOmACZjs+EJ+/8AAEQgAewBkAwERAAIRAQMRAf/EAB8AAAEFAQEBAQEBAAAAAAAAAAABAgMEBQYHCAkKC//EALUQAAIBAwMCBAMFBQQEAAABfQECAwAEEQUSITFBBhNRYQcicRQygZGhCCNCscEVUtHwJDNicoIJChYXGBkaJSYnKCkqNDU2Nzg5OkNERUZHSElKU1RVVldYWVpjZGVmZ2hpanN0dXZ3eHl6g4SFhoeIiYqSk5SVlpeYmZqio6Slpqeoqaqys7S1tre4ubrCw8TFxsfIycrS09TV1tfY2drh4uPk5ebn6Onq8fLz9PX29/j5+v/EAB8BAAMBAQEBAQEBAQEAAAAAAAABAgMEBQYHCAkKC//EALURAAIBAgQEAwQHBQQEAAECdwABAgMRBAUhMQYSQVEHYXETIjKBCBRCkaGxwQkjM1LwFWJy0QoWJDThJfEXGBkaJicoKSo1Njc4OTpDREVGR0hJSlNUVVZXWFlaY2RlZmdoaWpzdHV2d3h5eoKDhIWGh4iJipKTlJWWl5iZmqKjpKWmp6ipqrKztLW2t7i5usLDxMXGx8jJytLT1NXW19jZ2uLj5OXm5+jp6vLz9PX29/j5+v/bAEMAAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAf/bAEMBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAf/dAAQADf/aAAwDAQACEQMRAD8A/uQr0DnCgAoAKACgAoAKACgAoAKACgAoAKAP/9D+5CvQOcKACgAoAKACgAoAKACgAoAKACgAoA//0f7kK9A5woAKACgAoAKACgAoAKACgAoAKACgD//S/uQr0DnCgAoAKAGSSJEjyyukccaNJJJIwRI0QFnd3YhVRVBZmYgKASSAM0AeG69+0Z8MNDuns4tSvtfuI38p18P2JvIfMzjbFeXM1nZXOTwr2txcRt0DZAFaKlN9OVd3/Tat5/hqzN1YLrf0/pfn9xt6V8avA19EJdTvk8KswBS18S6n4ctdQORnE2m6fruqX9kw6FNQt7N+OnQsOlLZK/mk7fe9H8hqpHrp6uN/u/r8j0LR/EOg+IYWuNB1rStZgQqJJNLv7W+WJmGVWU20snlOQD8kgRuDwMHdDTW6a9U1+f8AX3opNPVNP0NikMKACgAoAKAP/9P+5CvQOcKACgBkpdY3aJUeQKSiyyGKMsOgeRY5ii+rCJ8ddrYIUA/Pz48/GDU9cuLzwVpk4ttKhuw+s/ZL2C7W4uII47f+y472yYw3WmRzQPqPJWSaa7ihvbazubB7ZOqnTStJ79Lq3zt36fK60aOWrNu8VtfW2vbS/Xvtvvc+Xa2MQoA6Hwv4l1LwlrVprmlSFLu0bIAmuYFkTcrNFI1pcW0rRuVG+JpDDKv7u4imhd4nTSkrPb7/AOv67FRk4u6/r8/600vc/TH4W/FnQfibprtZhrDXLGKNtV0W4kV5oQx2C7tJVVFvLF3+XzljieGRljuIYS8Jl45wcHrqu51wmprs+q/roerVBYUAFABQB//U/uQr0DnCgAoA+Q/2pvH2paRa6T4I0m5ls/7atJtR1uaF2jmm03zXtLWwDqQwt7uaK8a8UFTKlvFCSYZbiN96ME7yetnZeu9/l0+9bGFabSUV139NrfO/4ebPivRtEvddkvILBfNubSwlv1gH37hYZ7aJ4ouQDLtnLxryZCnlKN7rW8pxhZy0Tly37N9X5afLqYRi5Xtule3ezWn4/wBXMl0eN3jkRo5EZkdHUq6OpIZHVgGVlIIZSAQQQQMYqiR8UM0xcQxSzGOOSaQRRvIY4Yl3SyvsDbY41+aSRsIijLEDlQCKgDp/BvirUfBXiXSvEmmOwuNNuUkkh3FY7y0f5Lyxmx1iurdnhY4JQssqYkjRlmUVJNPr+H9f1uVGXLJNdPlfy/r9T9d7G8g1Gys9QtW32t/a295bP03wXUKTwtgEgbo5FPBPXqetcLVtOq0O5a69/wCvL8vuLVABQAUAf//V/uQr0DnCgAoA+QP2tNNtk0Pw/rEdpH9sutVg026vtpMxtrGz1i6sLQOSRHGsuo6lMyoFMzMpkLeREE3oPVq/S6Xra7/BenzMK60T87X9L2/N/wBI8P8AhPobW9pd69OuGvv9Dss/e+ywyZuZMhj8s1zGkYVlVlNoWG5JFK54qd7U1095+Ttovud+n6yKMWk5P7Wi6aL87u23byPTLzRNH1CTzr7StOu5sBfOubK2mmKr91TM8ZkKL/ChcqMnAGTXPGpOKtGcktrX0S8k9vlb/ErGrhGW6Tffr9+5PBp+n2sL21rYWVtbyHMlvb2tvBA7YxueKKNI2YgDLMpJ6kknNJzm2m5SbWzu7r03t8n947JKySS7JL11tvr/AFuJd6bp99Cbe9sbS6hI/wBXPBFIo+XaGQMp2OoPyOhV0xlGBAKNTmndTkn6t/eno/R322dkg5Y/yprtb+rfLX7z5n8Y+GV0PxENNsQz29+sFxp8bMXkRbqV4Bbs53FjHcRSJGWLO0PlNIWkZjXoUantIXe6fLL1Vn+KafS22u5yVIcsrLaWq6eVvk1/V2fq94f0oaFoGh6IJTONG0jTdKEzdZhp9lBaCU+8gh3n3auVu7b7tv7zrSskuyS+416QwoAKAP/W/uQr0DnCgAoA+df2h4017w2fCcVr5t+RDr1jcM+0RXVq9zBBBEvCtJdwm9tGeR0SEXEch3AMKcKnJUV9no32u9+mzWvvfduROPNFrruv6/4f5bnk+jWyWekaXaxghINPtIhldpOyCMEsvBDMcs2RuLElsEmsajvOb/vP89O3Ty+4qOkYrsl+W/Xfff7zSqBhQAUAcJqNil78RPCFxJbi5ttBRNcv4S/lLLFa36SWdu0myTi5u4PLZNpYwC4dQ2xwvVSnyUJvvKy820tPkrvp+SllKPNUhrold6X0T0+96ar79T9ArK6S+s7S9iDLHeW0F1Gr43KlxEkqBsZG4K4BwcZ6ZqVrr3/ry/L7jUs0AFABQB//1/7kK9A5woAKAPNPiL4XudatbfUdOjaa+09XSS3QZkubRjvIiHV5oHBZIlw0iyyBN8gRGicb6rdf13X5O+2gf1/X/DfcfPskckTskqPHIpIdJFZHVu4ZWwwOeuR9cVkH9f1/X5DKACgAoA6Dw34UvPEGoqLe2eKGTyFv9S8rCRWsLSMqmVgBK6+bMba3BP7yWRwER53qkpSsuibf32v1V27d9u9g03t6vv2XSy/zbvraP1XDDHbwxW8KhIoIo4YkHRI4kCIo9lUAfhWwEtABQAUAf//Q/uQr0DnCgAoAKAPKvitpmnDQ28RXVzb2D6SYIprq4YRRS213dRWsUEsuCsZW6uI2ikk2xR75vMZEcyJMouVuVXfbv8/y0l1C9t/TXz0/NnglYgFAG/4W0ZfEWuwaT9ojixBJf3S+Yon/ALPt5oIZ3hQ5LMZbiCFW2lUeUO+VRhTSu/Lq/wCmtd+v32Yf1/X4H1ZBBDbQw29vGsUEEaQwxIMLHFGoREUc4CqABz25zmtwJaACgAoAKAP/0f7kK9A5woAKACgDD8beE7jxJ4K1OO2i+1XKuk8ViVDreQW5IubcxYbzXkiaUxREESSRpGATKCuc5NNJdLO6dmn93p1+WiYaWd/6/pX7/jePxRHpOp6UfL0i9jexTaiaTqwmkS1VPl8mx1CN2uraFV2okFzDfRwqgjgWFPlUc4y+OOv80NG/NxtZu/VcvmnZcspOOzuuz6ejurJefN5cuxZB8QzDYyaRp+cgzRT3eqvt/wBiKS10pFfHIZ3lRWxuilAKvPuL+aXyjH7/AI766W9262a3Hq+iXz5vu0jbv1897S9h+Cnhe4m8VfbIFnnt4IJ31vU7h8zTCa3litIDKFSJSbhleC0hjit4YkneKBNrbxzenRLSKWyv8rt93LV6JvRMaWj1b83/AFp10XmfSFzCbeeWEnPluVB9V6qfqVIPtmtU7pP+vyX5feBBTAKACgAoA//S/uQr0DnCgAoAKACgAoAKACgAoAKACgAoAKAP/9k=";

        /// <summary>
        /// 默认附件
        /// </summary>
        public static Attachment Default { get { return new Attachment { Name = "default.jpg", Data = _defaultData }; } }

        /// <summary>
        /// 按名称获取附件
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static Attachment GetDefault(string name) { return new Attachment { Name = name + ".jpg", Data = _defaultData }; }

        #endregion 默认图片

        /// <summary>
        /// 图片BASE64格式，如：data:image/jpeg; base64,xxxxxx
        /// </summary>
        [JsonProperty("data")]
        public virtual string Data { get; set; }
    }
}
