/**
 * 单例类 工厂模式 懒汉式
 */
public class Singleton<T> where T:new()
{
	//泛型属性保存实例
	private static T _instance;
	//静态属性获得唯一值
	public static T Instance{
		get{
			if(_instance == null){
				_instance = new T();
			}
			return _instance;
		
		}
	}
}
