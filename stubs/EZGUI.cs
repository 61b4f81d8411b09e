// Stand-in for the EZ GUI package: the controls that newintro reaches. Nothing is drawn; the
// host shows their state.
using System.Collections.Generic;
using UnityEngine;

public class SpriteText : MonoBehaviour {
	public string Text;
}

public class UIButton : MonoBehaviour {
}

public class UIBtnChangePanel : MonoBehaviour {
	// The name of the panel that a touch brings in.
	public string panel;
}

public class UIPanelManager : MonoBehaviour {
	public const float offScreenY = 1000;
	// The panels it moves, handed in by the scene.
	public readonly List<GameObject> panels = new List<GameObject>();

	// The named panel comes to y 0 and the one there goes off screen. Like the transition, the
	// move lands after the frame's scripts have run.
	public void BringIn(string name) {
		GameObject coming = panels.Find(p => p.name == name);
		if (!coming) return;
		PlayerLoop.AtEndOfFrame(() => {
			foreach (GameObject p in panels)
				if ((int)p.transform.position.y == 0) p.transform.position = new Vector3(0, offScreenY, 0);
			coming.transform.position = new Vector3(0, 0, 0);
		});
	}
}
