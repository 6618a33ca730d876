/*
 * Holds one read-only message text that is set at construction.
 */
namespace XFrame.Data
{
    /// <summary>
    /// 一条消息
    /// </summary>
    public class JMessage
    {
        private string _text = "";

        public JMessage(string text)
        {
            _text = text;
        }

        /// <summary>
        /// 消息内容
        /// </summary>
        public string Text
        {
            get { return _text; }
        }
    }
}
