using System;
using UnityEngine;

[Serializable]
public class Tapjoy : MonoBehaviour
{
    public virtual void Start()
    {
    }
}
