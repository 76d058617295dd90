// Stand-in for NGUI's widgets: UIWidget with alpha, anchors and dimensions, UILabel, UISprite, UIButton and UICamera's hovered object.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public class AnchorPoint
	{
		public float relative;
		public int absolute;
		public void Set(float relative, float absolute) { this.relative = relative; this.absolute = Mathf.FloorToInt(absolute + 0.5f); }
	}

	public float alpha = 1f;
	public AnchorPoint leftAnchor = new AnchorPoint(), rightAnchor = new AnchorPoint(), bottomAnchor = new AnchorPoint(), topAnchor = new AnchorPoint();
	public int width = 100, height = 100;

	/// <summary>
	/// This only stores the size; NGUI's version also marks the widget changed for redraw.
	/// </summary>
	public void SetDimensions(int w, int h) { width = w; height = h; }
}

public class UILabel : UIWidget
{
	public string text = "";
}

public class UISprite : UIWidget
{
	public string spriteName = "";
}

public class UIButton : MonoBehaviour { }

public class UICamera : MonoBehaviour
{
	public static GameObject hoveredObject;
}
