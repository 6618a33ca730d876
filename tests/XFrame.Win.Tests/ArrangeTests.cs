/*
 * Drives ArrangeBase through a small Job subclass and checks what its Arranged event and the log
 * receive. Job's hooks can refuse to run, throw, and record the thread they ran on. Run attaches
 * the handler, starts the job and waits for an Arranged event with no messages, which marks the
 * end of a run. After that, State must be back at Normal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using XFrame.Win.Arrange;
using Xunit;

namespace XFrame.Win.Tests
{
    public class ArrangeTests
    {
        private class Job : ArrangeBase
        {
            /// <summary>
            /// Allows the arrange step by default; facts replace it with a delegate that returns
            /// false or throws.
            /// </summary>
            public Func<bool> Arranging = () => true;
            public Exception Fail;
            public int Thread;

            protected override bool OnArranging()
            {
                return Arranging();
            }

            protected override void OnArrange()
            {
                // Records the worker's thread id so the fact can compare it with the test thread.
                Thread = System.Threading.Thread.CurrentThread.ManagedThreadId;
                // The GUID makes the message unique, so finding it in the shared log proves this
                // run wrote it.
                WriteMessage("step " + Guid.NewGuid());
                if (Fail != null)
                {
                    throw Fail;
                }
            }
        }

        /// <summary>Starts the job and returns the messages of its Arranged events, up to the closing one (no message).</summary>
        private static List<string> Run(Job job)
        {
            List<string> messages = new List<string>();
            // The handler runs off the test thread; the event passes completion back, and the
            // ten-second wait fails the fact instead of hanging.
            ManualResetEvent done = new ManualResetEvent(false);
            job.Arranged += (s, e) =>
            {
                // Messages from every event collect here in order; only the closing, empty event
                // sets done.
                messages.AddRange(e.Messages.Select(m => m.Text));
                if (e.Messages.Count == 0)
                {
                    done.Set();
                }
            };
            job.Start();
            Assert.True(done.WaitOne(10000));
            Assert.Equal(ArrangeState.Normal, job.State);
            return messages;
        }

        [Fact]
        public void Start_RunsOnAWorkerThread_MessagesReachTheEventAndTheLog()
        {
            Job job = new Job();
            string message = Assert.Single(Run(job));
            Assert.StartsWith("step", message);
            Assert.NotEqual(Thread.CurrentThread.ManagedThreadId, job.Thread);
            Assert.Contains(message, TestUtil.ReadLog());
        }

        [Fact]
        public void Arranging_FalseOrThrowing_SkipsArrange_ArrangeErrorIsReportedAndTheJobEnds()
        {
            Job job = new Job();
            job.Arranging = () => false;
            // When OnArranging returns false, OnArrange is skipped, so no step message is written,
            // but the closing event still arrives.
            Assert.Empty(Run(job));

            job = new Job();
            job.Arranging = () => { throw new InvalidOperationException("before"); };
            // The exception message follows a fixed prefix and ends with a trailing space, as the
            // expected string shows.
            Assert.Equal(new[] { "计算前异常：before " }, Run(job));

            job = new Job();
            job.Fail = new InvalidOperationException("boom");
            List<string> messages = Run(job);
            // The step message is written before the throw, so the run yields two messages: the
            // step first, then the error report. The log also records the exception type and
            // message.
            Assert.Equal(2, messages.Count);
            Assert.Equal("计算时异常：boom ", messages[1]);
            Assert.Contains("InvalidOperationException: boom", TestUtil.ReadLog());
        }
    }
}
