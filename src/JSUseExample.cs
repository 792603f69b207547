/*
 * Unity component that draws a Click button during its GUI pass and, when pressed, asks this
 * GameObject's scripts to connect; two methods log connection events.
 */
using System;
using UnityEngine;

[Serializable]
public class JSUseExample : MonoBehaviour
{
    public virtual void Start()
    {
    }
    
    public virtual void OnGUI()
    {
        if(GUI.Button(new Rect(10,70,200,70), "Click"))
        {
            // SendMessage calls ConnectToPlaySertivce on every component of this GameObject that
            // has it, and Unity logs an error if none does.
            gameObject.SendMessage("ConnectToPlaySertivce");
        }
    }
    
    public virtual void PlayerConnectd()
    {
        Debug.Log("Player Connected Event received");
    }
    
    public virtual void PlayerDisconected()
    {
        Debug.Log("Player Disconected Event received");
    }
    
    public virtual void Main()
    {
    }
}
