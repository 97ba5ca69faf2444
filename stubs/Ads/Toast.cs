// Stand-in for the toast plugin (ToastPlugin.ToastHelper): prints the toast.
namespace ToastPlugin
{
    public static class ToastHelper
    {
        public static void ShowToast(string msg, bool longTime = false)
        {
            UnityEngine.Debug.Log("[toast] " + msg);
        }
    }
}
