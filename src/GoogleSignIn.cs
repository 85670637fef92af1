/*
 * Keeps this object across scene loads and starts a Google Play connection unless one is already
 * connected.
 */
using Facebook.Unity;
using UnityEngine;
using UnityEngine.Advertisements;

public class GoogleSignIn : MonoBehaviour
{
    private void Start()
    {
        DontDestroyOnLoad(gameObject);//屏幕切换后不删除物体
        if(GooglePlayConnection.state!=GPConnectionState.STATE_CONNECTED)
        {
            GooglePlayConnection.Instance.connect();//执行连接
        }
    }
}
