/*
 * Turns Update calls carrying elapsed time into timed events: repeating ones every second, 100 ms
 * and 200 ms, and one-shot ones after 500 ms and one second. It also formats second counts as
 * Chinese day, hour, minute and second text and converts timestamps to DateTime. The current time
 * comes from ServerTime.
 */
using UnityEngine;

public class TimerModel : Singleton<TimerModel> {
	
	public int scendCount;
	public const long ZT = 28800;
	public static long T0;
	public event EventType Event_ScendChange;
	public event EventType Event_ScendAdjust;
	public event EventType Event_100MS;
	public event EventType Event_200MS;
	public event EventType Event_once_500MS;
	public event EventType Event_once_1s;
	protected float time=0;
	protected float ms100 = 0;
	protected float ms200 = 0;
	protected float once_ms500 = 0;
	protected float once_1s = 0;

	void Dispatch(EventType handler){
		if(handler!=null) handler();
	}

	public void Update(float deltaTime){
		// Subtracting the period instead of zeroing keeps leftover time, but each event fires at
		// most once per call even after a long frame.
		time += deltaTime;
		ms100 += deltaTime;
		ms200 += deltaTime;
		if(time>=1){
			time -= 1;
			if(Event_ScendChange!=null) Event_ScendChange();
		}
		if(ms100>=0.1f){
			ms100 -= 0.1f;
			if(Event_100MS!=null) Event_100MS();
		}
		if(ms200>=0.2f){
			ms200 -= 0.2f;
			if(Event_200MS!=null) Event_200MS();
		}
		// The one-shot timer runs only while something is subscribed; after firing, the event is
		// cleared, which drops every subscriber, and the count restarts from zero.
		if(Event_once_500MS != null){   //有事件
			once_ms500 += deltaTime;
			if(once_ms500>=0.5f){
				if(Event_once_500MS!=null) Event_once_500MS();
				Event_once_500MS = null;
				once_ms500 = 0;
			}
		}
		if(Event_once_1s != null){   //有事件
			once_1s += deltaTime;
			if(once_1s>=1f){
				if(Event_once_1s!=null) Event_once_1s();
				Event_once_1s = null;
				once_1s = 0;
			}
		}
	}

	public void AdjustTimer(){
		Dispatch(Event_ScendAdjust);
	}

	public static string TimeShow(long t){
		if(t<0){
			return "00分00秒";
		}
		string show = "";
		// Example: 90061 gives 1 second and 1501 minutes, which split into 1天, 1小时 and 1分, shown
		// as 1天1小时1分1秒.
		long s = t%60;
		long min_s = t/60;
		string shour = "";
		string sday = "";
		if(min_s>=60){
			long min = min_s/60;
			if(min>=24){
				sday = (min/24)+"天";
				min = min%24;
			}
			shour = min+"小时";
			min_s = min_s%60;
		}
		if (t < 60){
			show = s+"秒";
		}else{
			show = sday+shour+min_s+"分"+s+"秒";
		}
		return show;
	}
	/// <summary>
	/// Hours are not split into days, and seconds are dropped from one hour up: 3725 gives 1小时2分.
	/// </summary>
	public static string TimeHHMM(long t){
		if(t<0){
			return "00分00秒";
		}
		long s = t%60;
		long min_s = t/60;
		if(min_s>=60){
			long hour = min_s/60;
			min_s = min_s%60;
			return hour+"小时"+min_s+"分";
		}else{
			if (t < 60){
				return s+"秒";
			}else{
				return min_s+"分"+s+"秒";
			}
		}
	}
	public static int NowTime(){
		return ServerTime.NowTime();
	}
	public static int Today(){
		return ServerTime.Today();
	}
	public static System.DateTime ToTime(long ts){
		// Adds ZT (28800 seconds) before scaling seconds to 100-nanosecond ticks counted from
		// 1970-01-01.
		ts = (ts+ZT)*10000000;
		System.DateTime StartTime = new System.DateTime(1970,1,1,0,0,0,0);
		System.TimeSpan toNow = new System.TimeSpan(ts);
		return StartTime.Add(toNow);
	}
}
