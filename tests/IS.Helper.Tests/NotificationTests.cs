/*
 * Checks how Log delivers property changes. Changes are raised on the dispatcher thread that
 * TestEnvironment sets up, merged while still pending, and delivered to static handlers as well.
 * The last test looks at EventsQueue directly, whose pending entries are identified by handler,
 * sender and property name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using IS.Helper;
using Xunit;

namespace IS.Helper.Tests
{
    public class NotificationTests
    {
        /// <summary>
        /// Creating this field starts the shared dispatcher and keeps its thread, so a test can
        /// check where a handler ran.
        /// </summary>
        private readonly Thread _dispatcherThread = TestEnvironment.EnsureDispatcher();

        [Fact]
        public void ChangeIsDeliveredOnTheDispatcherThread()
        {
            var log = new Log();
            Thread deliveredOn = null;
            var delivered = new ManualResetEventSlim();
            log.PropertyChanged += (s, e) => { deliveredOn = Thread.CurrentThread; delivered.Set(); };

            log.Message = "changed";
            Assert.True(delivered.Wait(TimeSpan.FromSeconds(30)));
            Assert.Same(_dispatcherThread, deliveredOn);
        }

        private static readonly ManualResetEventSlim StaticHandlerCalled = new ManualResetEventSlim();

        /// <summary>
        /// A static method gives a delegate with no target object, which is the case this handler
        /// covers.
        /// </summary>
        private static void OnChangedStatically(object sender, PropertyChangedEventArgs e)
        {
            StaticHandlerCalled.Set();
        }

        [Fact]
        public void ChangeIsDeliveredToAStaticHandler()
        {
            var log = new Log();
            log.PropertyChanged += OnChangedStatically;

            log.Message = "changed";
            Assert.True(StaticHandlerCalled.Wait(TimeSpan.FromSeconds(30)));
        }

        [Fact]
        public void BurstIsDeliveredOnceAndChangesInsideBeginUpdateAreDropped()
        {
            var log = new Log();
            var names = new List<string>();
            var typeArrived = new ManualResetEventSlim();
            log.PropertyChanged += (s, e) => { names.Add(e.PropertyName); if (e.PropertyName == "Type") typeArrived.Set(); };

            // The dispatcher is held busy so that nothing is drained during the burst.
            var holding = new ManualResetEventSlim();
            var hold = new ManualResetEventSlim();
            // Base.ExecuteAction runs the blocking action on the dispatcher. The test waits until
            // that action has started before changing anything.
            Base.ExecuteAction(() => { holding.Set(); hold.Wait(); });
            Assert.True(holding.Wait(TimeSpan.FromSeconds(30)));
            // Changes between BeginUpdate and EndUpdate raise nothing, so Timestamp never appears.
            // The three Message changes made while the dispatcher is blocked arrive as one, ahead
            // of Type.
            log.BeginUpdate();
            log.Timestamp = DateTime.MinValue;
            log.EndUpdate();
            log.Message = "one";
            log.Message = "two";
            log.Message = "three";
            log.Type = LogType.Warning;
            hold.Set();

            Assert.True(typeArrived.Wait(TimeSpan.FromSeconds(30)));
            Assert.Equal(new[] { "Message", "Type" }, names);
        }

        [Fact]
        public void QueueKnowsPendingItemsByHandlerSenderAndProperty()
        {
            var queue = new EventsQueue();
            var sender = new Log();
            PropertyChangedEventHandler handler = OnChanged;
            var message = new EventQueueArgs(handler, sender, new PropertyChangedEventArgs("Message"));

            queue.AddLast(message);
            // Contains matches by value. A new EventQueueArgs with the same handler, sender and
            // property name counts as present. A different property or a different sender does
            // not.
            Assert.True(queue.Contains(new EventQueueArgs(handler, sender, new PropertyChangedEventArgs("Message"))));
            Assert.False(queue.Contains(new EventQueueArgs(handler, sender, new PropertyChangedEventArgs("Type"))));
            Assert.False(queue.Contains(new EventQueueArgs(handler, new Log(), new PropertyChangedEventArgs("Message"))));

            // Pop returns the very object that was queued and takes it out of the queue.
            Assert.Same(message, queue.Pop());
            Assert.False(queue.Contains(message));
        }

        private void OnChanged(object sender, PropertyChangedEventArgs e)
        {
        }
    }
}
