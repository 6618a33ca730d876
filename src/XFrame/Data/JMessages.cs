using System.Collections.Generic;

namespace XFrame.Data
{
    /// <summary>
    /// 消息集合
    /// </summary>
    public class JMessages : List<JMessage>
    {
    }
}
