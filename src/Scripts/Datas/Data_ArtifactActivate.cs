/*
 * Builds a fixed table that maps activation levels 1 to 18 to a stuffnum value, once on
 * construction, and Get returns the record for one level. The values rise from 500 to 50000 in
 * uneven steps: 500, 1000, 2000, 3000 and 5000, then steps of 2500 up to 25000, then steps of 5000
 * up to 50000.
 */
using UnityEngine;

public class Data_ArtifactActivate : Singleton<Data_ArtifactActivate>
{
    /// <summary>
    /// Has 200 slots, of which Init fills only the first 18; the remaining slots stay null.
    /// </summary>
    public ArtifactActivate[] data;

    public Data_ArtifactActivate(){
        Init();
    }
    /// <summary>
    /// Matches on each record's index field, not its array position: Get(1) returns data[0] with
    /// stuffnum 500, and Get(18) returns data[17] with 50000. Any level outside 1 to 18, such as 0
    /// or 19, returns null, so callers must check the result before reading stuffnum.
    /// </summary>
    public ArtifactActivate Get(int index){
        for(int i = 0;i < data.Length;i++){
            if(data[i] != null && data[i].index == index){
                return data[i];
            }
        }
        return null;
    }
    private void Init(){
        data = new ArtifactActivate[200];
        // Local write cursor, separate from the index field being set, so cursor 0 holds level 1.
        int index = 0;
		ArtifactActivate temp = new ArtifactActivate(){
			index=1,
			stuffnum=500,
		};
		this.data[index++] = temp;
		temp = new ArtifactActivate(){
			index=2,
			stuffnum=1000,
		};
		this.data[index++] = temp;
		temp = new ArtifactActivate(){
			index=3,
			stuffnum=2000,
		};
		this.data[index++] = temp;
		temp = new ArtifactActivate(){
			index=4,
			stuffnum=3000,
		};
		this.data[index++] = temp;
		temp = new ArtifactActivate(){
			index=5,
			stuffnum=5000,
		};
		this.data[index++] = temp;
		temp = new ArtifactActivate(){
			index=6,
			stuffnum=7500,
		};
		this.data[index++] = temp;
		temp = new ArtifactActivate(){
			index=7,
			stuffnum=10000,
		};
		this.data[index++] = temp;
		temp = new ArtifactActivate(){
			index=8,
			stuffnum=12500,
		};
		this.data[index++] = temp;
		temp = new ArtifactActivate(){
			index=9,
			stuffnum=15000,
		};
		this.data[index++] = temp;
		temp = new ArtifactActivate(){
			index=10,
			stuffnum=17500,
		};
		this.data[index++] = temp;
		temp = new ArtifactActivate(){
			index=11,
			stuffnum=20000,
		};
		this.data[index++] = temp;
		temp = new ArtifactActivate(){
			index=12,
			stuffnum=22500,
		};
		this.data[index++] = temp;
		temp = new ArtifactActivate(){
			index=13,
			stuffnum=25000,
		};
		this.data[index++] = temp;
		temp = new ArtifactActivate(){
			index=14,
			stuffnum=30000,
		};
		this.data[index++] = temp;
		temp = new ArtifactActivate(){
			index=15,
			stuffnum=35000,
		};
		this.data[index++] = temp;
		temp = new ArtifactActivate(){
			index=16,
			stuffnum=40000,
		};
		this.data[index++] = temp;
		temp = new ArtifactActivate(){
			index=17,
			stuffnum=45000,
		};
		this.data[index++] = temp;
		temp = new ArtifactActivate(){
			index=18,
			stuffnum=50000,
		};
		this.data[index++] = temp;
    }

}
