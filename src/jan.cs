/*
 * Prints "jan" to the console each time OnUpdate is called.
 */
using System;
using UnityEngine;

[Serializable]
public class jan : MonoBehaviour
{
public jan(){
}

public virtual void OnUpdate(){
print("jan");
}

public virtual void Main(){
}
}
