/*
 * Queues short toast messages and shows one every half second as Update is called; SystemShow
 * skips the queue and raises Event_SystemMessage.
 */
using UnityEngine;
using System.Collections.Generic;

public class MessageModel : Singleton<MessageModel> {
	public static event EventType<string> Event_SystemMessage;
	protected const int MAX_LEN = 30;
	protected const float PLAY_TIME = 0.5f;
	protected static List<string> msgList = new List<string>();
	protected static float time = 0f;

	public static void Update(float deltaTime){
		time -= deltaTime;
		// time keeps falling while the queue is idle, so a message queued after a pause shows on
		// the next Update.
		if(time <= 0 && msgList.Count>0){
			PlayMessage(msgList[0]);
			msgList.RemoveAt(0);
			time = PLAY_TIME;
		}
	}

	public static void Show(string msg){
		// Once 30 messages are waiting, new ones are dropped.
		if(msgList.Count>=MAX_LEN) return; 
		msgList.Add(msg);
	}
	public static void PlayMessage(string msg){
        ResourceManager.Instance.Load(ResourceType.Message, "Message").GetComponent<Message>().MessageShow(msg);
    }
	public static void SystemShow(string msg){
		if(Event_SystemMessage!=null)Event_SystemMessage(msg);
	}
}
