using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The local player of the CR mode and the props it carries, which the HUD's prop slots show.
/// </summary>
public class CRPlayer : MonoBehaviour {
	public static CRPlayer mInstance;

	public class Prop
	{
		public string PropIconName;
		public int PropNum;
		public bool PropSelected;
	}

	public List<Prop> m_Propslist = new List<Prop>();

	void Awake()
	{
		mInstance = this;
	}

	void OnDestroy()
	{
		if(mInstance == this)
		{
			mInstance = null;
		}
	}
}
