/*
 * Tests the Messenger event hub directly, without a scene. Listeners of one event run in the order
 * they were added, and each returning listener's value is passed to a callback. A removed listener
 * is not called. Broadcasting to an event with no listeners throws in the mode that requires one
 * and in the result form.
 */
using System;
using System.Collections.Generic;
using Xunit;

// The scene and Managers are static: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MessengerTests
{
    [Fact]
    public void BroadcastReachesListenersInOrderAndReturnsEachResult()
    {
        var calls = new List<string>();
        Messenger<int>.AddListener("order", n => calls.Add("first " + n));
        Messenger<int>.AddListener("order", n => calls.Add("second " + n));
        Messenger<int>.Broadcast("order", 7);

        Messenger<string, int>.AddListener<string>("answer", (s, n) => s + n);
        Messenger<string, int>.AddListener<string>("answer", (s, n) => n + s);
        // The callback receives each listener's return value, in the order the listeners were
        // added.
        Messenger<string, int>.Broadcast<string>("answer", "x", 2, calls.Add);

        Assert.Equal(new[] { "first 7", "second 7", "x2", "2x" }, calls);
    }

    [Fact]
    public void RemovedListenerIsNotCalled()
    {
        int calls = 0;
        Action handler = () => calls++;
        Messenger.AddListener("removed", handler);
        Messenger.AddListener<int>("removed", () => 1);
        Messenger.RemoveListener("removed", handler);

        Messenger.Broadcast("removed");

        Assert.Equal(0, calls);
    }

    [Fact]
    public void ModeThatRequiresListenerFailsOnEventWithNone()
    {
        Assert.Throws<BroadcastException>(() => Messenger.Broadcast("nobody", MessengerMode.REQUIRE_LISTENER));
        // The form that collects results also throws when no listener exists.
        Assert.Throws<BroadcastException>(() => Messenger.Broadcast<int>("nobody", r => { }));
        // With DONT_REQUIRE_LISTENER, the same broadcast completes without throwing.
        Messenger.Broadcast("nobody", MessengerMode.DONT_REQUIRE_LISTENER);
    }
}
