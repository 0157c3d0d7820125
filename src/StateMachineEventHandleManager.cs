/*
 * Exposes public Animator callbacks for state exit, enter and update through one lazily created
 * shared instance.
 */
using System;
using UnityEngine;


public class StateMachineEventHandleManager
{
    private static StateMachineEventHandleManager _Instance;

    //退出状态
    public System.Action<Animator> actionStateExit;
    //进入状态
    public System.Action<Animator> actionStateEnter;
    //状态update
    public System.Action<Animator> actionStateUpdate;

    public static StateMachineEventHandleManager Instance
    {
        get
        {
            // Created on first access; later reads return the same object, so handlers attached to
            // its delegates persist.
            if (_Instance == null)
            {
                _Instance = new StateMachineEventHandleManager();
            }
            return _Instance;
        }
    }
}
