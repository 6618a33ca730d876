/*
 * Event data for ArrangeBase notifications: a JMessages list that starts empty, gets one message
 * from the string constructor, or is the caller's own list from the JMessages constructor.
 */
using System;
using XFrame.Data;

namespace XFrame.Win.Arrange
{
    public class ArrangeEventArgs : EventArgs
    {

        public ArrangeEventArgs()
        {

        }

        public ArrangeEventArgs(string message)
        {
            _messages.Add(new JMessage(message));
        }

        public ArrangeEventArgs(JMessages messages)
        {
            _messages = messages;
        }

        private JMessages _messages = new JMessages();

        public JMessages Messages
        {
            get { return _messages; }
            set { _messages = value; }
        }
    }
}
