/*
 * Static helpers that call static methods on the Android Java class org.roid.sharp.ILBridge
 * through AndroidJavaClass, to load interstitial and banner ads and to read an integer flag into
 * wudian.
 */
using UnityEngine;


public class GGManager
{
	public static int wudian;
	public static bool isFirst = true;
	public static bool isNative = false;

	public static void showAD(int num)
	{
		Debug.Log ("showAD" + num);
		int rand = 10;
		if (num == 2)
		{
			rand = 2;
		}
		else if (num == 3)
		{
			rand = 3;
		}
		else if (num == 6)
		{
			rand = 4;
		}
		// Range(0, 10) returns 0 to 9, so the interstitial loads with chance rand/10: num 2 gives
		// 20%, 3 gives 30%, 6 gives 40%, and any other value always loads.
		if (UnityEngine.Random.Range (0, 10) < rand)
		{
			AndroidJavaClass ILBridge = new AndroidJavaClass ("org.roid.sharp.ILBridge");
			ILBridge.CallStatic ("mediaLoadInter");
		}
	}

	public static void getwudian()
	{
		// Only the first call queries the bridge; later calls keep the stored wudian.
		if (isFirst == false)
		{
			return;
		}
		isFirst = false;
		AndroidJavaClass ILBridge = new AndroidJavaClass ("org.roid.sharp.ILBridge");
		int flag = ILBridge.CallStatic<int> ("getMediaFlag");
		Debug.Log ("getFlag." + flag);
		wudian = flag;
	}

	public static void Log (string message)
	{
		Debug.Log ("ly --------------" + message);
	}

	public static void showBanner ()
	{
		Log ("showBanner");
		AndroidJavaClass ILBridge = new AndroidJavaClass ("org.roid.sharp.ILBridge");
		ILBridge.CallStatic ("mediaLoadBanner",false);
	}
}
