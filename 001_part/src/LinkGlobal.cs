using UnityEngine;

[System.Serializable]
public class LinkGlobal : MonoBehaviour
{
	public virtual void Main() {}
}
