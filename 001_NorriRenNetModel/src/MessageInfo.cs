/*
 * Generic reply envelope from the server: a numeric status code, a message, and an untyped body
 * that each caller must convert itself.
 */
namespace NorriRen.Net.Model
{
    /// <summary>
    /// OTA升级接口 返回错误码
    /// </summary>
    public class MessageInfo
    {
        /// <summary>
        /// 0-成功
        /// -1 接口请求时web_token为空、web_token未知或校验失败
        /// -2 接口请求时http header中无MD5-sign字段
        /// </summary>
        public int code { get; set; }
        public string msg { get; set; }

        public object body { get; set; }
    }
}
