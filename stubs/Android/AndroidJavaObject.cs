// Stand-in for Unity's Android bridge (AndroidJavaObject, AndroidJavaClass): calls go to the C# stand-in of the game's activity.
using com.games.apps.main;

namespace UnityEngine
{
    public class AndroidJavaObject : System.IDisposable
    {
        // The only Java object the game reaches is the activity (static "ctx" of its class).
        public FieldType GetStatic<FieldType>(string fieldName)
        {
            return (FieldType)(object)new AndroidJavaObject();
        }

        public void Call(string methodName, params object[] args)
        {
            MainPanelActivity.Call(methodName, args);
        }

        public ReturnType Call<ReturnType>(string methodName, params object[] args)
        {
            return (ReturnType)MainPanelActivity.Call(methodName, args);
        }

        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) { }
    }
}
