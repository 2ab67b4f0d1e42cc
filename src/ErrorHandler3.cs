/*
 * Collects exceptions through Add under a lock and, once per frame, dequeues at most one; any
 * exception then removes every other MonoBehaviour on this object and attaches an ErrorBehaviour
 * holding it.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using Launchie;
using Launchie.Exceptions;

public class ErrorHandler3 : ErrorHandler
{
    Queue<Exception> eq;

    public override void Add(Exception ex)
    {
        lock (eq)
        {
            eq.Enqueue(ex);
        }
    }

    // Use this for initialization
    void Start()
    {
        eq = new Queue<Exception>();
    }

    // Update is called once per frame
    void Update()
    {
        Exception ex = null;

        lock (eq)
        {
            if (eq.Count > 0)
            {
                ex = eq.Dequeue();
            }
        }

        if (ex != null)
        {
            // show crash report
            foreach (MonoBehaviour mb in gameObject.GetComponents<MonoBehaviour>())
            {
                // This handler is kept so that later queued exceptions are still handled on
                // following frames.
                if (!(mb is ErrorHandler3))
                    Destroy(mb);
            }

            gameObject.AddComponent<ErrorBehaviour>().ex = ex;
        }
    }
}
