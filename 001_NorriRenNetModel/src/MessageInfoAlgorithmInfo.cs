/*
 * Reply and request shapes for the server's data operations. MessageInfoAlgorithmInfo is the same
 * envelope as MessageInfo, but its body is typed as a list of AlgorithmInfoModel points. Select,
 * update and remove requests each carry a requestId, and only the select request inherits paging,
 * from paginationMessage.
 */
using System;
using System.Collections.Generic;
using NorriRen.Net.Model.Data;

namespace NorriRen.Net.Model
{
    /// <summary>
    /// OTA升级接口 返回错误码
    /// </summary>
    public class MessageInfoAlgorithmInfo
    {
        /// <summary>
        /// 0-成功
        /// -1 接口请求时web_token为空、web_token未知或校验失败
        /// -2 接口请求时http header中无MD5-sign字段
        /// </summary>
        public int code { get; set; }
        public string msg { get; set; }
        /// <summary>
        /// Because the body is typed, a reply deserializes straight into points instead of into an
        /// object that needs a second conversion.
        /// </summary>
        public List<AlgorithmInfoModel> body { get; set; }
    }
    public class RequesetSelectMessage: paginationMessage
    {

        /// <summary>
        /// 操作id 由插入返回
        /// </summary>
        public Guid requestId { get; set; }
        /// <summary>
        /// 查询条件
        /// </summary>
        public RequestWheleMessage[] wheres { get; set; }
        /// <summary>
        /// 查询排序条件
        /// </summary>
        public RequestOrdersMessage[] orders { get; set; }

    }
    
    /// <summary>
    /// Base class whose initializers give every select request page 1 and 500 rows unless the
    /// sender overrides them.
    /// </summary>
    public class paginationMessage
    {
        /// <summary>
        /// 第几页 默认1
        /// </summary>
        public int pageNumber { get; set; } = 1;
        /// <summary>
        /// 页面大小 默认500
        /// </summary>
        public int pageSize { get; set; } =500;
    }
    public class RequesetUpdateMessage
    {
        /// <summary>
        /// 操作id 由插入返回
        /// </summary>
        public Guid requestId { get; set; }
        /// <summary>
        /// 查询条件
        /// </summary>
        public RequestWheleMessage[] wheres { get; set; }
        /// <summary>
        /// 需要更新的字段
        /// </summary>
        public RequestSetsMessage[] sets { get; set; }
    }
    /// <summary>
    /// Unlike the update message, this one carries no filter list, only a single id held as a
    /// string.
    /// </summary>
    public class RequesetRemoveMessage
    {
        /// <summary>
        /// 操作id 由插入返回
        /// </summary>
        public Guid requestId { get; set; }
        /// <summary>
        /// ID
        /// </summary>
        public string id { get; set; }
    }
}
