/*
 * A component whose Toast method shows a fixed message through ToastPlugin.ToastHelper.
 */
using UnityEngine;

public class ToastExample : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
    }

    public void Toast()
    {
        ToastPlugin.ToastHelper.ShowToast ("This is a Toast", false);
    }
}
