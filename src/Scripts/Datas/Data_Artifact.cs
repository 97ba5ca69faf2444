/*
 * Builds a fixed table of artifact records, each pairing a numeric id with a name, once when the
 * instance is constructed. GetName finds a name by scanning that table for a matching id. The two
 * static id arrays sit beside the table and are not read by this class.
 */
using UnityEngine;
//法宝
public class Data_Artifact : Singleton<Data_Artifact>
{
    /// <summary>
    /// Fixed 200-slot array in which Init fills only the first 18 slots and leaves the rest null,
    /// so every scan over it must skip nulls.
    /// </summary>
    public ArtifactBasic[] data;
    //兵符里出现的法宝id
    public static int[] bf_ids = new int[]{ 
        1002,1004,1005,1007,1008,1009,1013,1015,1017,1018
    };

    /// <summary>
    /// Lists the same 18 ids, 1001 to 1018, that Init writes into data, so a new artifact needs an
    /// entry in both places.
    /// </summary>
    public static int[] ids = new int[]{1001,1002,1003,1004,1005,1006,1007,1008,1009,1010,1011,1012,1013,1014,1015,1016,1017,1018};


    public Data_Artifact(){
        Init();
    }

    /// <summary>
    /// Scans all 200 slots in order. An unknown id returns an empty string rather than null, so
    /// callers always get a non-null string back.
    /// </summary>
    public string GetName(int id){
        for(int i = 0;i < data.Length;i++){
            if(data[i] != null && data[i].id == id){
                return data[i].name;
            }
        }
        return "";
    }
    private void Init(){
        data = new ArtifactBasic[200];
        // Write cursor that places each entry in the next slot, so id 1001 lands at data[0] and id
        // 1018 at data[17].
        int index = 0;
		ArtifactBasic temp = new ArtifactBasic(){
			id=1001,
			name="玄冥刺",
		};
		this.data[index++] = temp;
		temp = new ArtifactBasic(){
			id=1002,
			name="祖巫杖",
		};
		this.data[index++] = temp;
		temp = new ArtifactBasic(){
			id=1003,
			name="尊神刀",
		};
		this.data[index++] = temp;
		temp = new ArtifactBasic(){
			id=1004,
			name="轩辕剑",
		};
		this.data[index++] = temp;
		temp = new ArtifactBasic(){
			id=1005,
			name="九幽斧",
		};
		this.data[index++] = temp;
		temp = new ArtifactBasic(){
			id=1006,
			name="伏羲琴",
		};
		this.data[index++] = temp;
		temp = new ArtifactBasic(){
			id=1007,
			name="断魂刺",
		};
		this.data[index++] = temp;
		temp = new ArtifactBasic(){
			id=1008,
			name="火灵珠",
		};
		this.data[index++] = temp;
		temp = new ArtifactBasic(){
			id=1009,
			name="刑天盾",
		};
		this.data[index++] = temp;
		temp = new ArtifactBasic(){
			id=1010,
			name="太虚神甲",
		};
		this.data[index++] = temp;
		temp = new ArtifactBasic(){
			id=1011,
			name="盘古斧",
		};
		this.data[index++] = temp;
		temp = new ArtifactBasic(){
			id=1012,
			name="崆峒印",
		};
		this.data[index++] = temp;
		temp = new ArtifactBasic(){
			id=1013,
			name="女娲石",
		};
		this.data[index++] = temp;
		temp = new ArtifactBasic(){
			id=1014,
			name="昊天塔",
		};
		this.data[index++] = temp;
		temp = new ArtifactBasic(){
			id=1015,
			name="土灵珠",
		};
		this.data[index++] = temp;
		temp = new ArtifactBasic(){
			id=1016,
			name="金灵珠",
		};
		this.data[index++] = temp;
		temp = new ArtifactBasic(){
			id=1017,
			name="神农鼎",
		};
		this.data[index++] = temp;
		temp = new ArtifactBasic(){
			id=1018,
			name="木灵珠",
		};
		this.data[index++] = temp;
    }
}
