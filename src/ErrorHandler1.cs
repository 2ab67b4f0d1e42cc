/*
 * Collects exceptions through Add under a lock and, once per frame, dequeues at most one; only
 * Java version or missing Java exceptions get an ErrorBehaviour, others are dropped.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using Launchie;
using Launchie.Exceptions;

public class ErrorHandler1 : ErrorHandler
{
    Queue<Exception> eq;

    public override void Add(Exception ex)
    {
        // Start must have created the queue before Add runs, since locking null throws.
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

            // known error
            if (ex is InsufficientJavaVersionException || ex is MissingJavaException)
            {
                gameObject.AddComponent<ErrorBehaviour>().ex = ex;
            }
        }
    }
}
