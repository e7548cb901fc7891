/*
 * Calls static methods on a named Java class and routes string events coming back from native code
 * to listeners registered per event name. All PluginLink instances share one hidden callback
 * object, which the first constructor or listener call creates; it registers its GameObject name
 * and HandleEvent method with a native event class. Incoming event strings go to HandleCallback,
 * which runs every listener stored under that exact string.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace Dalvaren.Utils.Android
{
    public class PluginLinkCallback : MonoBehaviour
    {
        /// <summary>
        /// Set once by InitCallback to PluginLink.HandleCallback.
        /// </summary>
        public Action<string> OnCallback;

        /// <summary>
        /// Called by name from native code, which is why the method name is passed to register.
        /// </summary>
        void HandleEvent(string eventType)
        {
            if (OnCallback != null) OnCallback(eventType);
        }
    }

    public class PluginLink
    {
        AndroidJavaClass _link;
        /// <summary>
        /// Shared by every link; the Unity null check rebuilds it if the object was destroyed.
        /// </summary>
        static PluginLinkCallback _callback;

        public PluginLink(string target)
        {
            Debug.Log("Plugin Link Created: " + target);
            _link = new AndroidJavaClass(target);
            if (!_callback) InitCallback();
            Debug.Log("Plugin Link Success: " + target);
        }

        public void Call(string method, params object[] args)
        {
            // Arguments are passed straight through; a method name or signature that does not
            // match raises a Java exception.
            _link.CallStatic(method, args);
        }

        public T Call<T>(string method, params object[] args)
        {
            return _link.CallStatic<T>(method, args);
        }

        // Event Handlers
        static Dictionary<string, List<Action>> _handlers = new Dictionary<string, List<Action>>();

        /// <summary>
        /// Adding the same handler twice for one event has no effect, so each handler runs at most
        /// once per event.
        /// </summary>
        public static void AddListener(string eventType, Action handler)
        {
            if (!_callback) InitCallback();

            if (!_handlers.ContainsKey(eventType) || _handlers[eventType] == null)
            {
                _handlers[eventType] = new List<Action>();
            }

            if (!_handlers[eventType].Contains(handler))
            {
                _handlers[eventType].Add(handler);
            }
        }

        public static void RemoveListener(string eventType, Action handler)
        {
            // Creates the callback object even though removal does not need it.
            if (!_callback) InitCallback();

            if (!_handlers.ContainsKey(eventType) || _handlers[eventType] == null)
            {
                return;
            }

            if (_handlers[eventType].Contains(handler))
            {
                _handlers[eventType].Remove(handler);
            }
        }

        static void HandleCallback(string eventType)
        {
            Debug.Log("HandleCallback:" + eventType);
            // Events with no listeners are ignored after logging.
            if (!_handlers.ContainsKey(eventType) || _handlers[eventType] == null)
            {
                return;
            }

            // Handlers run in the order they were added, from a copy of the list, so a handler may
            // add or remove a listener for this event.
            foreach (Action handler in _handlers[eventType].ToArray())
            {
                handler();
            }
        }

        static void InitCallback()
        {
            string name = typeof(PluginLinkCallback).Name;

            GameObject target = new GameObject(name);
            // Hidden in the hierarchy and kept across scene loads so native events always find
            // their receiver.
            target.hideFlags = HideFlags.HideInHierarchy;
            UnityEngine.Object.DontDestroyOnLoad(target);
            _callback = target.AddComponent<PluginLinkCallback>();
            _callback.OnCallback = HandleCallback;

            AndroidJavaClass link = new AndroidJavaClass("com.bullyentertainment.events.UnityEvent");
            // Registers the receiver by GameObject name, so this object's name must stay equal to
            // the class name.
            link.CallStatic("register", name, "HandleEvent");
        }
    }
}
