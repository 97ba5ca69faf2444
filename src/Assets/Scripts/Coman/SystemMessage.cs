/*
 * Adds one SystemMessageItem prefab under this object for each system message from MessageModel,
 * placing the newest last so it draws on top.
 */
using UnityEngine;
using UnityEngine.UI;

public class SystemMessage : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        // Subscribed in Start and removed in OnDestroy, so a destroyed panel gets no more
        // messages.
        MessageModel.Event_SystemMessage += AddMessage;
    }

    void OnDestroy()
    {
        MessageModel.Event_SystemMessage -= AddMessage;
    }

    void AddMessage(string msg)
    {
        GameObject go = Singleton<ResourceManager>.Instance.Load(ResourceType.Message, "SystemMessageItem", gameObject);
        go.transform.SetAsLastSibling();
        SystemMsgItem smg = go.GetComponent<SystemMsgItem>();
        smg.MessageShow(msg);
    }
}
