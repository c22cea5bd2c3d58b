/*
 * Defines four gift kinds: Normal, Time, Speed and End_Level.
 */
using UnityEngine;

public enum GiftType
{
    Normal,
    Time,
    Speed,
    End_Level
}
