/*
 * Serializable two-value enum, Click or OnEnable, so Unity can store the chosen trigger.
 */
using UnityEngine;
using System;

[Serializable]
public enum AdTriggerType
{  
    Click = 0 ,
    OnEnable = 1 ,
}
