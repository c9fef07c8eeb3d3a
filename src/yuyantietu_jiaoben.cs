using UnityEngine;

[System.Serializable]
public partial class yuyantietu_jiaoben : MonoBehaviour {
	public youxi_jiaoben youxi;
	public int dangqian_yuyan;
	
	public virtual Texture huoqutietu( string tietumingzi )
	{
		// Concatenating with an empty string turns a null name into an empty path.
		return ((Texture)(Resources.Load((string.Empty) + (tietumingzi), typeof(Texture))));
	}

	/// <summary>
	/// Puts this object's picture for the current language on it, only when the language changes.
	/// </summary>
	public virtual void qiehuan_yuyantietu(  )
	{
		if ( youxi.yuyanid == dangqian_yuyan )
		{
			return;
		}
		dangqian_yuyan = youxi.yuyanid;
		((Renderer)(GetComponent(typeof(Renderer)))).material.mainTexture = huoqutietu(("yuyantietu/") + (gameObject.name) + ("_") + (dangqian_yuyan));
	}

	public virtual void Update(  )
	{
		qiehuan_yuyantietu();
	}

	public virtual void Main(  )
	{
		youxi = (youxi_jiaoben)(GameObject.Find("youxi").GetComponent("youxi_jiaoben"));
		// -1 matches no language id, so the first language check always counts as a change.
		dangqian_yuyan = -1;
	}
}
