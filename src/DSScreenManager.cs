/*
 * Computes screen anchor points in pixels from Screen.width and Screen.height, and logs five of
 * them at startup. Each helper writes its point through two out parameters. Helpers named Top
 * return a y of 0, and helpers named Bottom return Screen.height.
 */
using UnityEngine;

public class DSScreenManager : MonoBehaviour {

	public enum OffSet{
		none = 0,
		Offset20,
		Offset40,
		Offset60,
	}
	public OffSet ofst;

	public bool Offset;

	public bool ThisOfject;

	public int SWidth;
	public int SHight;

	// Use this for initialization
	void Awake()
	{
		// The size is captured once in Awake, so these public fields do not follow later
		// resolution or orientation changes.
		SWidth = Screen.width;
		SHight = Screen.height;
	}
	void Start () {

		// The same pair is reused for every call, because each call overwrites both out values.
		int SWid= 0;
		int SHig= 0;

		ScreenSize (out SWid, out SHig);
		Debug.Log ("ScreenSize:" +SWid +", "+ SHig);
		ScreenCenter (out SWid, out SHig);
		Debug.Log ("ScreenCenter:" +SWid +", "+ SHig);

		ScreenCenterRight (out SWid, out SHig);
		Debug.Log ("ScreenCenterRight:" +SWid +", "+ SHig);

		ScreenCenterLeft (out SWid, out SHig);
		Debug.Log ("ScreenCenterLeft:" +SWid +", "+ SHig);
		ScreenTopCenter (out SWid, out SHig);
		Debug.Log ("ScreenTopCenter:" +SWid +", "+ SHig);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	//スクリーンサイズ
	void ScreenSize(out int O_SWidth, out int O_SHight)
	{
		O_SWidth = Screen.width;
		O_SHight = Screen.height;

	}                                                                                       

	//右上
	void ScreenTopRight(out int O_SWidth, out int O_SHight)
	{
		O_SWidth = Screen.width;
		O_SHight = 0;
	}

	//上中央
	void ScreenTopCenter( out int O_SWidth, out int O_SHight)
	{
		// Integer division, so odd sizes round down: a width of 1081 gives 540.
		O_SWidth = Screen.width / 2;
		O_SHight = 0;
	}

	//左上
	void ScreenTopLeft( out int O_SWidth, out int O_SHight)
	{
		O_SWidth = 0;
		O_SHight = 0;
	}

	//右中央
	void ScreenCenterRight(out int O_SWidth, out int O_SHight)
	{
		O_SWidth = Screen.width ;
		// With a height of 1920, this gives 960.
		O_SHight = Screen.height / 2;

	}

	//中央
	void ScreenCenter(out int O_SWidth, out int O_SHight)
	{
		O_SWidth = Screen.width / 2;
		O_SHight = Screen.height / 2;
	}

	//左中央
	void ScreenCenterLeft( out int O_SWidth, out int O_SHight)
	{
		O_SWidth = 0;
		O_SHight = Screen.height / 2;

	}

	//右下
	void ScreenBottomRight( out int O_SWidth, out int O_SHight)
	{
		O_SWidth = Screen.width ;
		O_SHight = Screen.height ;

	}

	//下中央
	void ScreenBottomCenter( out int O_SWidth, out int O_SHight)
	{
		O_SWidth = Screen.width / 2;
		O_SHight = Screen.height;
	}



	//左下
	void ScreenBottomLeft( out int O_SWidth, out int O_SHight)
	{
		O_SWidth = 0;
		O_SHight = Screen.height ;
	}



}
