// Stand-in for the swipe asset, with the members Example3DObjectCharacter uses: a mouse drag
// inside the mouse rect moves the value with the pointer, one per partWidth pixels (dragging left
// raises it); on release the value snaps to the nearest whole one within 0..maxValue, and
// smoothValue eases toward it every frame.
using UnityEngine;

public class SwipeControl : MonoBehaviour
{
	public bool skipAutoSetup;
	public bool clickEdgeToSwitch;
	public int maxValue;
	public int currentValue;
	public int startValue;
	public float partWidth;
	public float smoothValue;
	public bool touched;

	Rect mMouseRect;
	float mPressX, mPressValue;

	public void SetMouseRect(Rect rect)
	{
		mMouseRect = rect;
	}

	public void Setup()
	{
		currentValue = startValue;
		smoothValue = startValue;
	}

	void Update()
	{
		if (Input.GetMouseButton(0)) {
			if (!touched && mMouseRect.Contains(Input.mousePosition)) {
				touched = true;
				mPressX = Input.mousePosition.x;
				mPressValue = smoothValue;
			}
			if (touched) {
				smoothValue = mPressValue + (mPressX - Input.mousePosition.x) / partWidth;
			}
			return;
		}
		if (touched) {
			touched = false;
			currentValue = (int)Mathf.Clamp((float)System.Math.Round(smoothValue), 0, maxValue);
		}
		smoothValue += (currentValue - smoothValue) * Mathf.Clamp(Time.deltaTime * 10, 0, 1);
		if (Mathf.Abs(currentValue - smoothValue) < 0.001f) {
			smoothValue = currentValue;
		}
	}
}
