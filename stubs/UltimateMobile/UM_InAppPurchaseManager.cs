// Stand-in for the billing plug-in's purchase manager. It connects, but answers unpaid: a
// purchase fails and a restore finds nothing, unless a test's own call sets it paid. As the
// plug-in does, it answers on a later frame, through a behaviour whose Update the host calls.
using System;
using System.Collections.Generic;
using UnityEngine;

public class UM_BaseResult
{
    public bool IsSucceeded;
}

public class UM_BillingConnectionResult
{
    public bool isSuccess;
}

public class UM_PurchaseResult
{
    public bool isSuccess;
    public string product;
}

public class UM_InAppPurchaseManager
{
    public static readonly UM_InAppPurchaseManager Client = new UM_InAppPurchaseManager();

    public event Action<UM_BillingConnectionResult> OnServiceConnected;
    public event Action<UM_PurchaseResult> OnPurchaseFinished;
    public event Action<UM_BaseResult> OnRestoreFinished;

    bool paid;
    readonly List<string> owned = new List<string>();
    readonly Queue<Action> pending = new Queue<Action>();
    Dispatcher dispatcher;

    /// <summary>For tests only: whether the store takes the payment.</summary>
    public void SetPaid(bool value)
    {
        paid = value;
    }

    public void Connect()
    {
        later(() => OnServiceConnected?.Invoke(new UM_BillingConnectionResult { isSuccess = true }));
    }

    public void Purchase(string productId)
    {
        later(() =>
        {
            if (paid) owned.Add(productId);
            OnPurchaseFinished?.Invoke(new UM_PurchaseResult { isSuccess = paid, product = productId });
        });
    }

    public void RestorePurchases()
    {
        later(() =>
        {
            foreach (string id in paid ? owned.ToArray() : new string[0])
                OnPurchaseFinished?.Invoke(new UM_PurchaseResult { isSuccess = true, product = id });
            OnRestoreFinished?.Invoke(new UM_BaseResult { IsSucceeded = true });
        });
    }

    void later(Action answer)
    {
        if (dispatcher == null) dispatcher = new GameObject("UM_Dispatcher").AddComponent<Dispatcher>();
        pending.Enqueue(answer);
    }

    class Dispatcher : MonoBehaviour
    {
        void Update()
        {
            Queue<Action> queue = Client.pending;
            for (int n = queue.Count; n > 0; n--) queue.Dequeue()();
        }
    }
}
