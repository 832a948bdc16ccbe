/*
 * Central event bus with one Delegate slot for each GlobalEvent value, indexed by the value cast
 * to int. AddListener combines handlers into the slot's multicast delegate, and RemoveListener
 * takes them out. A slot may hold only one delegate type: OnListenerAdding and OnListenerRemoving
 * enforce this, and Broadcast casts the slot to the matching Action type, invokes it, and throws
 * BroadcastException on a mismatch. Cleanup empties every slot except those marked permanent. The
 * overloads that take YieldInstruction arrays are coroutines: they yield each instruction and then
 * invoke, and they do nothing until the iterator is stepped, for example by StartCoroutine.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;

/// <summary>
/// This manager will manage all the event sent by mono behaviours
/// In order to reduce bugs their should be single entry point of events
/// If any event is to be added, first include it as a value in GlobalEvent enum
/// </summary>
internal static class GlobalEventManager
{
    /// <summary>
    /// The table length comes from the number of enum names, so indexing assumes GlobalEvent values
    /// run from zero with no gaps; a value at or above this count would throw
    /// IndexOutOfRangeException.
    /// </summary>
    public static int NumberOfGlobalEvents = 0;

    //Message handlers that should never be removed, regardless of calls to Cleanup
    public static List<int> permanentGlobalEvents = new List<int>();

    //Internal Global Event Table
    static Delegate[] globalEvents;

    #region PUBLIC INTERFACE
    //Track all the events we anticipate, and adjust the table size
    static GlobalEventManager()
    {
        NumberOfGlobalEvents = Enum.GetNames(typeof(GlobalEvent)).Length;
        globalEvents = new Delegate[NumberOfGlobalEvents];
    }

    public static void Initialize()
    {
        //Empty initialize function so that GlobalEvents static constructor gets called
    }

    /// <summary>
    /// Duplicate marks are ignored. A marked slot is copied across by Cleanup instead of being
    /// dropped.
    /// </summary>
    public static void MarkAsPermanent(GlobalEvent eventName)
    {
        int eventID = (int)eventName;
        if (!permanentGlobalEvents.Contains(eventID))
        {
            permanentGlobalEvents.Add(eventID);
        }
    }

    /*Clean up event table, allowing classes to add their message handlers
    This is essential in preventing references to behaviours that have been destroyed*/
    /// <summary>
    /// Cleans the up.
    /// </summary>
    public static void Cleanup()
    {
        // The new array starts all null, and only permanent slots are copied in. Any other
        // listener that later calls RemoveListener for a cleared event gets a ListenerException,
        // because its slot is now null.
        Delegate[] tempGlobalEvents = new Delegate[NumberOfGlobalEvents];

        foreach (int eventID in permanentGlobalEvents)
        {
            tempGlobalEvents[eventID] = globalEvents[eventID];
        }

        globalEvents = tempGlobalEvents;
    }

    public static void PrintGlobalEventTable()
    {
        Debug.Log("MESSENGER PrintGlobalEventsTable ===");

        Debug.Log("\n");

        // Empty slots print with a blank delegate type.
        for (int i = 0; i < globalEvents.Length; ++i)
        {
            Debug.Log("Event Name: " + (GlobalEvent)i + "  ||  Delegate Type: " + globalEvents[i]);
        }

        Debug.Log("\n");
    }
    #endregion

    #region ONLY FOR INTERNAL USE
    /// <summary>
    /// Called when [listener adding].
    /// </summary>
    /// <param name="eventID">The event identifier.</param>
    /// <param name="listenerBeingAdded">The listener being added.</param>

    public static void OnListenerAdding(int eventID, Delegate listenerBeingAdded)
    {
        // Only exact type equality is checked, and an empty slot accepts any type. For example,
        // AdsManager broadcasts AD_AVAILABLE with a bool, so after one Action<bool> listener,
        // adding a plain Action to that event throws. A combined multicast delegate has the same
        // type as its parts, so the check still works with several listeners.
        Delegate d = globalEvents[eventID];
        if (d != null && (d.GetType() != listenerBeingAdded.GetType()))
        {
            throw new ListenerException(string.Format("Attempting to add listener with inconsistent signature for event type {0}. Current listeners have type {1} and listener being added has type {2}", (GlobalEvent)eventID, d.GetType().Name, listenerBeingAdded.GetType().Name));
        }
    }

    public static void OnListenerRemoving(int eventID, Delegate listenerBeingRemoved)
    {
        Delegate d = globalEvents[eventID];
        // Removing from an empty slot throws instead of being ignored. Removing a handler of the
        // right type that was never added passes this check and leaves the slot unchanged.
        if (d == null)
        {
            throw new ListenerException(string.Format("Attempting to remove listener with for event type \"{0}\" but current listener is null.", (GlobalEvent)eventID));
        }
        else if (d.GetType() != listenerBeingRemoved.GetType())
        {
            throw new ListenerException(string.Format("Attempting to remove listener with inconsistent signature for event type {0}. Current listeners have type {1} and listener being removed has type {2}", (GlobalEvent)eventID, d.GetType().Name, listenerBeingRemoved.GetType().Name));
        }
    }
    #endregion

    #region Add Listeners

    public static void AddListener(GlobalEvent eventName, Action handler)
    {
        int eventID = (int)eventName;
        GlobalEventManager.OnListenerAdding(eventID, handler);
        // Casting a null slot gives null, and null plus handler is just the handler. Handlers run
        // in the order added, and the same handler added twice runs twice.
        globalEvents[eventID] = (Action)globalEvents[eventID] + handler;
    }

    public static void AddListener<T>(GlobalEvent eventName, Action<T> handler)
    {
        int eventID = (int)eventName;
        GlobalEventManager.OnListenerAdding(eventID, handler);
        globalEvents[eventID] = (Action<T>)globalEvents[eventID] + handler;
    }

    public static void AddListener<T, U>(GlobalEvent eventName, Action<T, U> handler)
    {
        int eventID = (int)eventName;
        GlobalEventManager.OnListenerAdding(eventID, handler);
        globalEvents[eventID] = (Action<T, U>)globalEvents[eventID] + handler;
    }

    public static void AddListener<T, U, V>(GlobalEvent eventName, Action<T, U, V> handler)
    {
        int eventID = (int)eventName;
        GlobalEventManager.OnListenerAdding(eventID, handler);
        globalEvents[eventID] = (Action<T, U, V>)globalEvents[eventID] + handler;
    }
    #endregion

    #region Remove Listeners

    //No parameters
    public static void RemoveListener(GlobalEvent eventName, Action handler)
    {
        int eventID = (int)eventName;
        GlobalEventManager.OnListenerRemoving(eventID, handler);
        // When the last handler is removed, subtraction yields null, so the slot is empty again
        // and a further removal throws.
        globalEvents[eventID] = (Action)globalEvents[eventID] - handler;
    }

    //Single parameter
    public static void RemoveListener<T>(GlobalEvent eventName, Action<T> handler)
    {
        int eventID = (int)eventName;
        GlobalEventManager.OnListenerRemoving(eventID, handler);
        globalEvents[eventID] = (Action<T>)globalEvents[eventID] - handler;
    }

    public static void RemoveListener<T, U>(GlobalEvent eventName, Action<T, U> handler)
    {
        int eventID = (int)eventName;
        GlobalEventManager.OnListenerRemoving(eventID, handler);
        globalEvents[eventID] = (Action<T, U>)globalEvents[eventID] - handler;
    }

    public static void RemoveListener<T, U, V>(GlobalEvent eventName, Action<T, U, V> handler)
    {
        int eventID = (int)eventName;
        GlobalEventManager.OnListenerRemoving(eventID, handler);
        globalEvents[eventID] = (Action<T, U, V>)globalEvents[eventID] - handler;
    }
    #endregion

    #region Global Broadcast
    public static BroadcastException CreateBroadcastSignatureException(int eventID)
    {
        return new BroadcastException(string.Format("Broadcasting message for event \"{0}\" but listeners have a different signature than the broadcaster.", (GlobalEvent)eventID));
    }
    public static void Broadcast(GlobalEvent eventName)
    {
        int eventID = (int)eventName;
        // An empty slot means no listeners, and the broadcast does nothing without error.
        Delegate tempDel = globalEvents[eventID];
        if (tempDel != null)
        {
            // The as-cast needs the slot's type to match the Action type inferred from the call.
            // If it does not match, the result is null and the exception below is thrown, rather
            // than the broadcast being skipped.
            Action del = tempDel as Action;
            if (del != null)
            {
                // If one handler throws, the handlers after it in the multicast chain are not
                // called.
                del();
            }
            else
            {
                throw GlobalEventManager.CreateBroadcastSignatureException(eventID);
            }
        }
    }

    public static void Broadcast<T>(GlobalEvent eventName, T arg1)
    {
        int eventID = (int)eventName;
        Delegate tempDel = globalEvents[eventID];
        if (tempDel != null)
        {
            Action<T> del = tempDel as Action<T>;
            if (del != null)
            {
                del(arg1);
            }
            else
            {
                throw GlobalEventManager.CreateBroadcastSignatureException(eventID);
            }
        }
    }

    public static void Broadcast<T, U>(GlobalEvent eventName, T arg1, U arg2)
    {
        int eventID = (int)eventName;
        Delegate tempDel = globalEvents[eventID];
        if (tempDel != null)
        {
            Action<T, U> del = tempDel as Action<T, U>;
            if (del != null)
            {
                del(arg1, arg2);
            }
            else
            {
                throw GlobalEventManager.CreateBroadcastSignatureException(eventID);
            }
        }
    }

    public static void Broadcast<T, U, V>(GlobalEvent eventName, T arg1, U arg2, V arg3)
    {
        int eventID = (int)eventName;
        Delegate tempDel = globalEvents[eventID];
        if (tempDel != null)
        {
            Action<T, U, V> del = tempDel as Action<T, U, V>;
            if (del != null)
            {
                del(arg1, arg2, arg3);
            }
            else
            {
                throw GlobalEventManager.CreateBroadcastSignatureException(eventID);
            }
        }
    }

    /// <summary>
    /// All of this body, including the log and the slot read, runs on the first MoveNext. The
    /// delegate read here is the one invoked after the delays, so listeners added or removed while
    /// waiting are not seen.
    /// </summary>
    public static IEnumerator Broadcast(GlobalEvent eventName, YieldInstruction[] delayInstrunctions)
    {
        Debug.Log("Before yielding");
        int eventID = (int)eventName;
        Delegate tempDel = globalEvents[eventID];
        if (tempDel != null)
        {
            Action broadcastEvent = tempDel as Action;
            if (broadcastEvent != null)
            {
                // Instructions are awaited one after another, for example a WaitForSeconds
                // followed by a WaitForEndOfFrame. An empty array invokes on the first step with
                // no wait.
                foreach (YieldInstruction instruction in delayInstrunctions)
                {
                    yield return instruction;
                }

                broadcastEvent();
            }
            else
            {
                throw GlobalEventManager.CreateBroadcastSignatureException(eventID);
            }
        }
    }

    /// <summary>
    /// Same delayed behaviour as the no-argument version, with arg1 held until the delays finish.
    /// </summary>
    public static IEnumerator Broadcast<T>(GlobalEvent eventName, T arg1, YieldInstruction[] delayInstrunctions)
    {
        int eventID = (int)eventName;
        Delegate tempDel = globalEvents[eventID];
        if (tempDel != null)
        {
            Action<T> broadcastEvent = tempDel as Action<T>;
            if (broadcastEvent != null)
            {
                foreach (YieldInstruction instruction in delayInstrunctions)
                {
                    yield return instruction;
                }
                broadcastEvent(arg1);
            }
            else
            {
                throw GlobalEventManager.CreateBroadcastSignatureException(eventID);
            }
        }
    }

    public static IEnumerator Broadcast<T, U>(GlobalEvent eventName, T arg1, U arg2, YieldInstruction[] delayInstrunctions)
    {
        int eventID = (int)eventName;
        Delegate tempDel = globalEvents[eventID];
        if (tempDel != null)
        {
            Action<T, U> broadcastEvent = tempDel as Action<T, U>;
            if (broadcastEvent != null)
            {
                foreach (YieldInstruction instruction in delayInstrunctions)
                {
                    yield return instruction;
                }

                broadcastEvent(arg1, arg2);
            }
            else
            {
                throw GlobalEventManager.CreateBroadcastSignatureException(eventID);
            }
        }
    }

    public static IEnumerator Broadcast<T, U, V>(GlobalEvent eventName, T arg1, U arg2, V arg3, YieldInstruction[] delayInstrunctions)
    {
        int eventID = (int)eventName;
        Delegate tempDel = globalEvents[eventID];
        if (tempDel != null)
        {
            Action<T, U, V> broadcastEvent = tempDel as Action<T, U, V>;
            if (broadcastEvent != null)
            {
                foreach (YieldInstruction instruction in delayInstrunctions)
                {
                    yield return instruction;
                }

                broadcastEvent(arg1, arg2, arg3);
            }
            else
            {
                throw GlobalEventManager.CreateBroadcastSignatureException(eventID);
            }
        }
    }
    #endregion

    #region Exception classes
    /// <summary>
    /// Thrown by OnListenerAdding and OnListenerRemoving when a slot's delegate type does not fit
    /// or, on removal, when the slot is empty.
    /// </summary>
    public class ListenerException : Exception
    {
        public ListenerException(string msg)
            : base(msg)
        {
        }
    }

    /// <summary>
    /// Created through CreateBroadcastSignatureException when a broadcast's Action type does not
    /// match the slot.
    /// </summary>
    public class BroadcastException : Exception
    {
        public BroadcastException(string msg)
            : base(msg)
        {
        }
    }
    #endregion
}
