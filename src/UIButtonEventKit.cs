// SKELETON: replaced by the real class (issue 4).
using UnityEngine;
public class UIButtonEventKit : MonoBehaviour {
	public enum ButtonName { Nil, Item1, Item2, Item3, Item4, Item5, Item6, Item7, Item8 };
	public ButtonName buttonName;
}
