using UnityEngine;

/// <summary>
/// Компонент с единственным экземпляром
/// </summary>
public class Singleton<T> : MonoBehaviour where T : Singleton<T>
{
    public static T Instance { get; private set; }

    protected void Awake() => Instance = (T)this;
}
