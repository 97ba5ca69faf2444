/*
 * Plain id and count pair, set through its constructor.
 */
using UnityEngine;

public class StuffVo {
	public int id;
	public int num;
	public StuffVo(int _id,int _num){
		id = _id;
		num = _num;
	}
}
