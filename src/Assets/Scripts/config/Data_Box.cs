/*
 * Builds a fixed in-memory table of BoxBasic rows and exposes it two ways: the raw `data` array,
 * which Init fills from the front and leaves null past the last row, and `list`, which holds only
 * the non-null rows ordered by `index`. Everything is built once in the constructor, so both
 * fields are ready as soon as an instance exists.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class Data_Box : Singleton<Data_Box> {
	public BoxBasic[] data;
	public List<BoxBasic> list;
	/// <summary>
	/// Init must run first because the loop below reads `data`; swapping the order would
	/// dereference a null array.
	/// </summary>
	public Data_Box () {
		Init ();
		list = new List<BoxBasic> ();
		// Only the first 17 of the 200 slots are filled, so the null check is what keeps the list
		// down to real rows.
		for (int i = 0; i < data.Length; i++) {
			if (data [i] != null) {
				list.Add (data [i]);
			}
		}
		// Sorts ascending by `index`; the rows are already written in index order 1 to 17, so
		// today the order is unchanged, and rows sharing an index would come out in no guaranteed
		// order.
		list.Sort (delegate (BoxBasic a, BoxBasic b) {
			return a.index.CompareTo (b.index);
		});
	}
	private void Init () {
		// Holds 200 rows at most; writing a 201st through `index++` throws
		// IndexOutOfRangeException.
		data = new BoxBasic [5 * 40];
		int index = 0;
		BoxBasic basic = new BoxBasic () { index = 1, type = 1, pro = 2000, mid = 202401, num = 1, prc = 0 };
		data[index++] = basic;
		basic = new BoxBasic () { index = 2, type = 1, pro = 2000, mid = 202402, num = 1, prc = 0 };
		data[index++] = basic;
		basic = new BoxBasic () { index = 3, type = 1, pro = 2000, mid = 202403, num = 1, prc = 1 };
		data[index++] = basic;
		basic = new BoxBasic () { index = 4, type = 1, pro = 500, mid = 202301, num = 1, prc = 0 };
		data[index++] = basic;
		basic = new BoxBasic () { index = 5, type = 1, pro = 200, mid = 301001, num = 5, prc = 0 };
		data[index++] = basic;
		basic = new BoxBasic () { index = 6, type = 1, pro = 200, mid = 301002, num = 5, prc = 0 };
		data[index++] = basic;
		basic = new BoxBasic () { index = 7, type = 1, pro = 200, mid = 301003, num = 5, prc = 0 };
		data[index++] = basic;
		basic = new BoxBasic () { index = 8, type = 1, pro = 200, mid = 301004, num = 5, prc = 0 };
		data[index++] = basic;
		basic = new BoxBasic () { index = 9, type = 1, pro = 200, mid = 301005, num = 5, prc = 0 };
		data[index++] = basic;
		basic = new BoxBasic () { index = 10, type = 1, pro = 200, mid = 301006, num = 5, prc = 0 };
		data[index++] = basic;
		// Rows 11 to 16 repeat the `mid` values of rows 5 to 10 with `num` 10 instead of 5, so
		// `mid` alone does not identify a row.
		basic = new BoxBasic () { index = 11, type = 1, pro = 200, mid = 301001, num = 10, prc = 0 };
		data[index++] = basic;
		basic = new BoxBasic () { index = 12, type = 1, pro = 200, mid = 301002, num = 10, prc = 0 };
		data[index++] = basic;
		basic = new BoxBasic () { index = 13, type = 1, pro = 200, mid = 301003, num = 10, prc = 0 };
		data[index++] = basic;
		basic = new BoxBasic () { index = 14, type = 1, pro = 200, mid = 301004, num = 10, prc = 0 };
		data[index++] = basic;
		basic = new BoxBasic () { index = 15, type = 1, pro = 200, mid = 301005, num = 10, prc = 0 };
		data[index++] = basic;
		basic = new BoxBasic () { index = 16, type = 1, pro = 200, mid = 301006, num = 10, prc = 0 };
		data[index++] = basic;
		basic = new BoxBasic () { index = 17, type = 1, pro = 1100, mid = 120001, num = 1, prc = 0 };
		data[index++] = basic;
	}
}
