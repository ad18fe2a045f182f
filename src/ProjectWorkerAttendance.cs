using Newtonsoft.Json;
using System.ComponentModel;

namespace VelraTro.Security.Upstream.QianNan
{
    /// <summary>
    /// 上送工人考勤数据
    /// </summary>
    public class ProjectWorkerAttendance
    {
        /// <summary>
        /// 用工队伍编码
        /// </summary>
        [JsonProperty("teamNo")]
        public string TeamNo { set; get; }

        /// <summary>
        /// 证件号码
        /// </summary>
        [JsonProperty("idCardNumber")]
        public string IdCardNumber { set; get; }

        /// <summary>
        /// 工人出入场类型
        /// </summary>
        /// <remarks>
        /// 进场  IN
        /// 出场  OUT
        /// </remarks>
        [JsonProperty("direction")]
        public string Direction { set; get; }

        /// <summary>
        /// 工人出入场时间
        /// </summary>
        /// <remarks>
        /// 格式为yyyy-MM-dd HH:mm:ss
        /// </remarks>
        [JsonProperty("date")]
        public string Date { set; get; }

        /// <summary>
        /// 照片URL
        /// </summary>
        [JsonProperty("imageUrl")]
        public string ImageUrl { set; get; }

        /// <summary>
        /// 考勤类型
        /// </summary>
        /// <remarks>
        /// 上班  ON_WORK
        /// 下班  OFF_WORK
        /// </remarks>
        [JsonProperty("attendType")]
        public string AttendType { set; get; }

        /// <summary>
        /// 考勤方式
        /// </summary>
        /// <remarks>
        /// 人脸识别      ATTEND_TYPE_FACE
        /// IC卡刷卡     ATTEND_TYPE_CARD
        /// 手机定位       ATTEND_TYPE_LOCATION
        /// 蓝牙           ATTEND_TYPE_BLUETOOTH
        /// NFC             ATTEND_TYPE_NFC
        /// 异常            EXCEPTIONAL_MODE
        /// </remarks>
        [JsonProperty("channel")]
        public string Channel { set; get; }

        /// <summary>
        /// 经度
        /// </summary>
        [JsonProperty("lng", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [DefaultValue(0)]
        public decimal Lng { get; set; }

        /// <summary>
        /// 纬度
        /// </summary>
        [JsonProperty("lat", NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        [DefaultValue(0)]
        public decimal Lat { get; set; }
    }
}
