/*
 * Component holding a flag and an integer, both hidden from the Inspector.
 */
using System;
using UnityEngine;

[Serializable]
public class Test : MonoBehaviour
{
    [HideInInspector]
    public bool showProperties;
    [HideInInspector]
    public int HERE;
}
