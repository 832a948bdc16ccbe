// Helper of the SDK stand-ins (stands in for no SDK of its own): runs their answers on a later frame, as the SDKs answer asynchronously.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace SdkStandIns
{
    /// <summary>
    /// A hidden object kept across scene loads. An answer queued during one frame runs in the Update
    /// of a following frame, never in the frame that asked for it.
    /// </summary>
    internal class Later : MonoBehaviour
    {
        static Later runner;
        static List<Action> queued = new List<Action>();
        static List<Action> due = new List<Action>();

        public static void Run(Action answer)
        {
            // A runner destroyed with its world takes the answers meant for that world with it.
            if (runner == null)
            {
                queued.Clear();
                due.Clear();
                GameObject holder = new GameObject("SDK stand-ins");
                DontDestroyOnLoad(holder);
                runner = holder.AddComponent<Later>();
            }
            queued.Add(answer);
        }

        void Update()
        {
            List<Action> now = due;
            due = queued;
            queued = new List<Action>();
            foreach (Action answer in now)
            {
                // An answer whose callback throws does not keep the others from running.
                try
                {
                    answer();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                }
            }
        }
    }
}
