/*
 * Base for the upload components. Init hands in a connected client, and DoSync later uses it and
 * reports success or failure through its callback.
 */
using System;
using UnityEngine;
using PlayerIOClient;

public abstract class SyncBase : MonoBehaviour
{
  public string syncName;
  protected Client client;

  public abstract void DoSync(Action<bool> callback);

  public virtual void Init(Client client) {
    this.client = client;
  }
}
