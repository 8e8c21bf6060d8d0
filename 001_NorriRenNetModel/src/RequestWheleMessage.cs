/*
 * Building blocks for server queries: filter conditions, sort keys and field assignments. Each
 * addresses a field by name and always passes its value as a string.
 */
namespace NorriRen.Net.Model
{
    public class RequestWheleMessage
    {
        public string name { get; set; }
        /// <summary>
        /// Held as text for every opType, so numbers, dates and the values for the list operators
        /// must be formatted as strings by the sender.
        /// </summary>
        public string value { get; set; }
        /// <summary>
        /// 操作方式 1-等于 2-大于 3-小于 4-大于等于 5-小于等于 6-不等于 7-like 8-NotLike 9-inList 10-NotInList
        /// </summary>
        public int opType { get; set; }
        /// <summary>
        /// 关系 1-and 2-or
        /// </summary>
        public int rela { get; set; }
    }
    public class RequestOrdersMessage
    {
        /// <summary>
        /// 字段名
        /// </summary>
        public string name { get; set; }
        /// <summary>
        /// 排序 1-升序 0-倒序
        /// </summary>
        public int sort { get; set; }

    }
    public class RequestSetsMessage
    {
        /// <summary>
        /// 字段名
        /// </summary>
        public string name { get; set; }
        /// <summary>
        /// 值
        /// </summary>
        public string value { get; set; }

    }
}
