// Stands in for the larger platform's common library (VelraTro): the extension methods that the
// provider calls. Not the platform's own code; written from its callers.
using Microsoft.AspNetCore.StaticFiles;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using VelraTro.Security.Model;

namespace VelraTro
{
    public static class Extensions
    {
        /// <summary>
        /// Environment variable holding the file store's base address, against which relative
        /// image paths are resolved.
        /// </summary>
        public const string FileBaseAddressVariable = "VELRATRO_FILE_BASE_ADDRESS";

        private static readonly FileExtensionContentTypeProvider _contentTypes = new FileExtensionContentTypeProvider();

        /// <summary>
        /// False for null, a blank string, an empty sequence and a default DateTime.
        /// </summary>
        public static bool HasVal(this object value)
        {
            switch (value)
            {
                case null: return false;
                case string s: return !string.IsNullOrWhiteSpace(s);
                case DateTime d: return d != default;
                case IEnumerable e: return e.GetEnumerator().MoveNext();
                default: return true;
            }
        }

        public static bool IsEmpty(this string value) => string.IsNullOrWhiteSpace(value);

        /// <summary>
        /// The first <paramref name="length"/> characters, or the whole string when it is shorter.
        /// </summary>
        public static string Left(this string value, int length)
        {
            if (value == null) return null;
            return value.Length <= length ? value : value.Substring(0, length);
        }

        /// <summary>
        /// The member's [Description], else its name (a value that is no member gives its number).
        /// </summary>
        public static string GetText(this Enum value)
        {
            var field = value.GetType().GetField(value.ToString());
            return field?.GetCustomAttribute<DescriptionAttribute>()?.Description ?? value.ToString();
        }

        /// <summary>
        /// An absolute URL unchanged; a relative path resolved against the file store's base address.
        /// </summary>
        public static string ImageAbsoluteUri(this string path)
        {
            if (path.IsEmpty() || Uri.IsWellFormedUriString(path, UriKind.Absolute)) return path;
            var baseAddress = Environment.GetEnvironmentVariable(FileBaseAddressVariable);
            return baseAddress.IsEmpty() ? path : new Uri(new Uri(baseAddress), path).ToString();
        }

        /// <summary>
        /// The MIME type of a file extension (".png" or "png"), application/octet-stream when unknown.
        /// </summary>
        public static string ContentType(this string extension)
        {
            return _contentTypes.TryGetContentType("a." + (extension ?? string.Empty).TrimStart('.'), out var contentType) ? contentType : "application/octet-stream";
        }

        /// <summary>
        /// Scales the image in <paramref name="bytes"/> to fit <paramref name="size"/>; with
        /// <paramref name="keepRatio"/> its proportions are kept.
        /// </summary>
        public static Image Zoom(this byte[] bytes, Size size, bool keepRatio)
        {
            using var stream = new MemoryStream(bytes);
            using var source = Image.FromStream(stream);
            int width = size.Width, height = size.Height;
            if (keepRatio)
            {
                var ratio = Math.Min((double)size.Width / source.Width, (double)size.Height / source.Height);
                width = Math.Max(1, (int)Math.Round(source.Width * ratio));
                height = Math.Max(1, (int)Math.Round(source.Height * ratio));
            }
            var result = new Bitmap(width, height);
            using (var graphics = Graphics.FromImage(result))
            {
                graphics.Clear(Color.White);
                graphics.DrawImage(source, 0, 0, width, height);
            }
            return result;
        }

        /// <summary>
        /// Encodes the image in <paramref name="format"/>; JPEG at the given quality.
        /// </summary>
        public static byte[] ToBytes(this Image image, ImageFormat format, long quality)
        {
            using var stream = new MemoryStream();
            var codec = ImageCodecInfo.GetImageEncoders().FirstOrDefault(c => c.FormatID == format.Guid);
            if (codec != null && format.Guid == ImageFormat.Jpeg.Guid)
            {
                using var parameters = new EncoderParameters(1);
                parameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, quality);
                image.Save(stream, codec, parameters);
            }
            else
            {
                image.Save(stream, format);
            }
            return stream.ToArray();
        }

        /// <summary>
        /// Posts the request to its endpoint and path, with the body serialized with
        /// <paramref name="settings"/>, and reads the answer as <typeparamref name="T"/>.
        /// A non-success status throws.
        /// </summary>
        public static async Task<T> ExecuteAsyc<T>(this HttpClient client, RequestBase request, JsonSerializerSettings settings)
        {
            var attribute = request.GetType().GetCustomAttribute<PostRequestAttribute>()
                ?? throw new InvalidOperationException($"{request.GetType().FullName} has no PostRequest path");
            var uri = new Uri(request.EndPointBaseUri, attribute.Path);
            using var content = new StringContent(JsonConvert.SerializeObject(request, settings), Encoding.UTF8, attribute.ContentType);
            using var response = await client.PostAsync(uri, content);
            response.EnsureSuccessStatusCode();
            return JsonConvert.DeserializeObject<T>(await response.Content.ReadAsStringAsync(), settings);
        }
    }

    public static class EncryptHelper
    {
        /// <summary>
        /// The 32 hex digits of MD5 over the UTF-8 bytes of <paramref name="value"/>.
        /// </summary>
        public static string MD5_32(string value)
        {
            return Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(value ?? string.Empty)));
        }
    }
}
