/*
 * Holds one parsed XML element as a string-keyed map whose values are either strings or lists of
 * child nodes. GetValue walks that map by alternating key lookups on nodes and index lookups on
 * lists, giving up with null at the first mismatch.
 */
using System.Collections.Generic;

/// <summary>
/// XML 节点: "_name" 标签名, "_text" 文本, 子标签名 -> 同名子节点的列表
/// </summary>
public class XMLNode
{
    private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

    internal object this[string key]
    {
        get
        {
            object value;
            // A missing key leaves value null, so lookups of absent names return null instead of
            // throwing.
            _values.TryGetValue(key, out value);
            return value;
        }
        set { _values[key] = value; }
    }

    /// <summary>
    /// 按路径取值, 路径用 '>' 分隔, 名字与序号交替, 如 "root>0>man>0>single>0>_text"; 找不到返回 null
    /// </summary>
    public string GetValue(string path)
    {
        object cur = this;
        foreach (string part in path.Split('>'))
        {
            XMLNode node = cur as XMLNode;
            List<XMLNode> list = cur as List<XMLNode>;
            int index;
            if (node != null)
            {
                cur = node[part];
            }
            else if (list != null && int.TryParse(part, out index) && index >= 0 && index < list.Count)
            {
                cur = list[index];
            }
            else
            {
                // Reached for a non-numeric or out-of-range index, or a path continuing past a
                // string value.
                return null;
            }
            if (cur == null)
            {
                return null;
            }
        }
        return cur.ToString();
    }
}
