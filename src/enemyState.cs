/*
 * Declares three enemy behaviour modes: offensive, defensive and idle.
 */
using UnityEngine;
using System;

[Serializable]
public enum enemyState
{
    offensive,
    defensive,
    idle
}
