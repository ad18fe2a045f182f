using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;

namespace VelraTro.Security.Upstream.QianNan.Request
{
    /// <summary>
    /// 人员考勤记录上传请求模型
    /// </summary>
    [PostRequest("api/WorkerAttendance/Add", ContentType = "application/json")]
    public class WorkerAttendanceRequest : BaseRequest
    {
        /// <summary> 
        /// 请求数据
        /// </summary>
        [JsonProperty("requestJson")]
        public WorkerAttendance RequestJson { get; set; }
    }

    /// <summary>
    /// 人员考勤记录上传数据模型
    /// </summary>
    public class WorkerAttendance
    {
        /// <summary>
        /// 身份证号
        /// </summary>
        [JsonProperty("identityCode"), Required]
        public string IdentityCode { get; set; }

        /// <summary>
        /// 监测类型（1：是；0：否）
        /// </summary>
        [JsonProperty("ismonitor"), Required]
        public int Ismonitor { get; set; }

        /// <summary>
        /// 考勤类型（0：进场，1：离场）<br />
        /// ismonitor==0时，存正常考勤类型（上午、下午、加班上午、加班下午）整型[0,1,2,3]<br />
        /// ismonitor==1时，存监测考勤类型：[2,3,(2+3)]
        /// </summary>
        [JsonProperty("type"), Required]
        public int Type { get; set; }

        /// <summary>
        /// 签到时间 格式：yyyyMMddHHmmss
        /// </summary>
        [JsonProperty("checkDate"), Required]
        public string CheckDate { get; set; }

        /// <summary>
        /// 人脸base64图片
        /// </summary>
        [JsonProperty("image"), Required]
        public string Image { get; set; }

        /// <summary>
        /// 考勤方式（ATTEND_FP：指纹，ATTEND_FACE：人脸,ATTEND_CARD：门禁卡 ATTEND_QR：二维码）
        /// </summary>
        [JsonProperty("attendType"), Required]
        public string AttendType { get; set; }

        /// <summary>
        /// 考勤通道
        /// </summary>
        [JsonProperty("channel")]
        public string Channel { get; set; }

        /// <summary>
        /// 经度
        /// </summary>
        [JsonProperty("lng")]
        public decimal Lng { get; set; }

        /// <summary>
        /// 纬度
        /// </summary>
        [JsonProperty("lat")]
        public decimal Lat { get; set; }

        /// <summary>
        /// 其他
        /// </summary>
        [JsonProperty("other")]
        public decimal Other { get; set; }
    }
}
