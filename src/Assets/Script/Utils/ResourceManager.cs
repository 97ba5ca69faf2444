/*
 * Loads prefabs from Resources by joining a folder chosen by ResourceType with a name. It
 * instantiates the prefab, parents the copy under a given object or, by default, the object named
 * "Canvas", and resets its RectTransform scale.
 */
using UnityEngine;
using System.Text;
/**
 * 单例类
 * 加载游戏资源
 */
public class ResourceManager:Singleton<ResourceManager>
{
	/**
	 * 加载预制体
	 * @type
	 * 预制体类型,代表固定的路径
	 * @name
	 * 预制体名称，预制体所在的文件夹名
	 */
	public GameObject Load (ResourceType type, string name)
	{
		//获取Canvas游戏节点
		GameObject tParant = GameObject.Find ("Canvas");
		//调用load方法
		return Load (type, name, tParant);
	}
	
	/// <summary>
	/// Returns null without creating anything when no prefab exists at the path, for example
	/// "Role/" plus name. parant must not be null, and GameObject.Find returns null when no active
	/// "Canvas" exists.
	/// </summary>
	public GameObject Load (ResourceType type, string name, GameObject parant)
	{
		GameObject tObj = Resources.Load<GameObject>(GetPath (type) + name);
		GameObject tNewObj = null;
		if (tObj != null) {
			tNewObj = GameObject.Instantiate (tObj);
			// SetParent keeps world position and scale by default, which changes the local scale
			// under a scaled canvas. The reset that follows sets it back to 1.
			tNewObj.transform.SetParent (parant.gameObject.transform);
			//设置游戏对象的自适应格式
			SetRectTransformParam (tNewObj);
		}
		return tNewObj;
	}

	/// <summary>
	/// 设置游戏对象
	/// </summary>
	/// <param name="obj"></param>
	public static void SetRectTransformParam (GameObject obj)
	{
		//得到预制体的显示组件
		RectTransform tRect = obj.GetComponent<RectTransform> ();
		// Objects without a RectTransform keep their scale unchanged.
		if (tRect != null) {
			tRect.localScale = new Vector3 (1, 1, 1);
		}
	}
	/// <summary>
	/// 获取资源路径
	/// 预制体类型
	/// </summary>
	/// <param name="type"></param>
	/// <returns></returns>
	public static string GetPath (ResourceType type)
	{
		StringBuilder path = new StringBuilder ();
		// Any type not listed leaves the builder empty, so the name is looked up at the Resources
		// root.
		switch (type) {
		case ResourceType.Role:
			path.Append ("Role/");
			break;
		case ResourceType.Mon:
			path.Append ("Mon/");
			break;
		case ResourceType.Map:
			path.Append ("Map/");
			break;
		case ResourceType.Bag:
			path.Append ("Bag/");
			break;
		case ResourceType.Head:
			path.Append ("Home/Head/");
			break;
		case ResourceType.Forge:
			path.Append ("Home/");
			break;
		case ResourceType.NumPic_1:
			path.Append ("Common/Num/Type1/");
			break;
		case ResourceType.NumPic_2:
			path.Append ("Common/Num/Type2/");
			break;
		case ResourceType.NumPic_3:
			path.Append ("Common/Num/Type3/");
			break;
		case ResourceType.NumContainer:
			path.Append ("Common/Num/");
			break;
		case ResourceType.NumPicExt:
			path.Append ("Common/Num/Ext/");
			break;
		case ResourceType.Battle:
			path.Append ("Battle/");
			break;
		case ResourceType.Skill:
			path.Append ("Skill/");
			break;
		case ResourceType.Buff:
			path.Append ("Skill/Buff/");
			break;
		case ResourceType.Message:
			path.Append ("Common/");
			break;
		case ResourceType.Task:
			path.Append ("Task/");
			break;
		case ResourceType.Star:
			path.Append ("Home/Star/");
			break;
		case ResourceType.UI:
			path.Append ("UI/");
			break;
		case ResourceType.Wel:
			path.Append ("Home/Wel/");
			break;
		}
		return path.ToString ();
	}
}
