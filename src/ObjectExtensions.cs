/*
 * Internal helpers for building upstream payloads: trimming strings, deep-copying objects through
 * JSON, and mapping local attendance ways and numeric invite types to the upstream's code strings.
 */
using System;
using VelraTro.Security.Model.Enums.Common;
using Newtonsoft.Json;

namespace VelraTro.Security.Upstream.QianNan
{
    internal static class ObjectExtensions
    {
        /// <summary>
        /// Returns null whenever HasVal reports no value, and otherwise a trimmed copy, so "  abc "
        /// becomes "abc".
        /// </summary>
        public static string Value(this string value)
        {
            if (!value.HasVal())
            {
                return null;
            }

            return value.Trim();
        }

        public static T Clone<T>(this T obj)
        {
            // Round-trips through Json.NET, so the copy holds only what serialization writes and
            // reads back, with JsonProperty settings applied; a null input gives default(T).
            return JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(obj));
        }

        public static string ConvertToAttendType(this AttendWay attendWay)
        {
            switch (attendWay)
            {
                case AttendWay.FACE:
                    return "001"; //人脸识别                
                case AttendWay.CARD:
                    return "002"; //考勤卡                
                case AttendWay.ID_CARD:
                    return "005"; //身份证
                case AttendWay.MANUAL:
                    return "012"; //手动补录
                case AttendWay.APP:
                    return "014"; //APP
                case AttendWay.IRIS:
                    return "013"; //虹膜识别
                // Any AttendWay not listed above, including an undefined enum value, maps to
                // "011".
                default:
                    return "011"; //二维码签到
            }
        }

        public static string ConvertToInviteType(this long inviteType)
        {
            switch (inviteType)
            {
                case 1:
                case 2:
                case 3:
                case 5:
                case 11:
                    return "03"; //约谈

                case 4:
                case 6:
                case 12:
                    return "04"; //查看处罚

                case 7:
                    return "05"; //正式谈话

                case 8:
                    return "01"; //约谈通知

                case 9:
                    return "02"; //确认约谈

                case 10:
                    return "06"; //调岗

                // Zero, negative numbers and anything above 12 share the "04" code with 4, 6 and
                // 12.
                default:
                    return "04"; //查看处罚
            }
        }
    }
}
