// SKELETON: replaced by the real class (issue 8).
using UnityEngine;
using System.Collections.Generic;
public class CRPlayer : MonoBehaviour {
	public static CRPlayer mInstance;
	void Awake() { mInstance = this; }
	void OnDestroy() { if(mInstance == this) mInstance = null; }
	public class Prop { public string PropIconName; public int PropNum; public bool PropSelected; }
	public List<Prop> m_Propslist = new List<Prop>();
}
