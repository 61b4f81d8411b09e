// Stand-in for the AdWhirl banner plug-in: no ad is fetched or drawn; it keeps the banner's
// place and whether it shows, and prints each change.
using System;

public class AdWhirlBanner {
	static AdWhirlBanner instance;
	public int x, y;
	public bool visible;

	public static AdWhirlBanner GetInstance() {
		if (instance == null) instance = new AdWhirlBanner();
		return instance;
	}

	// The banner's size in pixels.
	public int GetMaxWidth(bool landscape) {
		return 320;
	}

	public int GetMaxHeight(bool landscape) {
		return 50;
	}

	public void SetPosition(int x, int y) {
		if (x != this.x || y != this.y) Console.WriteLine("banner: at (" + x + ", " + y + ")");
		this.x = x;
		this.y = y;
	}

	public void SetVisible(bool visible) {
		if (visible != this.visible) Console.WriteLine("banner: " + (visible ? "shown" : "hidden"));
		this.visible = visible;
	}
}
